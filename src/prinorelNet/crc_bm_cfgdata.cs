/*
 * Describes the beam detailing options as a flat set of serializable auto-properties, plus small
 * nested records for dowel bars and longitudinal bar tables. CRC_BM_DetOptData attaches to the
 * CRC_CfgData tree the same way as the beam calculation options: getTreeData reads
 * BMData.DetialingOptions, and setTreeData writes this instance there, creating BMData if needed.
 * CRC_BM_DetOptDataLongBarInfo groups its layer, diameter and column rows in lists that its
 * constructor creates empty. The list properties of CRC_BM_DetOptData start out null until they
 * are assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using prinorelNet.Serialization;

namespace prinorelNet
{
    /// <summary>
    /// No property has validation or an initializer. Numbers start at 0, flags at false, and
    /// strings, lists and nested objects at null until a caller or the deserializer assigns them.
    /// </summary>
    [Serializable]
    public class CRC_BM_DetOptData : CRC_Data
    {
        public short _DetPage { set; get; }
        /// <summary>
        /// A list of int lists; nothing here enforces a number of outer entries or equal inner
        /// lengths.
        /// </summary>
        public List<List<int>> transSec { set; get; }

        /// <summary>
        /// Same list-of-lists shape as transSec, with no size rule, but holding
        /// CRC_BM_DetOptDataPtdZone items; transElevCalc below has the same shape.
        /// </summary>
        public List<List<CRC_BM_DetOptDataPtdZone>> transElevPat { set; get; }

        public List<List<CRC_BM_DetOptDataPtdZone>> transElevCalc { set; get; }

        public short hookCode { set; get; }
        public short barShapeCode { set; get; }
        public short unused { set; get; }
        public short consBarShapeCode { set; get; }
        public short anchorLoopShapeCode { set; get; }
        public short htChBarShapeCode { set; get; }
        public short strpCode { set; get; }
        public short tStrpCode { set; get; }
        public short openStrpCode { set; get; }
        public short pinCode { set; get; }
        public short shackleCode { set; get; }
        public short trapStrpCode { set; get; }
        public short boatBarCode { set; get; }
        public short consRnfInCalc { set; get; }
        public short strutRnfType { set; get; }
        public short bentNofBendsPerPlane { set; get; }
        public short bundleSize { set; get; }
        public short bundleSpac2Diam { set; get; }
        public int supStrNum { set; get; }
        public int hookDiamLon { set; get; }
        public int hookDiamTra { set; get; }
        public int boatBarsNumber { set; get; }
        public short hookOrient { set; get; }
        public double roundModul { set; get; }
        public double eMin { set; get; }
        public double eMax { set; get; }
        public double eTor { set; get; }
        public double diamLb1 { set; get; }
        public double diamLb2 { set; get; }
        public double diamLt1 { set; get; }
        public double diamLt2 { set; get; }
        public double diamT1 { set; get; }
        public double diamT2 { set; get; }
        public double diamS { set; get; }
        public double diamA { set; get; }
        public double diamTr { set; get; }
        public double diamH { set; get; }
        public double assCutLength { set; get; }
        public double shrHtMin { set; get; }
        public double shrSpMax { set; get; }
        public double envDistVal { set; get; }
        public double availValStep { set; get; }
        public double spacMin { set; get; }
        public double spacMax { set; get; }
        public double largeSupWd { set; get; }
        public double largeSupMasWd { set; get; }
        public double supSpac { set; get; }
        public double barsMaxLen { set; get; }
        public double barsMinDiam { set; get; }
        public double hookLen { set; get; }
        public List<double> ancType { set; get; }
        public double minMainDiam { set; get; }
        public double spliceSpac { set; get; }
        public double spliceDiam { set; get; }
        public double spliceSpac2 { set; get; }
        public double spliceDiam2 { set; get; }
        public double boatBarsDiam { set; get; }
        public double e1StrE { set; get; }
        public double openStirLen { set; get; }
        public double _anchorC { set; get; }
        public double bentAngle { set; get; }
        public double bentAnchorLength { set; get; }
        public double bentSpacing { set; get; }
        public double bentDistFirst { set; get; }
        public double spacK1 { set; get; }
        public double spacK2 { set; get; }
        public short spliceType { set; get; }
        public short boatType { set; get; }
        public short boatBarsNumb { set; get; }
        public List<double> stirrupSpacingsList { set; get; }
        public bool eMinOn { set; get; }
        public bool eMaxOn { set; get; }
        public bool spanBySpanRnf { set; get; }
        public bool tieAllAuto { set; get; }
        public bool joinLayers { set; get; }
        public bool bendBars { set; get; }
        public bool hookIfNeed { set; get; }
        public bool diamAEqualLt1 { set; get; }
        public bool diamLtEqualLb { set; get; }
        public bool layNotFullLb { set; get; }
        public bool layNotFullLt { set; get; }
        public bool layExchange { set; get; }
        public bool d2Lb { set; get; }
        public bool d2Lt { set; get; }
        public bool d2T { set; get; }
        public bool assCut { set; get; }
        public bool pushHookProt { set; get; }
        public bool spacAuto { set; get; }
        public bool secAuto { set; get; }
        public bool envExa { set; get; }
        public bool useStirrupSpacingsList { set; get; }
        public bool largeSupRnf { set; get; }
        public bool largeSupMasRnf { set; get; }
        public bool supSpacSup { set; get; }
        public bool supStrNumAuto { set; get; }
        public bool secExtStr { set; get; }
        public bool secMStr { set; get; }
        public bool secIntStr { set; get; }
        public bool secIntStrEq { set; get; }
        public bool secPin { set; get; }
        public bool secSha { set; get; }
        public bool secTrap { set; get; }
        public bool secCross { set; get; }
        public bool rnfSym { set; get; }
        public bool usePins { set; get; }
        public bool loadElev { set; get; }
        public bool openStirrupTS { set; get; }
        public bool isSpliceSpac { set; get; }
        public bool isSpliceSpac2 { set; get; }
        public bool isBoatBarsNumb { set; get; }
        public bool _1StrE { set; get; }
        public bool allowInclinedStirrups { set; get; }
        public bool openStirrupR { set; get; }
        public bool consTPlates { set; get; }
        public bool openStirRTie { set; get; }
        public bool bentDot { set; get; }
        public bool bentDob { set; get; }
        public bool bentSpacUser { set; get; }
        public bool bentAngleUser { set; get; }
        public bool _useEndLoops { set; get; }
        public bool barsInBeamFlange { set; get; }
        public bool _hookAnch { set; get; }
        public bool rnfVerIgnore { set; get; }
        public bool vibratorCuring { set; get; }
        public bool _bConsNodeRnfConti { set; get; }
        public short longBarsStirruped { set; get; }
        public short concBreak { set; get; }
        public short assJoin { set; get; }
        public string hookPos { set; get; }
        public string envDistValS { set; get; }
        public string strpSymb { set; get; }
        public string openStrpSymb { set; get; }
        public string pinSymb { set; get; }
        public string shackleSymb { set; get; }
        public string barSymb { set; get; }
        public short _endLoopType { set; get; }
        public List<short> _consSteelGroup { set; get; }
        public string fileName { set; get; }

        /// <summary>
        /// These four nested option groups are null after construction, so code reading them has to
        /// handle null until they are assigned.
        /// </summary>
        public CRC_BM_DetOptDataDowelBars dowelBarsOpt { set; get; }

        public CRC_BM_DetOptDataLongBarInfo topLongBarInfo { set; get; }

        public CRC_BM_DetOptDataLongBarInfo bottomLongBarInfo { set; get; }

        public CRC_ShapesOptData m_pShapesOpt { set; get; }

        /// <summary>
        /// Returns the detailing options currently stored in the tree, not this instance. It yields
        /// null when the tree, its BMData or the slot itself is null, so it also tells whether a
        /// tree already carries beam detailing options.
        /// </summary>
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            if (null != treeData)
            {
                if (null != treeData.BMData)
                    return treeData.BMData.DetialingOptions;
            }

            return null;
        }

        /// <summary>
        /// On first use it creates an empty CRC_BM_Data, leaving the calculation, concrete and
        /// steel slots null, then overwrites any detailing options already stored. It returns false
        /// only when treeData is null.
        /// </summary>
        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (null != treeData)
            {
                if (null == treeData.BMData)
                    treeData.BMData = new CRC_BM_Data();

                treeData.BMData.DetialingOptions = this;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Together with GetOptionType this gives Beam/Detailing, the pair under which
        /// CRC_CfgData.ResetData nulls BMData.DetialingOptions, the slot that setTreeData fills.
        /// </summary>
        public override ModuleType GetModuleType()
        {
            return ModuleType.Beam;
        }
        public override OptionType GetOptionType()
        {
            return OptionType.Detailing;
        }

    }

    /// <summary>
    /// Record of one double and one flag, used as dowelBarsOpt; nothing ties the two values
    /// together.
    /// </summary>
    [Serializable]
    public class CRC_BM_DetOptDataDowelBars
    {
        public double m_fDy { set; get; }

        public bool m_bDowelBarCalcSet { set; get; }
    }

    /// <summary>
    /// One row of a layer table. Nothing enforces uniqueness or ordering of m_nOrderNumber, so list
    /// position and m_nOrderNumber can disagree.
    /// </summary>
    [Serializable]
    public class CRC_BM_DetOptDataLongBarLayer
    {
        public int m_nOrderNumber { set; get; }

        public bool m_bTurned { set; get; }

        public double m_fLim { set; get; }
    }

    /// <summary>
    /// Row of a diameter table, with the same m_nOrderNumber and m_fLim members as the layer row,
    /// but a diameter in place of the turned flag.
    /// </summary>
    [Serializable]
    public class CRC_BM_DetOptDataLongBarDiam
    {
        public int m_nOrderNumber { set; get; }

        public double m_fDiam { set; get; }

        public double m_fLim { set; get; }
    }

    /// <summary>
    /// Row of a column table; nothing checks that m_nNmin does not exceed m_nNmax.
    /// </summary>
    [Serializable]
    public class CRC_BM_DetOptDataLongBarCol
    {
        public int m_nOrderNumber { set; get; }

        public double m_fBlim { set; get; }

        public int m_nNmin { set; get; }

        public int m_nNmax { set; get; }
    }

    /// <summary>
    /// Type of both topLongBarInfo and bottomLongBarInfo. The six counters and flags are public
    /// fields rather than properties, and XmlSerializer writes public fields as well, so they
    /// round-trip like the properties.
    /// </summary>
    [Serializable]
    public class CRC_BM_DetOptDataLongBarInfo
    {
        public int m_nLayCnt;

        public int m_nLayTab;

        public int m_nColTab;

        public bool m_bLayAsBottom;

        public bool m_bDiamAsBottom;

        public bool m_bColAsBottom;

        /// <summary>
        /// Layer and diameter tables are kept as separate lists; nothing here ties their lengths to
        /// m_nLayCnt or to the tab values.
        /// </summary>
        public List<CRC_BM_DetOptDataLongBarLayer> m_vLayerHless { set; get; }

        public List<CRC_BM_DetOptDataLongBarLayer> m_vLayerLmore { set; get; }

        public List<CRC_BM_DetOptDataLongBarDiam> m_vDiamHless { set; get; }

        public List<CRC_BM_DetOptDataLongBarDiam> m_vDiamLmore { set; get; }

        public List<CRC_BM_DetOptDataLongBarCol> m_vCol { set; get; }

        /// <summary>
        /// Creates all five lists empty, so a new instance can be read without null checks,
        /// including one built by XmlSerializer through this parameterless constructor. Assigning
        /// null through a setter removes that guarantee for that list.
        /// </summary>
        public CRC_BM_DetOptDataLongBarInfo()
        {
            m_vLayerHless = new List<CRC_BM_DetOptDataLongBarLayer>();
            m_vLayerLmore = new List<CRC_BM_DetOptDataLongBarLayer>();
            m_vDiamHless = new List<CRC_BM_DetOptDataLongBarDiam>();
            m_vDiamLmore = new List<CRC_BM_DetOptDataLongBarDiam>();
            m_vCol = new List<CRC_BM_DetOptDataLongBarCol>();
        }
    }
}
