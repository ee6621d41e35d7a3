using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace REX.Common.Engine.Controls
{
    /// <summary>Helpers of the dialogs' pages.</summary>
    public static class REXTools
    {
        /// <summary>Shows the unit names of a page's unit fields again (after the units changed).</summary>
        public static void UpdateUnitName(REXExtension Ext, Control Ctrl)
        {
            Ext.DFM.UpdateUnitNames(Ctrl);
        }

        /// <summary>The same for the controls of a page.</summary>
        public static void UpdateUnitName(REXExtension Ext, Control.ControlCollection Controls)
        {
            Ext.DFM.UpdateUnitNames(Controls.Owner);
        }

        /// <summary>The host the joint pages work in: the analysis host.</summary>
        public static REXInterfaceType REXInterfaceType
        {
            get { return REXInterfaceType.Robot; }
        }
    }
}
