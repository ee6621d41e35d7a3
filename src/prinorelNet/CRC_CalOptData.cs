/*
 * Flat serializable bag of calculation settings: shorts holding mode and code values, doubles for
 * coefficients and limits, and boolean switches, with no constructor, logic or validation. It has
 * no base class and so no tree methods; CRC_CL_CalOptData carries an instance in its data
 * property. Every member starts at its default value, 0, false or null, until something assigns
 * it.
 */
using System;
using prinorelNet.Serialization;

namespace prinorelNet {
    [Serializable]
    public class CRC_CalOptData{
        /// <summary>
        /// These are 16-bit codes; a value outside -32768 to 32767 cannot be stored without an
        /// explicit cast, and an unchecked cast would wrap it.
        /// </summary>
        public short _DisplMode { get; set; }
        public short _OptPage { get; set; }
        public short _NPoint { get; set; }
        public double _IgnoreCantileverCapaLen { get; set; }
        public double _redCfPermULS { get; set; }
        public double _redCfPermSLS { get; set; }
        /// <summary>
        /// These switches are independent; nothing in this class makes one imply or exclude
        /// another.
        /// </summary>
        public bool _isOK { get; set; }
        public bool _Predimns { get; set; }
        public bool _BiaxialLd { get; set; }
        public bool _Slender { get; set; }
        public bool _Precasted { get; set; }
        public bool _bLongCritZone { get; set; }
        public short _SeisProv { get; set; }
        public short _SeisRegion { get; set; }
        public short _SeisColumnGroup { get; set; }
        public short _ColumnType { get; set; }
        public short _FireRes { get; set; }
        public short _CoverDef { get; set; }
        public short _RnfLevel { get; set; }
        public short _Fragile { get; set; }
        public short _VerConfShear { get; set; }
        public double _VerConfShearCf { get; set; }
        public short _StoreNoTotal { get; set; }
        public short _StoreNo { get; set; }
        /// <summary>
        /// The Equal, Fixed, Max and Min width and height switches are declared apart from _Hmax,
        /// _Bmax, _Hmin and _Bmin below, and the class does not tie a switch to a value.
        /// </summary>
        public bool _EqualWidth { get; set; }
        public bool _EqualHeight { get; set; }
        public bool _FixedWidth { get; set; }
        public bool _FixedHeight { get; set; }
        public bool _MaxHeight { get; set; }
        public bool _MaxWidth { get; set; }
        public bool _MinHeight { get; set; }
        public bool _MinWidth { get; set; }
        public short _OptimizationCriterion { get; set; }
        public double _OptimizationStep { get; set; }
        public double _BHCoef { get; set; }
        /// <summary>
        /// No check relates these four, so this class accepts a minimum larger than its maximum.
        /// </summary>
        public double _Hmax { get; set; }
        public double _Bmax { get; set; }
        public double _Hmin { get; set; }
        public double _Bmin { get; set; }
        public double _RnfPerc { get; set; }
        public double _SteelWeight { get; set; }
        public bool _Bfixed { get; set; }
        public bool _Hfixed { get; set; }
        public bool _Dfixed { get; set; }

        /// <summary>
        /// This flag and _IsDeflLimitRel further down are separate booleans that may both be true
        /// at once, since nothing here excludes it.
        /// </summary>
        public bool _IsDeflLimitAbs { get; set; }
        public int _DeflExa { get; set; }
        public double _DeflLimitAbs { get; set; }
        public bool _DeflRnf { get; set; }
        public bool _DeflGeo { get; set; }
        public bool _DeflTab { get; set; }

        /// <summary>
        /// Three cover flags are followed by two triples of doubles, one plain and one with the Des
        /// suffix; the class keeps all nine independent.
        /// </summary>
        public bool _IsCoverBFixed { get; set; }
        public bool _IsCoverLFixed { get; set; }
        public bool _IsCoverUFixed { get; set; }
        public double _CoverB { get; set; }
        public double _CoverL { get; set; }
        public double _CoverU { get; set; }
        public double _CoverBDes { get; set; }
        public double _CoverLDes { get; set; }
        public double _CoverUDes { get; set; }

        public double _RelCapacity { get; set; }
        public int _DeflPoint { get; set; }
        public short _Norm { get; set; }
        public bool _ACI_99 { get; set; }
        public bool _IsDeflLimitRel { get; set; }
        public double _DeflLimitRel { get; set; }
        public double _Depth { get; set; }
        public double _Beta { get; set; }

        public bool _Surf { get; set; }
        public bool _bReduceVForceOnSupp { get; set; }
        public bool _Symmetric { get; set; }
        public bool _Layers { get; set; }

        public int _CalcLenAxes { get; set; }

        /// <summary>
        /// Starts null; this class only stores the text and never touches the file system.
        /// </summary>
        public string _fileName { get; set; }
        public short _RecColExactMet { get; set; }
        public short _CalcMethod { get; set; }
        public double _StepMES { get; set; }
        public short _CalcCutMethod { get; set; }
        public short _SeiShearMethod { get; set; }

        /// <summary>
        /// The four _bRedistM switches and the two _RedistMCf values are stored without any rule on
        /// which combinations may be set together.
        /// </summary>
        public bool _bRedistMNoComp { get; set; }
        public bool _bRedistMByCf { get; set; }
        public bool _bRedistMByCfSLS { get; set; }
        public bool _bRedistMByCfAuto { get; set; }

        public double _RedistMCf_ULS { get; set; }
        public double _RedistMCf_SLS { get; set; }

        public double _beta2 { get; set; }
        public double _extrFreeSupMom { get; set; }
        /// <summary>
        /// _roMin, _roMax and their Sei and Surf counterparts accept any double, including a
        /// minimum above the matching maximum.
        /// </summary>
        public double _roMin { get; set; }
        public double _roMinSei { get; set; }
        public double _roMax { get; set; }
        public double _roMaxSei { get; set; }
        public double _roMinSurf { get; set; }
        public bool _forceSBending { get; set; }
        public bool _bSelfWeight { get; set; }
        public bool _bAxialForce { get; set; }
        public bool _bTorsion { get; set; }
        public bool _calcAllComb { get; set; }
        public bool _saveAllComb { get; set; }
        public bool _bWork100years { get; set; }
        public double _ctgTheta { get; set; }
        public bool _bClShear { get; set; }
        public bool _bClCracking { get; set; }
        public bool _bClStressLimit { get; set; }
        public bool _bClSelfWeight { get; set; }
        public bool _bDflVerPositive { get; set; }

        public bool _bLateralStabilityFrame { get; set; }
        public bool _bAdditionalCalculationPoints { get; set; }
        public double _SeiMifiQ0 { get; set; }
        public double _SeiMifiTcT1 { get; set; }
        public double _SeiSpacCrit { get; set; }
        public int _SeiPosition { get; set; }
        public double _SeiTensionShift { get; set; }
        public double _SeiShearFactor { get; set; }
        public double _SeiMedMrd { get; set; }
        public bool _SeiModifForces { get; set; }

        /// <summary>
        /// These m_ members mix types. m_unOptimumFactor is unsigned 32-bit and cannot hold a
        /// negative value, while m_eWallType and m_eWallTenseStress are plain shorts rather than
        /// enum types.
        /// </summary>
        public double m_fHeight { get; set; }
        public short m_eWallType { get; set; }
        public double m_fQ { get; set; }
        public bool m_bForceSBendingMz { get; set; }

        public short m_eWallTenseStress { get; set; }

        public uint m_unOptimumFactor { get; set; }

        public bool m_bClFactorK { get; set; }

        public double _eta1En1992 { get; set; }
        public double _ctgThetaFL { get; set; }
        public double _beta2En1992 { get; set; }
        public double _beta3En1992 { get; set; }
        public double _diamBig { get; set; }

        /// <summary>
        /// The DeflIncr and DeflRecProf groups repeat the pattern of boolean switches plus an Abs
        /// and a Rel double, each independent of the others.
        /// </summary>
        public bool _IsDeflIncrLimitAbs { get; set; }
        public bool _IsDeflIncrLimitRel { get; set; }
        public double _DeflIncrLimitAbs { get; set; }
        public double _DeflIncrLimitRel { get; set; }

        public bool _IsDeflRecProf { get; set; }
        public bool _IsDeflRecProfLimitAbs { get; set; }
        public bool _IsDeflRecProfLimitRel { get; set; }
        public double _DeflRecProfLimitAbs { get; set; }
        public double _DeflRecProfLimitRel { get; set; }

        // fire
        public short _fireResistance { get; set; }
        public short _fireNofWalls { get; set; }
        public short _fireWebClass { get; set; }
        public short _fireRedCoeff { get; set; }
        public short _fireMethod { get; set; }
        public bool _fireIsColEffLength { get; set; }
        public double _fireLyCoeff { get; set; }
        public double _fireLzCoeff { get; set; }
    }
}
