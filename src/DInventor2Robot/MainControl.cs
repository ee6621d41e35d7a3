using REX.Common;

namespace REX.DInventor2Robot
{
    /// <summary>The extension's control: the dialog (MainForm) holds all the options, so the control stays empty.</summary>
    public class MainControl : REXExtensionControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
