#pragma warning disable CA1416
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Revit.Concrete;
using Autodesk.REX.Framework;
using Microsoft.Win32;

using RobotOM;
using REX.DReinfDesign.Resources.Dialogs;
using REX.API.Reinforcement;
using REX.DReinfDesign.Resources.Strings;
using REX.DReinfDesign.Main;
using REX.API;
using ReinforcementSettings = REX.API.Reinforcement.ReinforcementSettings;

#if (REVIT)
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
#endif

namespace REX.DReinfDesign
{
    internal sealed class Extension : REXExtension //! Necessary to rename for each application
    {
        public List<string> ErrorMessages = new List<string>();
        public Main.DReinfDesignSettings Settings;
        public ExtensionAPI APIRef;
        public bool API_Operation_Status;
        public ApiOperationType operationType;
        bool bErrRobotCOM;
        bool bEnvironmentOK;
        public RobotStatus RsaStatus;
        public Selection Selection;

        Data DataRef;
        Results ResultsRef;
        bool _isMappingVisible;
        Control MappingControlRef;
        REX.DReinfDesign.Resources.Dialogs.uctrlTransfer TransferRef;
        REX.DReinfDesign.Resources.Dialogs.uctrlMapping MappingRef;
        REX.DReinfDesign.Resources.Dialogs.uctrlElements ElementsRef;
        REX.DReinfDesign.Resources.Dialogs.uctrlNaming NamingRef;
        REX.DReinfDesign.Resources.Dialogs.MainForm FormRef;
        REX.DReinfDesign.Resources.Dialogs.MainControl ControlRef;
        ExternalExtension External;
        GlobalMapping GlobMapping;

        public Extension(REXApplication App) : base(App)
        {
	        DataRef = new Data(this);
            ResultsRef = new Results(this);
            External = new ExternalExtension(this);

            Settings = new REX.DReinfDesign.Main.DReinfDesignSettings(this);
            APIRef = new ExtensionAPI(this);
        }

		#region Virtual-Override Methods

        public override void OnCreate() // Another thread and another Form could be created here -> Only for applications, whose UI is created in a separate thread
        {
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
            {
                Revit.AutoSelectionRestore = true;
            }

            base.OnCreate();

            bool bNoUI = ExtensionContext.Control.NoUI;
            ExtensionContext.Control.UserInterface = !bNoUI;
            ExtensionContext.Control.ShowErrorsDialog = false;
            Selection = new Selection(this);

            //-----Not in Finder Range variant recognized by REX2.0, RSt, RAd
            if (ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.FinderRange)
                return;

            if (!bNoUI)
            {
                Progress.Show(GetWindowForParent(), 5);
                Progress.Header = OnGetText("REX_ModuleDescription");
                Progress.Text = "";
            }
            //1***************************************Robot connection & verification
            if (!IsRobotLaunched && !Selection.IsAnythingSelectedInRevit())
            {
                Progress.Hide();
                ShowErrorMessageBox(Texts.MSG_NothingSelected, null);
                ClearEnvironment();
                return;
            }
            if (!Connect2Robot(true))
                return;
            if(bNoUI)
                return;
            RsaStatus.GetRobotSelection();
            Selection.BeamSupported = RsaStatus.BeamSupported;
            Selection.ColumnSupported = RsaStatus.ColumnSupported;
            Selection.SpreadFootSupported = RsaStatus.SpreadFootSupported;
            //2***************************************Analysis
            if (RsaStatus.IsAnySupportedElement && RsaStatus.IsAnyReinfElement)
            {
                Robot2Revit = true;
                RsaStatus.AnalyseElements();

                if(Selection.IsAnythingSelectedInRevit())
                    Selection.GetRevitSelection();
            }
            else
            {
                Robot2Revit = false;

                if (!Selection.IsAnythingSelectedInRevit())
                {
                    Progress.Hide();
                    ShowErrorMessageBox(Texts.MSG_NothingSelected, null);
                    ClearEnvironment();
                    return;
                }
                Selection.GetRevitSelection();
                Progress.Step(Texts.RunStepSelectionAnalysis);
                Selection.AnalyseElements();

                if (Selection.IsNotSupportedElement)
                    ShowErrorMessageBox(Texts.MSG_NotSupportedInSelection, null);
                if (!Selection.IsAnySupportedElement)
                {
                    Progress.Hide();
                    ShowErrorMessageBox(Texts.MSG_NotRobotSupported, null);
                    ClearEnvironment();
                    return;
                }
            }

            bool bl = StartReinforcementModules(false);
            if (!bl)
                return;
            if (!Robot2Revit)
                StartRevit2RobotMode(false); 
            ElementControlCreate(null);
            Progress.Hide();
            ExtensionContext.Control.UserInterface = true;
            ExtensionContext.Control.ShowErrorsDialog = false;
        }

        #region...................... Pomocni metody .......................
        public bool IsRobotLaunched   //Possible to run also when revit is running
        {
            get
            {
                bool running = false;
                foreach (global::System.Diagnostics.Process p in global::System.Diagnostics.Process.GetProcessesByName("robot"))
                {
                    running = true;
                }
                return running;
            }
        }

        public bool StartReinforcementModules(bool startProgress = false)
        {
            //-----Init modulu
            bool bNoUI = ExtensionContext.Control.NoUI;
            if (!bNoUI && startProgress)
            {
                Progress.Header = OnGetText("REX_ModuleDescription");
                Progress.Text = "";
                Progress.Show(GetWindowForParent(), 2*Data.ProjectSet.ModuleList.Count + 1);
            }
            //-----Overeni existence modulu
            foreach (ModuleData Module in Data.ProjectSet.ModuleList)
            {
                if (!bNoUI)
                    Progress.Step(External.TextWithExtensionName(REX.DReinfDesign.Resources.Strings.Texts.RunStepExtInst, Module));
                if (!External.ExtensionIntalled(Module))
                {
                    Progress.Hide();
                    ShowErrorMessageBox(Texts.MSG_ExtNotInstalled, Module);
                    ClearEnvironment();
                    return false;
                }
                if (!External.VerifyExtension(Module, out Module.StatusVersion, out Module.Version, out Module.StatusNeedVersion))
                {
                    Progress.Hide();
                    ShowErrorMessageBox(Texts.MSG_NotSupported, Module);
                    ClearEnvironment();
                    return false;
                }
                Module.StatusSupported = Module.StatusVersion;
                if (!Module.StatusVersion)
                {
                    Progress.Hide();
                    string str = Texts.MSG_ModuleBadVersion;
                    str = str.Replace("%v1", Module.Version);
                    str = str.Replace("%v2", Module.StatusNeedVersion);
                    ShowErrorMessageBox(str, Module);
                    ClearEnvironment();
                    return false;
                }
            }
            //-----Inicializace modulu
            if (!bNoUI)
                Progress.Steps = Data.ProjectSet.ModuleList.Count;
            foreach (ModuleData Module in Data.ProjectSet.ModuleList)
            {
                if (!bNoUI)
                    Progress.Step(External.TextWithExtensionName(REX.DReinfDesign.Resources.Strings.Texts.RunStepExeExt, Module));
                if (Module.Automation == null && !External.Create(Module, RsaStatus.RobotApplication))
                {
                    Progress.Hide();
                    ShowErrorMessageBox(Texts.MSG_ErrorExeExt, Module);
                    ClearEnvironment();
                    return false;
                }
            }

            return true;
        }

        public bool ElementControlCreate(REX.API.ElementCompareDelegate compare = null)
        {
            NamingRef = new REX.DReinfDesign.Resources.Dialogs.uctrlNaming(this);
            if (Robot2Revit)
            {
                if(compare == null)
                    ElementsRef = new REX.DReinfDesign.Resources.Dialogs.uctrlElements(this, RsaStatus.IElements, NamingRef.NamingPage, RsaStatus.Compare);
                else
                    ElementsRef = new REX.DReinfDesign.Resources.Dialogs.uctrlElements(this, RsaStatus.IElements, NamingRef.NamingPage, compare);
            }
            else
            {
                if (compare == null)
                    ElementsRef = new REX.DReinfDesign.Resources.Dialogs.uctrlElements(this, Selection.IElements, NamingRef.NamingPage, Selection.Compare);
                else
                    ElementsRef = new REX.DReinfDesign.Resources.Dialogs.uctrlElements(this, Selection.IElements, NamingRef.NamingPage, compare);
            }

            if (ElementsRef != null || NamingRef != null)
                return true;
            return false;
        }

        public void SetMode(bool robot2Revit)  //number of elements changes on addition and removal
        {
            if (robot2Revit != Robot2Revit)
            {
                ShowNamingLayout(!robot2Revit);
                if (!robot2Revit)
                {
                    if(Selection.Elements.Count == 0)
                        Selection.GetRevitSelection();
                    if (!Selection.ElementDataTaken)
                    {
                        Selection.AnalyseElements();
                        StartReinforcementModules(true);
                        StartRevit2RobotMode(true);
                    }
                    ShowNamingLayout(Selection.IsElementWithoutMark);
                }
                UpdateElements(robot2Revit);
                ShowMappingLayout(!robot2Revit && Selection.IsAnyReinfElement);
                Robot2Revit = robot2Revit;
            }
        }

        public void UpdateElements(bool robot2Revit)
        {
            bool bNoUI = ExtensionContext.Control.NoUI;
            if (NamingRef == null)
                ElementControlCreate(null);
            if (robot2Revit)
            {
                if (ElementsRef == null)
                    ElementsRef = new uctrlElements(this, RsaStatus.IElements, NamingRef.NamingPage, RsaStatus.Compare);
                else
                    ElementsRef.SetDialog(RsaStatus.IElements, RsaStatus.Compare, true);
                RsaStatus.AnalyseElements();
            }
            else
            {
                if (ElementsRef == null)
                    ElementsRef = new uctrlElements(this, Selection.IElements, NamingRef.NamingPage, Selection.Compare);
                else
                    ElementsRef.SetDialog(Selection.IElements, Selection.Compare, false);
                if (!Selection.ElementDataTaken)
                {
                    Selection.AnalyseElements();
                    StartRevit2RobotMode(true);
                }
            }
            StartReinforcementModules(true);
            if (!bNoUI)
                Progress.Hide();
        }

        public void StartRevit2RobotMode(bool startProgress = false)
        {
            bool bNoUI = ExtensionContext.Control.NoUI;
            if (!bNoUI && startProgress)
            {
                Progress.Show(GetWindowForParent(), 3);
                Progress.Header = OnGetText("REX_ModuleDescription");
                Progress.Text = "";
            }
            if (!bNoUI)
                Progress.Text = Texts.RunStepGetElementData;
            Selection.GetElementsData();
            List<string> warnings = new List<string>();
            List<string> wrongElemsId;
            List<ElementData> incorrectElems = Selection.CheckIncorrectElements(out wrongElemsId, out warnings);
            if (incorrectElems.Count > 0)
            {
                ShowIncorrectElemsList(wrongElemsId, warnings);
                Selection.RemoveWrongElems(incorrectElems);
            }
            if (!bNoUI)
                Progress.Step(Texts.RunStepAnalizeElements);
            wrongElemsId = new List<string>();
            List<ElementData> wrongElems = Selection.CheckOneSteelTranLong(out wrongElemsId);
            if (wrongElems.Count > 0 && ShowWrongElemsList(wrongElemsId) == DialogResult.No)
                Selection.RemoveWrongElems(wrongElems);

            List<long> allRevitId = Selection.GetGlobalMappingData();
            GlobMapping = new GlobalMapping(this, allRevitId);

            if (!bNoUI && Mapping.IdealMode && Mapping.GetSuggestedDb != RsaStatus.RobotRcDb)
                RsaStatus.SetRobotCode(RsaStatus.RobotRcCode, Mapping.GetSuggestedDb);

            MappingControlRef = Mapping.GetMapControl;

            if (!bNoUI && startProgress)
                Progress.Hide();
        }

        public bool Connect2Robot(bool checkRobotProject = false)
        {
            bool bNoUI = ExtensionContext.Control.NoUI;
            if (!bNoUI)
                Progress.Step(External.TextWithExtensionName(Texts.RunStepConnRobot, null));
            RsaStatus = new RobotStatus(this);
            if (!RsaStatus.Connect2Robot())
            {
                Progress.Hide();
                ShowErrorMessageBox(Texts.MSG_ErrorConnRobot.Replace("%s", RsaStatus.MinSupportedRobotVersion), null);
                ClearEnvironment();
                return false;
            }
            if (!RsaStatus.IsLicenceForRobot())
            {
                ShowErrorMessageBox(Texts.MSG_NoLicenceForRobot, null);
                ClearEnvironment();
                return false;
            }
            if (!RsaStatus.VerifyRobotVersion())
            {
                Progress.Hide();
                string str = Texts.MSG_WrongRobotVersion.Replace("%s", RsaStatus.RobotApplication.ProgramVersion).Replace("\\n", "\n");
                str += "\n" + Texts.MSG_ErrorConnRobot.Replace("%s", RsaStatus.MinSupportedRobotVersion);
                ShowErrorMessageBox(str, null);
                ClearEnvironment();
                return false;
            }
            if (!bNoUI)
                Progress.Step(Texts.RunStepRobotAnalysis);
            if (checkRobotProject)
            {
                if (RsaStatus.CheckProject() && MessageBox.Show(GetWindowForParent(), Texts.MSG_RobotProjectOverwritten, Texts.REX_ModuleDescription, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    Progress.Hide();
                    System.SystemBase.Errors.AddError("ErrCreate", "", null); //For hide messagebox + log after Cancel
                    ClearEnvironment();
                    return false;
                }
            }
            return true;
        }

        private bool CheckEnvironment()
        {
            foreach (ModuleData Module in Data.ProjectSet.ModuleList)
            {
                // Proverka extenzni knihovny
                if (!External.ExtensionIntalled(Module))
                    return false;

                bool bStatusVersion;
                string str1;
                string str2;
                // Proverka extenzni knihovny
                if (!External.VerifyExtension(Module, out bStatusVersion, out str1, out str2))
                    return false;
                if (!bStatusVersion)
                    return false;
            }

            RsaStatus = new RobotStatus(this);
            Progress.Step(External.TextWithExtensionName(Texts.RunStepConnRobot, null));
            if (!RsaStatus.Connect2Robot())
                return false;
            if (!RsaStatus.IsLicenceForRobot())
                return false;
            if (!RsaStatus.VerifyRobotVersion())
                return false;
            return true;
        }

        private bool StartHiddenRex()
        {
            return true;
        }

        private bool ImportRnfFromRSA2RST()
        {
            return true;
        }

        private bool ExportRnfFromRST2RSA()
        {
            return true;
        }

        private List<long> GetSentRevitElementId()
        {
            List<long> revitId = new List<long>();
            List<ModuleData> modules = Data.ProjectSet.ModuleList;
            if (modules != null)
            {
                foreach (ModuleData module in modules)
                {
                    foreach (ElementGroup elements in module.Elements)
                    {
                        if (elements.Elements.Count > 0 && elements.Elements[0].ElementID.Count > 0)
                        {
                            foreach (long el in elements.Elements[0].ElementID)
                                revitId.Add(el);
                        }
                    }
                }
            }
            return revitId;
        }
        #endregion

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
            TransferRef = new uctrlTransfer(this);
            MappingRef = new uctrlMapping(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            FormRef.SetLayout();
            TransferRef.SetLayout();

            UI.HideCommand("ToolStripSeparatorBPrint");     //zobrazit je muze i po zobrazeni formu, proto je lepsi minout
            UI.HideCommand("ToolStripMenuItemPrint");
            UI.HideCommand("toolStripSeparator7");
            UI.HideCommand("MenuItemPrint");
            UI.HideCommand("ToolStripMenuItemSaveAs");
            UI.HideCommand("MenuItemSaveAs");
            UI.HideCommand("ToolStripMenuItemSave");
            UI.HideCommand("MenuItemSave");
            UI.HideCommand("ToolStripMenuItemOpen");
            UI.HideCommand("MenuItemOpen");
            UI.HideCommand("MenuItemCalculations");

            Layout.ConstOptions = 6145L;
            Layout.ConstOptions |= 114752L;

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Module, "L1", "", Texts.List_Operation, 2L, TransferRef, null, 0));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Module, "L2", "", Texts.List_Elements, 2L, ElementsRef, null, 1));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Module, "L3", "", Texts.List_Mapping, 2L, MappingRef, null, 2));
            if (Selection.IsElementWithoutMark)
            {
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, "G2", "", Texts.List_AdditionalSettings, 0L, null, null, 0));
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Module, "L4", "G2", Texts.List_Naming, 2L, NamingRef, null, 3));
            }

            System.SetCaption();
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            TransferRef.SetDialog();
            if (Robot2Revit)
            {
                _isMappingVisible = false;
                ShowMappingLayout(false);
                ShowNamingLayout(false);
                return;
            }
            else
            {
                if (MappingControlRef != null)
                {
                    _isMappingVisible = true;
                    MappingRef.SetDialog(MappingControlRef);
                }
                else
                {
                    _isMappingVisible = false;
                    ShowMappingLayout(false);
                }
                ShowNamingLayout(Selection.IsElementWithoutMark);
            }
            if (ElementsRef == null)
                ElementControlCreate(null);
            ElementsRef.SetDialog();
            if (!ExtensionContext.Control.NoUI)
                Selection.ShowLimitationMessageBox();
        }

        public override void OnUpdateDialogs()
        {
        }

        public override void OnSetData()
        {
            base.OnSetData();
            TransferRef.SetData();
            ElementsRef.SetData();
            MappingRef.SetData();
            NamingRef.SetData();
        }

        public override bool OnCanRun()
        {
            if (IsRobotLaunched == true)
                return true;
            return false;
        }

        public void ShowMappingLayout(bool show)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                if (show && Layout.GetItem("L3") == null)
                {
                    REXLayoutItem item = Layout.GetItem("L4");
                    if (item != null)
                        Layout.RemoveLayout("L4");
                    Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Module, "L3", "", Texts.List_Mapping, 2L, MappingRef, null, 2));
                    if (item != null)
                        Layout.AddLayout(item);
                    MappingRef.SetDialog(MappingControlRef);
                    Layout.Setup();
                }
                else if (!show)
                {
                    Layout.RemoveLayout("L3");
                }
            }
        }

        public void ShowNamingLayout(bool show)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                if (show && Layout.GetItem("L4") == null)
                {
                    Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, "G2", "", Texts.List_AdditionalSettings, 0L, null, null, 0));
                    Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Module, "L4", "G2", Texts.List_Naming, 2L, NamingRef, null, 3));
                    Layout.Setup();
                }
                else if (!show)
                {
                    Layout.RemoveLayout("G2");
                    Layout.RemoveLayout("L4");
                    Layout.Setup();
                }
            }
        }

        public override void OnRun()
        {
            base.OnRun();
            bool bNoUI = ExtensionContext.Control.NoUI;
            ReinforcementSettings reinfSettings = Data.ProjectSet.RobotReinfSetting;

            if (operationType == ApiOperationType.AOP_IsElementWithRexReinf)
                return;
            if (operationType == ApiOperationType.AOP_ImportFromRSA2RST)
                reinfSettings.FromRobot = true;
            if (!IsRobotLaunched)
                return;

            if (!bNoUI)
            {
                FormRef.Hide();
                Progress.Show(GetWindowForParent());
                Progress.Header = OnGetText("REX_ModuleDescription");
                Progress.Text = "";
            }
            else
            {
                reinfSettings.IsFreezed = false;
            }
            if (!reinfSettings.FromRobot && reinfSettings.FormworkOnly)     //-- RF bez vyztuze
            {
                if (!bNoUI && RsaStatus.RemoveProject())
                {
                    if (MessageBox.Show(GetWindowForParent(), Texts.MSG_RobotProjectOverwritten, Texts.REX_ModuleDescription, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        Progress.Hide();
                        System.SystemBase.Errors.AddError("ErrCreate", "", null); //For hide messagebox + log after Cancel
                        ClearEnvironment();
                        return;
                    }
                    else if (!RsaStatus.CreateNewProject())
                        return;
                }
                Selection.SendRevit2Robot(true, false, false, !bNoUI, out ErrorMessages);
            }
            else if (!reinfSettings.FromRobot)                                              //-- RF s vyztuzi
            {
                if (!bNoUI && RsaStatus.RemoveProject())
                {
                    if (MessageBox.Show(GetWindowForParent(), Texts.MSG_RobotProjectOverwritten, Texts.REX_ModuleDescription, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        Progress.Hide();
                        System.SystemBase.Errors.AddError("ErrCreate", "", null); //For hide messagebox + log after Cancel
                        ClearEnvironment();
                        return;
                    }
                    else if (!RsaStatus.CreateNewProject())
                        return;
                }
                Selection.SendRevit2Robot(true, true, reinfSettings.IsFreezed, !bNoUI, out ErrorMessages);
            }
            else if ((reinfSettings.FromRobot))                                             //-- Z RSA
            {
                if (!bNoUI)
                    FormRef.Hide();
                Selection.SendRobot2Revit(out ErrorMessages);
                if (!bNoUI && Data.SelectElementsInRevit)
                {
                    List<long> revitId = GetSentRevitElementId();
                    Selection.SelectElementsInRevit(revitId);
                }
            }
            if (!bNoUI && ErrorMessages.Count > 0)
                System.Errors.Show(true, GetWindowForParent());

            if (!bNoUI)
                Progress.Hide();
        }

        public override void OnShowResults()
        {
            base.OnShowResults();
            // no results
        }

        public override bool OnCanClose(REXCanCloseType Type)
        {
            return base.OnCanClose(Type);
        }

        public override void OnClose()
        {
            if (Mapping != null)
                Mapping.Finish();
            if (RsaStatus != null)
                RsaStatus.Dispose();
            try
            {
                base.OnClose();
            }
            catch { }
        }

        public override string OnGetText(string Name)
        {
            if (Name == "REX_ModuleDescription")
                return Texts.REX_ModuleDescription;
            if (Name == "REX_VersionInfo")
                return Texts.REX_VersionInfo;
            return Texts.ResourceManager.GetString(Name);
        }

        public override string OnGetExtensionName(REXExtensionNameContext nameContext)
        {
            if (nameContext == REXExtensionNameContext.RemoteJobStep && Data.RevitIdSerialization)
                return "RevitElementIds";
            else
                return base.OnGetExtensionName(nameContext);
        }

        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);
            if (Activate && LItem.Name == "L1")         //solving proceeding into RF changes mode from elements change
            {
                FormRef.Focus();
            }
        }

        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
        }

        #endregion

        #region Other Void Methods
        public override bool Create()
        {
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
            {
                Revit.AutoSelectionRestore = true;
            }

            Settings.LoadSettings();
            return base.Create();
        }

        public override void Setup()
        {
            base.Setup();
        }

		#endregion

        #region Other Objects Methods
        public override object Command(ref REXCommand CommandStruct)
        {
            return base.Command(ref CommandStruct);
        }

        public override object Event(ref REXEvent EventStruct)
        {
            return base.Event(ref EventStruct);
        }

        public REX.DReinfDesign.Resources.Dialogs.MainControl MainControl()
        {
            if (ControlRef == null)
                ControlRef = new REX.DReinfDesign.Resources.Dialogs.MainControl(this);
            return ControlRef;
        }
        #endregion

        #region Overriden Properties
        public override REXExtensionForm GetForm()
        {
            if (this.FormRef == null)
                this.FormRef = new REX.DReinfDesign.Resources.Dialogs.MainForm(this);
            return FormRef;
        }

        public override REXExtensionControl GetControl()
        {
            return MainControl();
        }

        public Data Data
        {
            get { return DataRef; }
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
            return APIRef;
        }

        public override REXResults GetResults()
        {
            return ResultsRef;
        }

        public override REXData GetData()
        {
            return DataRef;
        }

        public ExternalExtension ExternalExt
        {
            get { return External; }
        }

        public GlobalMapping Mapping
        {
            get { return GlobMapping; }
        }
        #endregion

        #region error message controls
        public bool GenerateError(REXRevitException exp, out string str)
        {
            switch (exp.errorType)
            {
                case REXError.BARS_NOT_EXIST:
                case REXError.HOOKS_NOT_EXIST:
                    str = Texts.ErrorTypeReinfHook;
                    return true;

                case REXError.DIFFERENT_SECT:
                    str = Texts.ErrorCheckGeom + exp.Message;
                    return false;

                case REXError.SHAPE_NOT_EXIST:
                    str = Texts.ErrorTypeReinfShape;
                    return true;

                case REXError.SPAN_NOT_EXIST:
                    str = Texts.ErrorElementSpan + exp.Message;
                    return false;

                default:
                    str = "";
                    return false;
            }
        }

        public void GenerateError(List<REXRevitException> exceptions)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                for (int i = 0; i < exceptions.Count; i++)
                {
                    REXRevitException exp = exceptions[i];
                    string str = "";

                    if (GenerateError(exp, out str))
                    {
                        System.SystemBase.Errors.AddError("MyError", str, null, REXErrorLevel.Error);

                        MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), str, Texts.REX_ModuleDescription, MessageBoxButtons.OK);

                        ExtensionContext.Control.ShowErrorsDialog = false;
                        return;
                    }
                    else
                    {
                        System.SystemBase.Errors.AddError("MyError", str, null, REXErrorLevel.Info);
                    }
                }
            }
        }

        public void GenerateError(string s, REXErrorLevel level)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                System.SystemBase.Errors.AddError("MyError", s, null, level);
                if (level == REXErrorLevel.Error)
                {
                    MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), s, Texts.REX_ModuleDescription, MessageBoxButtons.OK);
                    ExtensionContext.Control.ShowErrorsDialog = false;
                }
                else
                {
                    if (s == "")
                        ExtensionContext.Control.ShowErrorsDialog = false;
                }
            }
        }
        #endregion

        #region Variables
        public bool Robot2Revit { get; set; }

        public void ShowErrorMessageBox(string Message, ModuleData ModuleData = null)
        {
            System.SystemBase.Errors.AddError(Texts.REX_ModuleDescription, Message, null);
            if (!ExtensionContext.Control.NoUI)
                MessageBox.Show(GetWindowForParent(), External.TextWithExtensionName(Message, ModuleData), Texts.REX_ModuleDescription,
                                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        DialogResult ShowWrongElemsList(List<string> WrongElemsId)
        {
            if (WrongElemsId == null || WrongElemsId.Count == 0)
                return DialogResult.Cancel;

            string str1 = WrongElemsId[0];
            int i = 0;

            for (int j = 1; j < WrongElemsId.Count; j++)
            {
                str1 += ", ";
                i++;
                if (i == 6)
                {
                    str1 += "\n";
                    i = 0;
                }
                str1 += WrongElemsId[j].ToString();
            }

            string str2 = Texts.MSG_WrongElems1;
            str2 = str2.Replace("%s", str1);

            if (!ExtensionContext.Control.NoUI)
                return MessageBox.Show(GetWindowForParent(), External.TextWithExtensionName(str2, null), Texts.REX_ModuleDescription,
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            
            try
            {
                str2 = str2.Substring(0, str2.IndexOf(".", str2.IndexOf(".") + 1) + 1);       //-> Selections.cs, multiple .
            }
            catch { }
            System.SystemBase.Errors.AddError(Texts.REX_ModuleDescription, str2, null);
            return DialogResult.Yes;
        }

        DialogResult ShowIncorrectElemsList(List<string> WrongElemsId, List<string> Warnings)
        {
            if (WrongElemsId == null || WrongElemsId.Count == 0)
                return DialogResult.Cancel;

            string str = "";
            int maxListElems = ExtensionContext.Control.NoUI ? WrongElemsId.Count : Math.Min(WrongElemsId.Count, 10);

            for (int i = 0; i < maxListElems; i++)
            {
                str += WrongElemsId[i].ToString() + ":  " + Warnings[i] + "\n";
                if (i < WrongElemsId.Count - 1)
                    str += "\n";
            }
            if (!ExtensionContext.Control.NoUI)
                return MessageBox.Show(GetWindowForParent(), External.TextWithExtensionName(str, null), Texts.REX_ModuleDescription, 
                                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            System.SystemBase.Errors.AddError(Texts.REX_ModuleDescription, str, null);
            return DialogResult.OK;
        }

        void ClearEnvironment()
        {
            if(RsaStatus != null)
                RsaStatus.Dispose();
            RsaStatus = null;
            if(Data != null && Data.ProjectSet != null)
                Data.ProjectSet.Dispose();
        }

        #endregion
    }
}
