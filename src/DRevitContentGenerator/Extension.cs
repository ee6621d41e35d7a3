/*
 * Acts as the host-facing extension object for a content generator dialog, and forwards most
 * lifecycle hooks to an optional product-specific implementation. That implementation exists only
 * when the host product is Revit; otherwise every hook runs only its own and base logic. OnCreate
 * builds the section, material, shape and rebar controls and registers them with the
 * ContentManager. OnCreateLayout then turns those controls into menu layouts filtered by the
 * manager's dialog settings, so the controls must exist before layouts are built. OnRun asks the
 * manager to generate content, and OnClose closes its converter.
 */
using System;
using System.Windows.Forms;
using REX.Common;
using REX.ContentGenerator.Dialog;
using REX.Controls.Forms;
using REX.DRevitContentGenerator.Main;
using REX.DRevitContentGenerator.Resources.Dialogs;
using REX.DRevitContentGenerator.Resources.Strings;
using Autodesk.REX.Framework;
using Autodesk.Revit.DB.Structure;

namespace REX.DRevitContentGenerator
{
    /// <summary>
    /// Form, control, API and settings objects are created lazily on first request and cached,
    /// while Data and Results are created once in the constructor.
    /// </summary>
    internal class Extension : REXExtension
    {
        #region Private Fields
        // Pole pro přidání externí reference na objekt Revit dat, vyplněný v konstruktoru
        private Data DataRef;
        // Pole pro přidání externí reference na objekt Revit výsledků, vyplněný v konstruktoru
        private Results ResultsRef;
        // Pole pro přidání externí reference na objekt dialogu
        private MainForm FormRef;
        // Pole pro přidání externí reference na objekt kontroly dialogu
        private MainControl ControlRef;
        // Pole pro přidání externí reference na objekt nastavení
        private ExtensionSettings ExtensionSettingsRef;
        // Pole pro přidání externí reference na objekt API
        private ExtensionAPI ExtensionAPIRef;
        // Pole pro přidání externí implementace modulu pro Revit
        private IREXExtension ExtensionRef;

        #region Controls
        /// <summary>
        /// Shared length edit box whose base value is limited to the range 0.0001 to 10000000 in
        /// OnCreate.
        /// </summary>
        public REXEditBox editBox;

        private Control_DBSection ContDBSection;
        private Control_ParamSection ContParamSection;
        private Control_Material ContMaterial;
        private Control_Shape ContShape;
        private Control_Rebars ContRebars;
        #endregion

        /// <summary>
        /// Backing field for Manager, assigned in OnCreate; members that use Manager before
        /// OnCreate has run would find it null.
        /// </summary>
        private ContentManager m_Manager;
        #endregion

        #region Constructor
        public Extension(REXApplication App)
            : base(App)
        {
            // Data and Results are created here, so the Data, Results, GetData and GetResults
            // members never return null after construction.
            DataRef = new Data(this);
            ResultsRef = new Results(this);
        }
        #endregion

        #region Overrides
        public override bool OnInitialize()
        {
            // Pro prostředí Revit načteme implementaci
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
            {
                // Outside Revit ExtensionRef stays null, and each delegating hook below skips its
                // implementation call.
                ExtensionRef = new Main.Revit.ExtensionRevit(this);
            }
            // Implementace
            if (ExtensionRef != null)
            {
                // A failed implementation initialization returns false straight away, so
                // base.OnInitialize is not reached.
                if (!ExtensionRef.OnInitialize())
                    return false;
            }
            return base.OnInitialize();
        }
        public override void OnCreate()
        {
            base.OnCreate();
            editBox = new REXEditBox();
            // Registers the edit box as a length unit object, so the unit system applies the min
            // and max limits set on the next lines.
            DFM.AddUnitObject(editBox, EUnitType.LENGTH, 1);
            // pevne hodnoty
            DFM.SetBaseMinValue(editBox, true, 0.0001);
            DFM.SetBaseMaxValue(editBox, true, 10000000);

            // Controls
            ContDBSection = new Control_DBSection(this);
            ContParamSection = new Control_ParamSection(this);
            ContMaterial = new Control_Material(this);

            // specific section
            Manager = new ContentManager(this);
            // The manager must exist before any control is added; the shape and rebar controls are
            // created after it but registered the same way.
            Manager.AddElementControl(ContDBSection);
            Manager.AddElementControl(ContParamSection);
            Manager.AddElementControl(ContMaterial);
            ContShape = new Control_Shape(this);
            ContRebars = new Control_Rebars(this);
            Manager.AddElementControl(ContShape);
            Manager.AddElementControl(ContRebars);

            // Called only after all five controls are registered.
            Manager.Update();

            // Implementace
            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreate();
            }
        }
        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();          
        }
        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            // Layout.ConstOptions is assigned rather than combined below, which resets earlier
            // flags before optional menus are ORed in from the dialog settings.
            System.SetCaption();

            // Nastavení menu
            Layout.ConstOptions = REXELayoutConstOptions.MENU_LAYOUTS;
            if (Manager.DialogSettings.ShowList)
                Layout.ConstOptions |= REXELayoutConstOptions.MENU_LAYOUTS_LIST;
            if (Manager.DialogSettings.RegionalSettings)
                Layout.ConstOptions |= REXELayoutConstOptions.MENU_PREF_REGIONAL_SETTINGS;
            Layout.ConstOptions |= REXELayoutConstOptions.MENU_HELP;

            // These command names hide print, calculation and file open/save/close entries from
            // the menus.
            UI.HideCommand("ToolStripSeparatorBPrint");
            UI.HideCommand("ToolStripMenuItemPrint");
            UI.HideCommand("toolStripSeparator7");
            UI.HideCommand("toolStripSeparator8");
            UI.HideCommand("ToolStripSeparatorAPrint");
            UI.HideCommand("MenuItemPrint");
            UI.HideCommand("MenuItemCalculations");
            UI.HideCommand("MenuItemOpen");
            UI.HideCommand("MenuItemSave");
            UI.HideCommand("MenuItemSaveAs");
            UI.HideCommand("MenuItemPrint");
            UI.HideCommand("MenuItemClose");

            // Add Layout
            AddLayouts();

            // Mirrors the same dialog setting that decided whether the regional settings menu was
            // added above.
            ExtensionContext.Control.RegionalSettingsSupport = Manager.DialogSettings.RegionalSettings;

            // In selection mode the form caption set earlier is replaced with the selection
            // caption.
            if (Manager.DialogSettings.DialogMode == EContentDialogMode.SELECTION)
            {
                // replace text
                GetForm().Text = Texts.CaptionSelection;
            }

            // Implementace
            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreateLayout();
            }
        }

        /// <summary>
        /// Each layout is added only when its category is visible in the current dialog settings.
        /// The string keys such as "DB" are the names used by SelectLayout, and the last argument
        /// runs 0 to 4 in the same order. OnCommand calls this again after clearing the layout, so
        /// it must not assume an empty start.
        /// </summary>
        private void AddLayouts()
        {
            // DB
            if (Manager.DialogSettings.IsVisible(REX.ContentGenerator.Families.ECategoryType.DB))
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.MENU_ITEM, "DB", "", Texts.General_DBSections, 2, ContDBSection, null, 0));

            // Intern
            if (Manager.DialogSettings.IsVisible(REX.ContentGenerator.Families.ECategoryType.PARAMETERS))
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.MENU_ITEM, "Param", "", Texts.General_ParamSections, 2, ContParamSection, null, 1));

            // Material
            if (Manager.DialogSettings.IsVisible(REX.ContentGenerator.Families.ECategoryType.MATERIAL))
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.MENU_ITEM, "Material", "", Texts.General_Materials, 2, ContMaterial, null, 2));

            // Shape
            if (Manager.DialogSettings.IsVisible(REX.ContentGenerator.Families.ECategoryType.SHAPE))
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.MENU_ITEM, "Shape", "", Texts.General_RebarShapes, 2, ContShape, null, 3));

            // Rebar
            if (Manager.DialogSettings.IsVisible(REX.ContentGenerator.Families.ECategoryType.REINFORCEMENT))
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.MENU_ITEM, "Rebar", "", Texts.General_Rebars, 2, ContRebars, null, 4));

        }
        /// <summary>
        /// Starts on the layout registered under the "DB" key.
        /// </summary>
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            // Nastaveni
            Layout.SelectLayout("DB");

            // Implementace
            if (ExtensionRef != null)
                ExtensionRef.OnSetDialogs();
        }
        public override void OnSetData()
        {
            base.OnSetData();

            // Implementace
            if (ExtensionRef != null)
                ExtensionRef.OnSetData();
        }
        /// <summary>
        /// Loading, saving, clearing and template hooks do nothing here and report success; OnClear
        /// reports through Implemented that it has no clear logic.
        /// </summary>
        public override bool OnDataLoad()
        {
            return true;
        }
        public override void OnDataLoaded(bool Result)
        {
        }
        public override bool OnDataSave()
        {
            return true;
        }
        public override void OnDataSaved(bool Result)
        {
        }
        public override bool OnClear(out bool Implemented)
        {
            Implemented = false;
            return true;
        }
        public override bool OnLoadTemplate()
        {
            return true;
        }
        public override bool OnSaveTemplate()
        {
            return true;
        }
        public override bool OnCanRun()
        {
            // Starts at true, so without an implementation the extension can always run.
            bool can = true;
            // Implementace
            if (ExtensionRef != null)
            {
                can &= ExtensionRef.OnCanRun();
            }
            return can;
        }
        public override void OnRun()
        {
            base.OnRun();

            // Content is generated before the implementation's own run step.
            Manager.Generate();

            // Implementace
            if (ExtensionRef != null)
            {
                ExtensionRef.OnRun();
            }
        }
        public override void OnShowResults()
        {
            base.OnShowResults();
            // Implementace
            if (ExtensionRef != null)
            {
                ExtensionRef.OnShowResults();
            }
        }
        /// <summary>
        /// Both the implementation and base are asked, because &amp;= always evaluates its right
        /// side. The result is true only if both agree. For example, if the implementation returns
        /// false and base returns true, can ends as false, but base.OnCanClose is still called.
        /// </summary>
        public override bool OnCanClose(REXCanCloseType Type)
        {
            bool can = true;
            // Implementace
            if (ExtensionRef != null)
            {
                can &= ExtensionRef.OnCanClose(Type);
            }
            can &= base.OnCanClose(Type);
            return can;
        }
        public override void OnClose()
        {
            base.OnClose();

            // Closes the manager's converter after the base close step and before the
            // implementation closes.
            Manager.REXConverter.Close();     

            // Implementace
            if (ExtensionRef != null)
            {
                ExtensionRef.OnClose();
            }
        }
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);
            // Implementace
            if (ExtensionRef != null)
            {
                ExtensionRef.OnActivateLayout(LItem, Activate);
            }
        }
        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
            // Implementace
            if (ExtensionRef != null)
            {
                ExtensionRef.OnErrorSelected(e);
            }
        }
        public override void OnPreferencesChanged()
        {
            // The base and implementation preference updates are bracketed by BeforeParamsChange
            // and AfterParamsChange, so parameter changes are grouped between the two calls.
            DFM.BeforeParamsChange();
            base.OnPreferencesChanged();
            // Implementace
            if (ExtensionRef != null)
            {
                ExtensionRef.OnPreferencesChanged();
            }
            DFM.AfterParamsChange();
        }
        public override void OnRegionalSettingsChanged()
        {
            // The section database manager is told about the region change before the base handler
            // runs.
            Manager.DBManager.RegionsChanged(true);
            base.OnRegionalSettingsChanged();
        }
        /// <summary>
        /// Text lookup order is: two module keys answered directly, then any non-empty text from
        /// the implementation, then the string resources. ResourceManager.GetString returns null
        /// for an unknown name.
        /// </summary>
        public override string OnGetText(string Name)
        {
            if (Name == "REX_ModuleDescription")
                return Texts.REX_ModuleDescription;
            if (Name == "REX_VersionInfo")
                return Texts.REX_VersionInfo;

            // Implementace
            if (ExtensionRef != null)
            {
                string text = ExtensionRef.OnGetText(Name);
                if (!string.IsNullOrEmpty(text))
                    return text;
            }
            return Texts.ResourceManager.GetString(Name);
        }
        public override object OnCommand(ref REXCommand CommandStruct)
        {
            object o = null;
            // Implementace
            if (ExtensionRef != null)
            {
                // The implementation sees every command first, but its result does not stop the
                // dialog settings handling below.
                o = ExtensionRef.OnCommand(ref CommandStruct);
            }
            if (CommandStruct.Command == REXCommandType.SET_DIALOG_SETTINGS)
            {
                // Commands whose object is not a REXContentDialogSettings are ignored here. Valid
                // settings update the manager, then the layout is cleared, rebuilt and set up
                // again so visibility changes take effect.
                REXContentDialogSettings ss = CommandStruct.CommandObject as REXContentDialogSettings;
                if (ss != null)
                {
                    Manager.SetDialogSettings(ss);
                    Manager.Update();
                    Layout.Clear();
                    AddLayouts();
                    Layout.Setup();
                }
            }

            // A non-null result from the implementation takes precedence over the base handler's
            // result.
            if (o != null)
                return o;
            return base.OnCommand(ref CommandStruct);
        }
        public override object OnEvent(ref REXEvent EventStruct)
        {
            object o = null;
            // Implementace
            if (ExtensionRef != null)
            {
                // Same precedence as OnCommand: a non-null implementation result is returned and
                // base is skipped.
                o = ExtensionRef.OnEvent(ref EventStruct);
            }
            if (o != null)
                return o;
            return base.OnEvent(ref EventStruct);
        }
        public override object Command(ref REXCommand CommandStruct)
        {
            return base.Command(ref CommandStruct);
        }
        public override object Event(ref REXEvent EventStruct)
        {
            return base.Event(ref EventStruct);
        }
        public override bool Create()
        {
            return base.Create();
        }
        public override void Setup()
        {
            base.Setup();
        }
        /// <summary>
        /// Creates the main control on first call and returns the same instance afterwards;
        /// GetControl goes through this method.
        /// </summary>
        public MainControl MainControl()
        {
            if (ControlRef == null)
                ControlRef = new MainControl(this);
            return ControlRef;
        }
        /// <summary>
        /// Lazily creates the main form; OnCreateLayout calls this to change the caption in
        /// selection mode.
        /// </summary>
        public override REXExtensionForm GetForm()
        {
            if (FormRef == null)
                FormRef = new MainForm(this);
            return FormRef;
        }
        public override REXExtensionControl GetControl()
        {
            return this.MainControl();
        }
        public Data Data
        {
            get
            {
                return DataRef;
            }
        }
        public Results Results
        {
            get
            {
                return ResultsRef;
            }
        }
        public override object GetAPI()
        {
            if (ExtensionAPIRef == null)
                ExtensionAPIRef = new ExtensionAPI(this);
            return ExtensionAPIRef;
        }
        public override REXResults GetResults()
        {
            return ResultsRef;
        }
        public override REXData GetData()
        {
            return DataRef;
        }
        public override REXExtensionSettings GetSettings()
        {
            if (ExtensionSettingsRef == null)
                ExtensionSettingsRef = new ExtensionSettings(this);
            return ExtensionSettingsRef;
        }
        #endregion

        #region Public
        /// <summary>
        /// In Revit this reads the reinforcement settings of the active document, so it needs an
        /// open active document. Other hosts always get true.
        /// </summary>
        public bool RebarShapeDefinesHooks
        {
            get
            {
                if (ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
                    return ReinforcementSettings.GetReinforcementSettings(Revit.CommandData().Application.ActiveUIDocument.Document).RebarShapeDefinesHooks;
                else
                    return true;
            }
        }
        public ContentManager Manager { get => m_Manager; set => m_Manager = value; }
        #endregion
    }
}
