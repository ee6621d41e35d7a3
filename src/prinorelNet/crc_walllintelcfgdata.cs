/*
 * Forms the deep-beam (WLData) branch of the configuration tree. CRC_WL_Data holds four option
 * slots. CRC_WL_CalOptData and CRC_WL_DetOptData each attach themselves to that holder with
 * setTreeData and read the stored instance back with getTreeData. Both report ModuleType.DeepBeam,
 * which matches the branch of CRC_CfgData.ResetData that clears WLData slots. The detailing class
 * otherwise holds a long flat list of auto-properties with no validation.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using prinorelNet.Serialization;

namespace prinorelNet
{
    /// <summary>
    /// Wraps a CRC_CalOptData in the data property, as the beam calculation options do with m_data;
    /// the wrapper only adds placement in the tree and module/option identity.
    /// </summary>
    public class CRC_WL_CalOptData : CRC_Data
    {
        public CRC_CalOptData data { set; get; }
        /// <summary>
        /// Returns the instance stored in the tree, not this one. It gives null when the tree, its
        /// WLData or the slot is null.
        /// </summary>
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.WLData != null)
                    return treeData.WLData.CalculationOptions;
            }

            return null;
        }

        /// <summary>
        /// Creates an empty CRC_WL_Data on first use, so the other three slots stay null, then
        /// overwrites any calculation options already stored. It returns false only for a null
        /// tree.
        /// </summary>
        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (treeData != null)
            {
                if (treeData.WLData == null)
                    treeData.WLData = new CRC_WL_Data();
                treeData.WLData.CalculationOptions = this;
                return true;
            }
            return false;
        }

        /// <summary>
        /// DeepBeam/Calculation is the pair under which CRC_CfgData.ResetData nulls
        /// WLData.CalculationOptions.
        /// </summary>
        public override ModuleType GetModuleType()
        {
            return ModuleType.DeepBeam;
        }
        public override OptionType GetOptionType()
        {
            return OptionType.Calculation;
        }
    }

    /// <summary>
    /// The four slots are independent: nothing requires them to be set together, and ResetData can
    /// null any one of them alone.
    /// </summary>
    [Serializable]
    public class CRC_WL_Data : CRC_Data
    {
        public CRC_WL_CalOptData CalculationOptions { set; get; }
        public CRC_WL_DetOptData DetailingOptions { set; get; }
        public CRC_CncrtData ConcreteOptions { set; get; }
        public Steel SteelOptions { set; get; }
    }

    /// <summary>
    /// Numeric properties start at 0, flags at false, and strings, ancType and m_pShapesOpt at null
    /// until assigned. No setter checks a range or compares one property with another.
    /// </summary>
    public class CRC_WL_DetOptData : CRC_Data
    {
        public short _DetPage { set; get; }
        public short hookCode { set; get; }
        public short barShapeCode { set; get; }
        public short consBarShapeCode { set; get; }
        public double m_dPanelsCf { set; get; }
        public double m_dWeightCf { set; get; }
        public double m_dThunksCf { set; get; }
        public short htChBarShapeCode { set; get; }
        public short strpCode { set; get; }
        public short openStrpCode { set; get; }
        public short pinCode { set; get; }
        public short shackleCode { set; get; }
        public int nMin { set; get; }
        public int nMax { set; get; }
        public int hookDiamLon { set; get; }
        public int hookDiamTra { set; get; }
        public double roundModul { set; get; }
        public double eMin { set; get; }
        public double eMax { set; get; }
        public double diamLb1 { set; get; }
        public double diamLt1 { set; get; }
        public double diamH { set; get; }
        public double barsMaxLen { set; get; }
        public double barsMinDiam { set; get; }
        public double hookLen { set; get; }
        /// <summary>
        /// The only list property here; the class never creates it, so it is null until set.
        /// </summary>
        public List<double> ancType { set; get; }
        public double minMainDiam { set; get; }
        public bool eMinOn { set; get; }
        public bool eMaxOn { set; get; }
        public bool spanBySpanRnf { set; get; }
        public bool bendBars { set; get; }
        public bool hookIfNeed { set; get; }
        public bool diamLtEqualLb { set; get; }
        public bool consSteelLon { set; get; }
        public bool secExtStr { set; get; }
        public bool secMStr { set; get; }
        public bool secIntStr { set; get; }
        public bool secIntStrEq { set; get; }
        public bool secPin { set; get; }
        public bool secSha { set; get; }
        public bool usePins { set; get; }
        public string hookPos { set; get; }
        public string strpSymb { set; get; }
        public string openStrpSymb { set; get; }
        public string pinSymb { set; get; }
        public string shackleSymb { set; get; }
        public string barSymb { set; get; }
        public string fileName { set; get; }
        /// <summary>
        /// Three independent flags; the class does not make them mutually exclusive.
        /// </summary>
        public bool netRnf { set; get; }
        public bool barRnf { set; get; }
        public bool netBarRnf { set; get; }
        public bool allow2Panel { set; get; }
        public bool joinWithSlab { set; get; }
        public bool bCncInLayers { set; get; }
        public double lfCncLayerH { set; get; }
        public bool bFragile { set; get; }
        public bool bNetInAxis { set; get; }
        public bool eMinLayOnL { set; get; }
        public bool eMaxLayOnL { set; get; }
        public bool eMinLayOnU { set; get; }
        public bool eMaxLayOnU { set; get; }
        public bool uBarMain { set; get; }
        public bool uBarMainExt { set; get; }
        public double eMinLayL { set; get; }
        public double eMaxLayL { set; get; }
        public double eMinLayU { set; get; }
        public double eMaxLayU { set; get; }
        public double uBarMainDiam { set; get; }
        public double uBarMainLen { set; get; }
        public double uBarMainLenD { set; get; }
        public bool useNetPieces { set; get; }
        public bool panelHor { set; get; }
        /// <summary>
        /// The netH_* and netV_* flags are separate booleans; nothing enforces that exactly one of
        /// a group, or any, is set.
        /// </summary>
        public bool netHLenTheor { set; get; }
        public bool netH_1_1 { set; get; }
        public bool netH_1_5 { set; get; }
        public bool netH_1_4 { set; get; }
        public bool netH_1_3 { set; get; }
        public bool netH_1_2 { set; get; }
        public bool netH_2_3 { set; get; }
        public bool netH_3_4 { set; get; }
        public bool netH_4_5 { set; get; }
        public bool netVLenTheor { set; get; }
        public bool netV_1_1 { set; get; }
        public bool netV_1_5 { set; get; }
        public bool netV_1_4 { set; get; }
        public bool netV_1_3 { set; get; }
        public bool netV_1_2 { set; get; }
        public bool netV_2_3 { set; get; }
        public bool netV_3_4 { set; get; }
        public bool netV_4_5 { set; get; }
        public bool distSupRnf { set; get; }
        public bool distDiamUEqL { set; get; }
        public bool distProl2Bar { set; get; }
        public double minNetSurf { set; get; }
        public double minNetDim { set; get; }
        public double distHU_Diam { set; get; }
        public double distHL_Diam { set; get; }
        public double distV_Diam { set; get; }
        public double distHU_Spac { set; get; }
        public double distHL_Spac { set; get; }
        public double distV_Spac { set; get; }
        public bool distHU_SpacOn { set; get; }
        public bool distHL_SpacOn { set; get; }
        public bool distV_SpacOn { set; get; }
        public bool holeMainLayNumOn { set; get; }
        public bool holeDistVU_SpacOn { set; get; }
        public short holeMainLayNum { set; get; }
        public double holeMainDiam { set; get; }
        public double holeMainMinSpac { set; get; }
        public double holeDistH_Diam { set; get; }
        public double holeDistV_Diam { set; get; }
        public double holeDistVU_Diam { set; get; }
        public double holeDistH_Len { set; get; }
        public double holeDistV_Len { set; get; }
        public double holeDistVU_Len { set; get; }
        public double holeDistH_LenD { set; get; }
        public double holeDistV_LenD { set; get; }
        public double holeDistVU_LenD { set; get; }
        public double holeDistVU_Spac { set; get; }
        public bool uBarDistH { set; get; }
        public bool uBarDistV { set; get; }
        public bool supShackleOn { set; get; }
        public short pinNum { set; get; }
        public double uBarDistH_Diam { set; get; }
        public double uBarDistV_Diam { set; get; }
        public double uBarDistH_Len { set; get; }
        public double uBarDistV_Len { set; get; }
        public double uBarDistH_LenD { set; get; }
        public double uBarDistV_LenD { set; get; }
        public double pinDiam { set; get; }
        public double supShackleDiam { set; get; }
        /// <summary>
        /// Same type as CRC_BM_DetOptData.m_pShapesOpt; null until assigned.
        /// </summary>
        public CRC_ShapesOptData m_pShapesOpt { set; get; }

        /// <summary>
        /// Returns the detailing options stored under WLData, or null when the tree, WLData or that
        /// slot is null.
        /// </summary>
        public override CRC_Data getTreeData(CRC_CfgData treeData)
        {
            if (null != treeData)
            {
                if (null != treeData.WLData)
                    return treeData.WLData.DetailingOptions;
            }

            return null;
        }

        /// <summary>
        /// Creates CRC_WL_Data if the tree has none, then replaces any detailing options already
        /// there with this instance. It returns false only when treeData is null.
        /// </summary>
        public override bool setTreeData(CRC_CfgData treeData)
        {
            if (null != treeData)
            {
                if (null == treeData.WLData)
                    treeData.WLData = new CRC_WL_Data();

                treeData.WLData.DetailingOptions = this;
                return true;
            }

            return false;
        }

		/// <summary>
		/// Reports DeepBeam, whose ResetData branch clears WLData.DetailingOptions, the slot that
		/// setTreeData fills.
		/// </summary>
		public override ModuleType GetModuleType()
		{
			return ModuleType.DeepBeam;
		}
		public override OptionType GetOptionType()
		{
			return OptionType.Detailing;
		}
	}
}
