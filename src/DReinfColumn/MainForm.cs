using System.Windows.Forms;
using REX.Common;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Main window of the column module: the modules' shared one, with the BIM host's "dynamic update" switch under the
    /// pages (the column's reinforcement regenerated when the column changes).
    /// </summary>
    internal class MainForm : REXModuleMainForm<MainForm>
    {
        private readonly CheckBox DynamicUpdate;

        public MainForm(REXExtension Ext)
            : base(Ext)
        {
            DynamicUpdate = new CheckBox();
            DynamicUpdate.Name = "checkBoxDynamicUpdate";
            DynamicUpdate.Text = "Dynamic update";
            DynamicUpdate.Dock = DockStyle.Bottom;
            DynamicUpdate.Visible = false;
            Controls.Add(DynamicUpdate);
        }

        private Data Data
        {
            get { return ((Extension)ThisExtension).Data; }
        }

        /// <summary>
        /// The window's layout is the shared one: nothing of its own to place.
        /// </summary>
        public void SetLayout()
        {
        }

        /// <summary>
        /// The switch shows the data's choice.
        /// </summary>
        public void SetDialog()
        {
            DynamicUpdate.Checked = Data.EnableDynamicUpdate;
        }

        /// <summary>
        /// The switch's choice into the data.
        /// </summary>
        public void SetData()
        {
            Data.EnableDynamicUpdate = DynamicUpdate.Checked;
        }

        /// <summary>
        /// The internal stirrups' page shows its own add/modify/delete buttons; the window has none of its own.
        /// </summary>
        public void ShowAddModifyDeleteButtons(bool Show, bool Enabled)
        {
        }

        public void ShowDynamicUpdateControl(bool Show, bool Enabled)
        {
            DynamicUpdate.Visible = Show;
            DynamicUpdate.Enabled = Enabled;
        }
    }

    /// <summary>
    /// Main control of the module: the modules' shared one (menus, toolbar, page toolbox, page area). The window's
    /// calculation command (which generates the reinforcement in the host) is offered in the menu's File drop-down,
    /// above Close.
    /// </summary>
    internal class MainControl : REXModuleMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext)
        {
            MenuStrip Menu = (MenuStrip)Controls.Find("Menu", true)[0];
            ToolStripItem Calc = ((ToolStripMenuItem)Menu.Items["MenuItemCalculations"]).DropDownItems["MenuItemCalc"];
            ToolStripItemCollection File = ((ToolStripMenuItem)Menu.Items["MenuItemFile"]).DropDownItems;
            File.Insert(File.IndexOfKey("MenuItemClose"), Calc);
        }
    }
}
