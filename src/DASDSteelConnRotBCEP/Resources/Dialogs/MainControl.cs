/*
 * Builds the connection dialog's control and the form that holds it. The tool buttons and the OK
 * and Cancel buttons each send a REXCommand to the extension through Send, so the extension
 * decides what each one does. Pages are added later through AddTab, and setMainControl places the
 * finished control in the form.
 */
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DASDSteelConnRotBCEP.Resources.Dialogs
{
    /// <summary>
    /// The connection's dialog: the commands' tool bar (match properties, hide, define new defaults), the pages in
    /// tabs, and OK (create or change the connection) and Cancel.
    /// </summary>
    public class MainControl : REXExtensionControl
    {
        /// <summary>
        /// Starts empty; AddTab fills it with one tab per page.
        /// </summary>
        private TabControl Tabs = new TabControl { Dock = DockStyle.Fill };

        public MainControl(REXExtension Ext)
            : base(Ext)
        {
            ToolStrip Tools = new ToolStrip { Dock = DockStyle.Top };
            Tools.Items.Add(Tool("MatchProp", Other.Images.MatchPropBitmap()));
            Tools.Items.Add(Tool("Hide", Other.Images.HideBitmap()));
            Tools.Items.Add(Tool("DefNew", Other.Images.DefnewBitmap()));
            // RightToLeft makes Cancel, added first, sit at the right edge, with OK to its left.
            FlowLayoutPanel Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            Button Cancel = new Button { Text = "Cancel", Name = "Cancel" };
            // Cancel and OK send no argument; the command type alone tells them apart.
            Cancel.Click += (Sender, Args) => Send(REXCommandType.Close, null);
            Button Ok = new Button { Text = "OK", Name = "OK" };
            Ok.Click += (Sender, Args) => Send(REXCommandType.ExecuteAndClose, null);
            Buttons.Controls.Add(Cancel);
            Buttons.Controls.Add(Ok);
            // Docking follows reverse add order: Buttons and Tools take the bottom and top edges
            // first, and Tabs, added first, fills what is left.
            Controls.Add(Tabs);
            Controls.Add(Tools);
            Controls.Add(Buttons);
        }

        private ToolStripButton Tool(string Command, Image Picture)
        {
            ToolStripButton Button = new ToolStripButton(Command, Picture) { Name = Command, DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
            // The argument is the button's own command name, so "Hide" sends an Edit command
            // carrying "Hide".
            Button.Click += (Sender, Args) => Send(REXCommandType.Edit, Command);
            return Button;
        }

        private object Send(REXCommandType Type, object Argument)
        {
            REXCommand Command = new REXCommand(Type, Argument);
            return ThisExtension.Command(ref Command);
        }

        public void AddTab(Control Page, string Text)
        {
            // The tab takes the page's Name, so a page can be found by its tab.
            TabPage Tab = new TabPage(Text) { Name = Page.Name };
            Page.Dock = DockStyle.Fill;
            Tab.Controls.Add(Page);
            Tabs.TabPages.Add(Tab);
        }

        public void SetDialog()
        {
        }

        public void SetData()
        {
        }
    }

    /// <summary>The dialog's window; it holds the main control.</summary>
    public class MainForm : REXExtensionForm
    {
        public MainForm(REXExtension Ext)
            : base(Ext)
        {
            Text = Strings.Texts.FormCaptionText();
            Size = new Size(600, 580);
            StartPosition = FormStartPosition.CenterScreen;
        }

        public void setMainControl(MainControl Control)
        {
            Control.Dock = DockStyle.Fill;
            Controls.Add(Control);
        }
    }
}
