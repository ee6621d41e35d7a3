using System.Windows.Forms;
using REX.Common;
using REX.DRevitContentMapper.Resources.Strings;

namespace REX.DRevitContentMapper
{
    /// <summary>
    /// Main control of the extension: the modules' shared one, whose File menu acts on the map (Extension's menu
    /// items): Open loads a user map file, Save and Save As write it, Save to global map and Reload global map, and OK
    /// applies the map and closes the window (when the module lets it; the window's close box cancels).
    /// </summary>
    class MainControl : REXModuleMainControl
    {
        public const string NameSaveToGlobal = "MenuItemSaveToGlobal";
        public const string NameReloadGlobal = "MenuItemReloadGlobal";
        public const string NameOK = "MenuItemOK";

        public MainControl(Extension Ext)
            : base(Ext)
        {
            // the File menu of the window's menu bar (the one the mapper's layout shows)
            ToolStripDropDownItem File = (ToolStripDropDownItem)((MenuStrip)Controls.Find("Menu", true)[0]).Items["MenuItemFile"];
            File.DropDownItems["MenuItemSaveAs"].Text = Texts.ResourceManager.GetString("MenuItemSaveAs");
            int Index = File.DropDownItems.IndexOfKey("MenuItemSaveAs") + 1;
            foreach (string Name in new[] { NameOK, NameReloadGlobal, NameSaveToGlobal })
            {
                ToolStripMenuItem Item = new ToolStripMenuItem(Texts.ResourceManager.GetString(Name)) { Name = Name };
                Item.Click += (sender, e) => RunCommand(((ToolStripItem)sender).Name);
                File.DropDownItems.Insert(Index, Item);
            }
        }

        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        protected override void RunCommand(string Name)
        {
            switch (Name)
            {
                case "MenuItemOpen":
                case "ToolStripButtonOpen":
                case "ToolStripMenuItemOpen":
                    ThisMainExtension.Load();
                    return;
                case "MenuItemSave":
                case "ToolStripButtonSave":
                case "ToolStripMenuItemSave":
                    ThisMainExtension.Save();
                    return;
                case "MenuItemSaveAs":
                case "ToolStripMenuItemSaveAs":
                    ThisMainExtension.SaveAs();
                    return;
                case NameSaveToGlobal:
                    ThisMainExtension.Save2Global();
                    return;
                case NameReloadGlobal:
                    ThisMainExtension.ReloadGlobal();
                    return;
                case NameOK:
                    Autodesk.REX.Framework.REXCommand Com = new Autodesk.REX.Framework.REXCommand(Autodesk.REX.Framework.REXCommandType.ExecuteAndClose);
                    ThisExtension.Command(ref Com);
                    return;
            }
            base.RunCommand(Name);
        }
    }
}
