using System.Windows.Forms;
using REX.Common;

namespace REX.DReinfDesign.Resources.Dialogs
{
    /// <summary>
    /// Mapping page: shows the mapping control of the reinforcement (the model's bar types against the bar
    /// database of the analysis host) that the global mapping gives.
    /// </summary>
    public class uctrlMapping : REXExtensionControl
    {
        private readonly Extension _ext;
        private Control _mapControl;

        public uctrlMapping(REXExtension ext) : base(ext)
        {
            _ext = (Extension)ext;
        }

        /// <summary>
        /// Puts the mapping control on the page in place of an earlier one.
        /// </summary>
        public void SetDialog(Control mapControl)
        {
            if (_mapControl == mapControl)
                return;
            if (_mapControl != null)
                Controls.Remove(_mapControl);
            _mapControl = mapControl;
            if (_mapControl != null)
            {
                _mapControl.Dock = DockStyle.Fill;
                Controls.Add(_mapControl);
            }
        }

        /// <summary>
        /// Applies the mapping the user set on the control.
        /// </summary>
        public void SetData()
        {
            if (_ext.Mapping != null)
                _ext.Mapping.Apply();
        }
    }
}
