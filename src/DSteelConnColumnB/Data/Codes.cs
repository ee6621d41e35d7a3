using REX.Common.Steel.Connections;

namespace REX.DSteelConnColumnB.Data
{
    /// <summary>The column base details, by the joint code numbers the host gives for them.</summary>
    internal static class ColumnBaseCodes
    {
        public const JointCodeNumber DETAILS_508_PosPinBolts = JointCodeNumber.CB508;
        public const JointCodeNumber DETAILS_514_PinRaisedPlate = JointCodeNumber.EURO;
        public const JointCodeNumber DETAILS_515_PinPlate = JointCodeNumber.CM66;
        public const JointCodeNumber DETAILS_523_PinHalfRound = JointCodeNumber.CB523;
        public const JointCodeNumber DETAILS_524_PinHalfSquare = JointCodeNumber.CB524;
        public const JointCodeNumber DETAILS_526_PinDoubleRound = JointCodeNumber.CB526;
        public const JointCodeNumber DETAILS_527_PinDoubleSquare = JointCodeNumber.CB527;
    }

    /// <summary>
    /// The structural codes the pages treat apart. The host's numbers of these codes lie outside the steel joint
    /// codes 501..528 and the other named codes (up to 534, 544..548) (NONE: no code).
    /// </summary>
    internal static class StructuralCodes
    {
        public const JointCodeNumber NONE = (JointCodeNumber)0;
        public const JointCodeNumber AS4100 = (JointCodeNumber)535;
        public const JointCodeNumber HK = (JointCodeNumber)536;
        public const JointCodeNumber NEN100025 = (JointCodeNumber)537;
        public const JointCodeNumber UK_ISO = (JointCodeNumber)538;
        public const JointCodeNumber AISC_360_16ASD = (JointCodeNumber)539;
        public const JointCodeNumber AISC_360_16LRFD = (JointCodeNumber)540;
    }

    /// <summary>The codes the anchorage page treats apart (the Egyptian, INSA and Khabaz codes have no steel joint code name: 541..543).</summary>
    internal static class Code
    {
        public const JointCodeNumber CM_66 = JointCodeNumber.CM66;
        public const JointCodeNumber AISC = JointCodeNumber.LRFD;
        public const JointCodeNumber ASD = JointCodeNumber.ASD;
        public const JointCodeNumber IS800 = JointCodeNumber.SteelCodeIndiaIS;
        public const JointCodeNumber Egypt = (JointCodeNumber)541;
        public const JointCodeNumber INSA = (JointCodeNumber)542;
        public const JointCodeNumber Khabaz_2018 = (JointCodeNumber)543;
    }

    /// <summary>The codes the column page's pictures name: the CM66 code and the host's generic code.</summary>
    internal static class ECode
    {
        public const JointCodeNumber Simpson_B_CM66 = JointCodeNumber.CM66;
        public const JointCodeNumber Robot = JointCodeNumber.keGenericCode;
    }

    /// <summary>Whether the column is fixed in the base or pinned.</summary>
    public enum ColumnBaseType
    {
        FIXED = 0,
        PINNED = 1,
    }

    /// <summary>How the anchor bolts take shear.</summary>
    public enum ShearPortionType
    {
        threaded = 0,
        unthreaded = 1,
    }
}
