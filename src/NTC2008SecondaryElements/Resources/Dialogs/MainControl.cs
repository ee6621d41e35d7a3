using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.NTC2008SecondaryElements.Resources.Dialogs
{
    /// <summary>
    /// Main control of the module: the analysis-host modules' shared one, without the report's "save as"
    /// items, with "Export list to Excel" after Print. The marks are stored in the model when Close is chosen.
    /// </summary>
    public class MainControl : REXModuleMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext)
        {
            RemoveItems(MenuItemSaveAs, ToolStripMenuItemSaveAs);

            ToolStripMenuItem ToolStripMenuItemConversionToEXCEL = new ToolStripMenuItem();
            ToolStripMenuItemConversionToEXCEL.Image = global::REX.NTC2008SecondaryElements.Properties.Resources.ICON_EXCEL;
            ToolStripMenuItemConversionToEXCEL.Name = "ToolStripMenuItemConversionToEXCEL";
            new System.ComponentModel.ComponentResourceManager(typeof(MainControl)).ApplyResources(ToolStripMenuItemConversionToEXCEL, "ToolStripMenuItemConversionToEXCEL");
            ToolStripMenuItemConversionToEXCEL.Click += (sender, e) => RunCommand(((ToolStripMenuItem)sender).Name);
            ToolStripButtonFile.DropDownItems.Insert(ToolStripButtonFile.DropDownItems.IndexOf(ToolStripMenuItemPrint) + 1, ToolStripMenuItemConversionToEXCEL);
        }

        protected override void RunCommand(string Name)
        {
            switch (Name)
            {
                case "MenuItemClose":
                case "ToolStripMenuItemClose":
                    MainForm.StoreSecondaryMarks(ThisExtension);
                    break;
                case "ToolStripMenuItemConversionToEXCEL":
                    REXCommand Com = new REXCommand(REXCommandType.OvOther, "ToExcel");
                    ThisExtension.Command(ref Com);
                    return;
            }
            base.RunCommand(Name);
        }
    }
}
