using System.Windows.Forms;

namespace REX.Common
{
    /// <summary>
    /// The unit manager's limits as the RC beam's pages name their switch: "onlyRange" (additional top bars) and
    /// "inclusive" (geometry); each call goes to the manager's control method.
    /// </summary>
    internal static class REXDFMRangeNames
    {
        public static void SetBaseMinValue(this REXDFM dfm, Control Ctrl, bool onlyRange, double BaseValue)
        {
            dfm.SetBaseMinValue(Ctrl, onlyRange, BaseValue);
        }

        public static void SetBaseMaxValue(this REXDFM dfm, Control Ctrl, bool onlyRange, double BaseValue)
        {
            dfm.SetBaseMaxValue(Ctrl, onlyRange, BaseValue);
        }
    }

}

namespace REX
{
    using REX.Common;

    /// <summary>The geometry page's name: its file names no namespace of the manager, so this one is in REX.</summary>
    internal static class REXDFMInclusiveNames
    {
        public static void SetBaseMinValue(this REXDFM dfm, Control Ctrl, bool inclusive, double BaseValue)
        {
            dfm.SetBaseMinValue(Ctrl, inclusive, BaseValue);
        }
    }
}
