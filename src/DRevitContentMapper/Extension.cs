using REX.Common;
using REX.ContentGenerator;
using REX.ContentGenerator.Families;
using REX.DRevitContentMapper.Main;
using REX.DRevitContentMapper.Main.Revit;
using REX.DRevitContentMapper.Resources.Dialogs;
using REX.DRevitContentMapper.Resources.Strings;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace REX.DRevitContentMapper
{
    /// <summary>
    /// Class that contains all the extension's features. This class is the entry point for
    /// the extension, through which you can access the application context and thus the
    /// graphical interface of the extension, if there is one.
    /// </summary>
    internal class Extension: REXExtension
    {
        private Data DataRef;
        private Results ResultsRef;
        private MainForm FormRef = null;
        private MainControl ControlRef = null;
        private ExtensionSettings ExtensionSettingsRef = null;
        private ExtensionAPI ExtensionAPIRef = null;

        private IREXExtension ExtensionRef = null;

        // Contexts
        private Main.Factory m_CurrentFactory = null;

        ControlMapper ContDBSection = null;
        ControlMapper ContMaterial = null;
        ControlMapper ContRebars = null;

        public Extension(REXApplication App) : base(App)
        {
            // Data and Results are created here and never reassigned, so Data, Results, GetData
            // and GetResults never return null.
            DataRef = new Data(this);
            ResultsRef = new Results(this);
        }

        public override bool OnInitialize()
        {
            // ExtensionRef is set only when the host is Revit. Every lifecycle hook below checks
            // for null and skips the Revit-specific step otherwise.
            if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.Revit)
            {
                ExtensionRef = new ExtensionRevit(this);
            }

            if (ExtensionRef != null)
            {
                // A failed Revit initialization returns before base.OnInitialize runs.
                if (!ExtensionRef.OnInitialize())
                {
                    return false;
                }
            }
            return base.OnInitialize();
        }

        /// <summary>
        /// Overridden method that is called once and only once after the extension has been
        /// started and loaded into the current computer's memory.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();

            m_CurrentFactory = null;
            // The Revit factory is chosen only when the "MapContext" reference holds a value whose
            // ToString() is exactly "RVT" (case-sensitive). A missing key, a null value or any
            // other text falls through to FactoryREX below.
            if (Context.Extension.References.ContainsKey("MapContext") == true)
            {
                {
                    var val = Context.Extension.References["MapContext"];
                    {
                        if (val != null)
                        {
                            if(val.ToString() == "RVT")
                            {
                                m_CurrentFactory = new FactoryRevit(this);
                            }
                        }
                    }
                }
            }
            if (m_CurrentFactory == null)
            {
                m_CurrentFactory = new FactoryREX(this);
            }

            // All three controls are created and registered whatever the Visible settings say.
            // OnCreateLayout only decides whether each one gets a tab.
            ContDBSection = new ControlMapper(this, ECategoryType.DBSECT);
            ContMaterial = new ControlMapper(this, ECategoryType.MATERIAL);

            m_CurrentFactory.RegisterControl(ContDBSection);
            m_CurrentFactory.RegisterControl(ContMaterial);

            ContRebars = new ControlMapper(this, ECategoryType.REBAR);
            m_CurrentFactory.RegisterControl(ContRebars);

            // ShowWhenNoElementsToMap is read only when OnCreate reports nothing to map. The error
            // is added and the errors dialog is switched off only when both conditions hold.
            if (!m_CurrentFactory.OnCreate() && !m_CurrentFactory.Settings.ShowWhenNoElementsToMap)
            {
                System.Errors.AddError("", Texts.NoElementsToMap, null);
                ExtensionContext.Control.ShowErrorsDialog = false;
            }

            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreate();
            }
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
            // This relies on OnCreate having already assigned m_CurrentFactory; with a null
            // factory the call throws NullReferenceException.
            m_CurrentFactory.SetDialog();
        }


        /// <summary>
        /// Overridden method that is executed each time a new layout is created within the
        /// current extension's information structure. This method is always called after
        /// OnInitialize.
        /// </summary>
        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            System.SetCaption();

            // Change toolbar buttons for mapper
            Layout.ConstOptions = 14336L;

            if (m_CurrentFactory.Settings.List == true) 
            {
                Layout.ConstOptions |= 1L;
            }

            if (m_CurrentFactory.Settings.Menu == true)
            {
                Layout.ConstOptions |= 32832L;
            }

            UI.HideCommand("ToolStripSeparatorBPrint");
            UI.HideCommand("ToolStripMenuItemPrint");
            UI.HideCommand("toolStripSeparator7");
            UI.HideCommand("toolStripSeparator8");
            UI.HideCommand("ToolStripSeparatorAPrint");
            UI.HideCommand("MenuItemPrint");
            UI.HideCommand("MenuItemCalculations");
            UI.HideCommand("MenuItemPrint");
            UI.HideCommand("MenuItemClose");

            // Factory returns m_CurrentFactory, the same object used above.
            if (Factory.Settings.SectionSettings.Visible == true)
            {
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.UserControl, "DB", "",
                    Texts.General_DBSections, 2L, ContDBSection, null, 0));
            }

            if (Factory.Settings.MaterialSettings.Visible == true)
            {
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.UserControl, "Material", "", 
                    Texts.General_Materials, 2L, ContMaterial, null, 2));
            }

            if (Factory.Settings.RebarTypeSettings.Visible == true) 
            {
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.UserControl, "Rebar", "",
                    Texts.General_Rebars, 2L, ContRebars, null, 4));
            }

            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreateLayout();
            }
        }
        
        /// <summary>
        /// Overridden method through which all the template's ABMPro controls are assigned
        /// a starting value. This method is always called after OnCanRun and before dialogs are shown.
        /// </summary>
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            Layout.SelectLayout("DB");

            if (ExtensionRef != null)
            {
                ExtensionRef.OnSetDialogs();
            }
        }

        public override void OnSetData()
        {
            base.OnSetData();

            if (ExtensionRef != null)
            {
                ExtensionRef.OnSetData();
            }
        }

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
            bool Result = true;

            if (ExtensionRef != null)
            {
                // The &= operator does not short-circuit, so the factory's OnCanRun still runs
                // when ExtensionRef has already refused; SetCanClose then receives the combined
                // result.
                Result &= ExtensionRef.OnCanRun();
            }

            Result &= m_CurrentFactory.OnCanRun();

            // All done
            SetCanClose(Result);

            return Result;
        }

        public override void OnRun()
        {
            base.OnRun();

            // The factory runs before the Revit-specific step.
            m_CurrentFactory.OnRun();

            if(ExtensionRef != null)
            {
                ExtensionRef.OnRun();
            }
        }

        public override void OnShowResults()
        {
            base.OnShowResults();

            if ( ExtensionRef != null)
            {
                ExtensionRef.OnShowResults();
            }
        }

        public override bool OnCanClose(REXCanCloseType Type)
        {
            bool Result = true;

            if (ExtensionRef != null)
            {
                // As in OnCanRun, &= makes base.OnCanClose run even when ExtensionRef has already
                // refused to close.
                Result &= ExtensionRef.OnCanClose(Type);
            }

            Result &= base.OnCanClose(Type);

            return Result;
        }

        public override void OnClose()
        {
            base.OnClose();

            // The base class closes first, then the factory, then the Revit part.
            m_CurrentFactory.OnClose();

            if (ExtensionRef != null)
            {
                ExtensionRef.OnClose();
            }
        }

        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);

            if (ExtensionRef != null)
            {
                ExtensionRef.OnActivateLayout(LItem, Activate);
            }
        }

        public override void OnErrorSelected(Autodesk.REX.Framework.REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);

            if (ExtensionRef != null)
            {
                ExtensionRef.OnErrorSelected(e);
            }
        }

        public override void OnPreferencesChanged()
        {
            // Parameter changes from the base class and ExtensionRef are bracketed by these two
            // calls; both must stay paired around them.
            DFM.BeforeParamsChange();
            base.OnPreferencesChanged();

            if (ExtensionRef != null)
            {
                ExtensionRef.OnPreferencesChanged();
            }

            DFM.AfterParamsChange();

        }

        public override void OnRegionalSettingsChanged()
        {
            base.OnRegionalSettingsChanged();
        }

        /// <summary>
        /// Overridden method that returns a reference to the language file through which the Gui Texts are retrived.
        /// </summary>
        /// <param name="Name">Name of the language file reference.</param>
        /// <returns>A reference to the specific text.</returns>
        public override string OnGetText(string Name)
        {
            // These two keys are answered before ExtensionRef is asked, so it cannot override
            // them. An empty or null answer from ExtensionRef falls through to the resource
            // lookup, which returns null for unknown names.
            if (Name == "REX_ModuleDescription") return Resources.Strings.Texts.REX_ModuleDescription;
            if (Name == "REX_VersionInfo") return Resources.Strings.Texts.REX_VersionInfo;

            if (ExtensionRef != null)
            {
                string Out = ExtensionRef.OnGetText(Name);
                if (!string.IsNullOrEmpty(Out)) return Out;
            }

            return Resources.Strings.Texts.ResourceManager.GetString(Name);
        }

        /// <summary>
        /// Overridden method that contains the main calculation calls of extension's algorithms.
        /// </summary>
        public override object OnCommand(ref Autodesk.REX.Framework.REXCommand CommandStruct)
        {
            object Out = null;

            if (ExtensionRef != null)
            {
                Out = ExtensionRef.OnCommand(ref CommandStruct);
            }

            if (CommandStruct.Command == Autodesk.REX.Framework.REXCommandType.DesignerDialog)
            {
                if (CommandStruct.CommandObject != null && CommandStruct.CommandObject.ToString() == "Refresh")
                {
                    m_CurrentFactory.OnCreate();
                    m_CurrentFactory.SetDialog();
                }
            }

            // A non-null result from ExtensionRef replaces the base handling; null, including when
            // there is no ExtensionRef, defers to the base class.
            if (Out == null)
                return base.OnCommand(ref CommandStruct);

            return Out;
        }

        public override object OnEvent(ref Autodesk.REX.Framework.REXEvent EventStruct)
        {
            object Out = null;

            if (ExtensionRef != null)
            {
                Out = ExtensionRef.OnEvent(ref EventStruct);
            }

            // Same rule as OnCommand: only a null result from ExtensionRef reaches the base
            // handler.
            if (Out == null)
                return base.OnEvent(ref EventStruct);

            return Out;
        }

        public override object Command(ref Autodesk.REX.Framework.REXCommand CommandStruct)
        {
            return base.Command(ref CommandStruct);
        }

        public override object Event(ref Autodesk.REX.Framework.REXEvent EventStruct)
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
        /// Create the controls required for this addin.
        /// </summary>
        public MainControl MainControl()
        {
            // The control is created on first request and the same instance is returned
            // afterwards; GetControl shares it.
            if (ControlRef == null)
            {
                ControlRef = new MainControl(this);
            }

            return ControlRef;
        }

        /// <summary>
        /// Overridden method that returns a reference to the extension form. This method is
        /// called when checking the extension's readyness and before OnSetDialogs().
        /// </summary>
        public override REXExtensionForm GetForm()
        {
            // The form is created lazily once and reused on later calls.
            if (FormRef == null)
            {
                FormRef = new MainForm(this);
            }

            return FormRef;
        }

        /// <summary>
        /// Overridden method that returns a reference to the extension control. This method is
        /// used when the extension has no form associated with it. It can be used as well
        /// within a windows form if you need to do so.
        /// </summary>
        public override REXExtensionControl GetControl()
        {
            return MainControl();
        }

        /// <summary>
        /// Method through which source data can be retrieved. This data is used within 
        /// OnSetDialogs before controls are filled and inquired afterwards.
        /// </summary>
        /// <returns>Retrives the source data abstraction layer.</returns>
        public Data Data
        {
            get { return DataRef; }
        }

        /// <summary>
        /// Method through which calculation results can be retrieved. The results are filled
        /// within the OnRun method and finally prepared for OnShowResults. This method can
        /// be used to exchante results between one extension and other, you can create another
        /// mechanism that allows the result transfer between two external or internal extensions.
        /// </summary>
        public Results Results
        {
            get { return ResultsRef; }
        }

        public override object GetAPI()
        {
            // The API object is created on first request and cached for the extension's lifetime.
            if (ExtensionAPIRef == null)
            {
                ExtensionAPIRef = new ExtensionAPI(this);
            }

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
            // The settings object is created on first request and reused afterwards.
            if (ExtensionSettingsRef == null)
            {
                ExtensionSettingsRef = new ExtensionSettings(this);
            }

            return ExtensionSettingsRef;
        }

        #region Menu Items

        /// <summary>
        /// The menu actions delegate to the current factory, so they act on whichever factory
        /// OnCreate chose or the setter assigned.
        /// </summary>
        public void Save()
        {
            m_CurrentFactory.Save();
        }

        public void SaveAs()
        {
            m_CurrentFactory.SaveAs();
        }

        public void Save2Global()
        {
            m_CurrentFactory.Save2Global();
        }

        public void Load()
        {
            m_CurrentFactory.Load();
        }

        public void ReloadGlobal()
        {
            m_CurrentFactory.LoadGlobal();
        }
        #endregion

        public Main.Factory Factory
        {
            get { return m_CurrentFactory; }
            // A factory assigned here does not receive the three controls this class registered in
            // OnCreate.
            set { m_CurrentFactory = value; }
        }
    }

    /// <summary>
    /// Serialization writes and reads no fields, so ResultsRef is not restored; a deserialized
    /// instance has it only after SetResultsReference is called.
    /// </summary>
    [Serializable]
    internal class ResultsSerializable: REXExtensionDataSerializable
    {
        private Results ResultsRef = null;

        public ResultsSerializable(): base()
        {

        }

        protected ResultsSerializable(SerializationInfo info, StreamingContext ctx)
        {

        }

        public override void GetObjectData(SerializationInfo info, StreamingContext ctx)
        {
        }

        internal void SetResultsReference(Results results)
        {
            ResultsRef = results;
        }
    }
}
