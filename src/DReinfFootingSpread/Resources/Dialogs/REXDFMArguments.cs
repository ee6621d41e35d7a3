using System.Windows.Forms;
using REX.Common;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
    /// <summary>
    /// The bottom bars page names the unit manager's range flag isMeter (the framework's generation names it
    /// Check/value): the same calls under that name.
    /// </summary>
    internal static class REXDFMArguments
    {
        public static void SetBaseMinValue(this REXDFM Dfm, Control Ctrl, bool isMeter, double BaseValue)
        {
            Dfm.SetBaseMinValue(Ctrl, isMeter, BaseValue);
        }

        public static void SetBaseMaxValue(this REXDFM Dfm, Control Ctrl, bool isMeter, double BaseValue)
        {
            Dfm.SetBaseMaxValue(Ctrl, isMeter, BaseValue);
        }
    }
}
