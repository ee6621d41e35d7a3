using Autodesk.REX.Framework;
using REX.Common;
using REX.DReinfFootingSpread.Resources.Dialogs;
using REX.DReinfFootingSpread.Resources.Strings;

namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// The spread footing module: on the footing the BIM host's selection holds (and the column on it), the
    /// pages set the bottom bars both ways, the top bars and the dowels to the column; Run generates them as
    /// rebars in the document (ReinfFactoryRevit). Started by DReinfDesign (run context "GalriVo", no UI),
    /// its API (ExtensionAPI) hands the footing's data and reinforcement over.
    /// </summary>
    internal class Extension : REXExtension
    {
        private readonly Data DataRef;
        private readonly REXResults ResultsRef;
        private MainForm FormRef;
        private MainControl ControlRef;
        private ReinfFactoryRevit RnfFactory;

        private UserControlReinfBot ControlBot;
        private UserControlReinfTop ControlTop;
        private UserControlDowel ControlDowel;
        private UserControlStirrup ControlStirrup;

        public Extension(REXApplication App)
            : base(App)
        {
            DataRef = new Data(this);
            ResultsRef = new REXResults(this);
        }

        public Data Data
        {
            get { return DataRef; }
        }

        /// <summary>The dowels' stirrups, which the dowels page reads.</summary>
        public UserControlStirrup GetControlStirrup
        {
            get { return ControlStirrup ?? (ControlStirrup = new UserControlStirrup(this)); }
        }

        /// <summary>The BIM-host side: the footing read from the document and the rebars generated into it.</summary>
        public ReinfFactoryRevit Factory
        {
            get { return RnfFactory ?? (RnfFactory = new ReinfFactoryRevit(this)); }
        }

        public override void OnCreate()
        {
            base.OnCreate();
            if (ExtensionContext.Control.NoUI)
                return;
            string Error = Factory.ReadSelection();
            if (Error != null)
                SetCreateFail(Error);
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
            if (ExtensionContext.Control.NoUI)
                return;
            ControlBot = new UserControlReinfBot(this);
            ControlTop = new UserControlReinfTop(this);
            ControlDowel = new UserControlDowel(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            System.SetCaption();

            // The RC modules' window: the pages' list, the menus and the run command.
            Layout.ConstOptions = 2049L;
            Layout.ConstOptions |= 49216L;
            Layout.ConstOptions |= 65536L;

            UI.HideCommand("ToolStripSeparatorBPrint");
            UI.HideCommand("ToolStripMenuItemPrint");
            UI.HideCommand("toolStripSeparator7");
            UI.HideCommand("MenuItemPrint");
            UI.HideCommand("MenuItemOpen");
            UI.HideCommand("MenuItemSave");
            UI.HideCommand("MenuItemSaveAs");

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "Bottom", "", Texts.LayoutBottom, 2, ControlBot, null, 0));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "Top", "", Texts.LayoutTop, 2, ControlTop, null, 1));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "Dowels", "", Texts.LayoutDowels, 2, ControlDowel, null, 2));

            ControlBot.SetLayout();
            ControlTop.SetLayout();
            ControlDowel.SetLayout();
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            if (ControlBot == null)
                return;
            ControlBot.SetDialog();
            ControlTop.SetDialog();
            ControlDowel.SetDialog();
            Layout.SelectLayout("Bottom");
        }

        public override void OnSetData()
        {
            base.OnSetData();
            if (ControlBot == null)
                return;
            ControlBot.SetData();
            ControlTop.SetData();
            ControlDowel.SetData();
        }

        public override void OnRun()
        {
            base.OnRun();
            Factory.Generate();
        }

        public override string OnGetText(string Name)
        {
            if (Name == "REX_ModuleDescription")
                return Texts.REX_ModuleDescription;
            if (Name == "REX_VersionInfo")
                return Texts.REX_VersionInfo;
            return Texts.ResourceManager.GetString(Name);
        }

        /// <summary>The module's programming interface DReinfDesign asks for (ExtensionAPI).</summary>
        public override object GetAPI()
        {
            return new ExtensionAPI(this);
        }

        public override REXExtensionForm GetForm()
        {
            return FormRef ?? (FormRef = new MainForm(this));
        }

        public override REXExtensionControl GetControl()
        {
            return ControlRef ?? (ControlRef = new MainControl(this));
        }

        public override REXData GetData()
        {
            return DataRef;
        }

        public override REXResults GetResults()
        {
            return ResultsRef;
        }
    }
}
