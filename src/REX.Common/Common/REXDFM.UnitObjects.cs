using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Common;

namespace REX.Common
{
    /// <summary>
    /// The unit manager's field calls for the edit boxes the modules' pages hand over as unit objects (the boxes are
    /// controls: each call goes to the manager's control method).
    /// </summary>
    internal static class REXDFMUnitObjects
    {
        public static void AddUnitObject(this REXDFM dfm, IUnitObject unitObject, EUnitType type, int power)
        {
            dfm.AddUnitObject((Control)unitObject, type, power);
        }

        public static void SetBaseMinValue(this REXDFM dfm, IUnitObject unitObject, bool value, double baseValue)
        {
            dfm.SetBaseMinValue((Control)unitObject, value, baseValue);
        }

        public static void SetBaseMaxValue(this REXDFM dfm, IUnitObject unitObject, bool value, double baseValue)
        {
            dfm.SetBaseMaxValue((Control)unitObject, value, baseValue);
        }

        public static void SetDataBase(this REXDFM dfm, IUnitObject unitObject, double baseValue)
        {
            dfm.SetDataBase((Control)unitObject, baseValue);
        }

        public static double GetDataBase(this REXDFM dfm, IUnitObject unitObject)
        {
            return dfm.GetDataBase((Control)unitObject);
        }
    }
}
