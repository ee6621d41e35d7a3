using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DReinfDesign.Resources.Dialogs
{
    /// <summary>
    /// Main window of the extension: the modules' shared one, with the OK button under it (the module hides its
    /// Calculations menu: OK sends, as the framework's Finish, and closes; File > Close closes without).
    /// </summary>
    public class MainForm : REXModuleMainForm<MainForm>
    {
        public MainForm(REXExtension Ext)
            : base(Ext)
        {
            Button ButtonOK = new Button { Name = "ButtonOK", Text = "OK", Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new System.Drawing.Point(910, 6), Size = new System.Drawing.Size(80, 24) };
            ButtonOK.Click += (sender, e) => { REXCommand Com = new REXCommand(REXCommandType.Finish); ThisExtension.Command(ref Com); };
            Panel Buttons = new Panel { Dock = DockStyle.Bottom, Name = "Buttons", Size = new System.Drawing.Size(1000, 36) };
            Buttons.Controls.Add(ButtonOK);
            Controls.Add(Buttons);
        }

        /// <summary>
        /// The window's layout is the shared one: nothing of its own to place.
        /// </summary>
        public void SetLayout()
        {
        }
    }
}
