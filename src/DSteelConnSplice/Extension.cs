/*
 * Hosts a steel splice connection inside the extension framework, building nine tabbed user
 * controls and registering them as layouts with keys L1 to L9. Most lifecycle hooks call the base
 * class and then forward to CurrentFactory, which InitFactory picks from the launch context;
 * OnClear and OnCommand ask the factory first. The control fields are null until OnCreateDialogs
 * runs, so OnCreateLayout, OnSetDialogs and OnSetData depend on it having run first.
 * OnCreateDialogs needs MainControl or GetControl called beforehand, and SetCodeDependentDialogs
 * needs GetForm called beforehand. UpdateLayoutsListTexts and SetDialogs rename and refresh the
 * layouts whenever the symmetry flag or sub-type changes.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.DSteelConnSplice.Resources;
using REX.DSteelConnSplice.Resources.Dialogs;
using REX.DSteelConnSplice.Resources.Layouts;
using REX.DSteelConnSplice.Resources.Strings;
using System;
using System.Windows.Forms;

namespace REX.DSteelConnSplice
{

    internal sealed class Extension : ConnectionExtension<Data, Extension>
    {
        #region Definitions

        /// <summary>
        /// Created once in the constructor and returned by both the Results property and
        /// GetResults, so both hand out the same object.
        /// </summary>
        private Results m_ResultsRef = null;
        /// <summary>
        /// Created lazily by GetForm; SetCodeDependentDialogs writes the window title here and
        /// needs it to be non-null.
        /// </summary>
        private Resources.Dialogs.MainForm m_FormRef = null;
        /// <summary>
        /// Created lazily by MainControl(); OnCreateDialogs and UpdateLayoutsListTexts call
        /// SetImageList on it and need it to exist by then.
        /// </summary>
        private Resources.Dialogs.MainControl m_ControlRef = null;
        public UserControlGeom m_ControlGeom = null;
        public UserControlGeneralSettings m_ControlGeneralSettings = null;
        private UserControlWebPlates m_ControlWebPlates = null;
        private UserControlUpperFlangePlates m_ControlUpperFlangePlates = null;
        private UserControlLowerFlangePlates m_ControlLowerFlangePlates = null;
        private UserControlWebBolts m_ControlWebBolts = null;
        private UserControlUpperFlangeBolts m_ControlUpperFlangeBolts = null;
        private UserControlLowerFlangeBolts m_ControlLowerFlangeBolts = null;
        private UserControlWelds m_ControlWelds = null;

        #endregion

        public Extension(REXApplication App) : base(App)
        {
            m_ResultsRef = new Results(this);
        }

        public UserControlGeom ControlGeom => m_ControlGeom;
        public UserControlGeneralSettings ControlGeneralSettings => m_ControlGeneralSettings;
        public UserControlWebPlates ControlWebPlates => m_ControlWebPlates;
        public UserControlUpperFlangePlates ControlUpperFlangePlates => m_ControlUpperFlangePlates;
        public UserControlLowerFlangePlates ControlLowerFlangePlates => m_ControlLowerFlangePlates;
        public UserControlWebBolts ControlWebBolts => m_ControlWebBolts;
        public UserControlUpperFlangeBolts ControlUpperFlangeBolts => m_ControlUpperFlangeBolts;
        public UserControlLowerFlangeBolts ControlLowerFlangeBolts => m_ControlLowerFlangeBolts;
        public UserControlWelds ControlWelds => m_ControlWelds;

        /// <summary>
        /// If the factory reports that it handled the clear, the base clear is skipped and true is
        /// returned; otherwise the base class decides both the result and Implemented.
        /// </summary>
        public override bool OnClear(out bool Implemented)
        {
            CurrentFactory.OnClear(out Implemented);
            if (Implemented)
                return true;

            return base.OnClear(out Implemented);
        }

        //*****************************************
        // Methods

        public override void OnCreate()
        {
            base.OnCreate();
            CurrentFactory.OnCreate();
        }

        //-----------------------------------------

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            // Creates dialogs depending on the database settings
            m_ControlRef.SetImageList(ThisData.General.symmetrical);

            // Each control receives this extension and is kept in a field, which the layout, data
            // and dialog passes below then use.
            m_ControlGeom = new UserControlGeom(this);
            m_ControlGeneralSettings = new UserControlGeneralSettings(this);
            m_ControlWebPlates = new UserControlWebPlates(this);
            m_ControlUpperFlangePlates = new UserControlUpperFlangePlates(this);
            m_ControlLowerFlangePlates = new UserControlLowerFlangePlates(this);
            m_ControlWebBolts = new UserControlWebBolts(this);
            m_ControlUpperFlangeBolts = new UserControlUpperFlangeBolts(this);
            m_ControlLowerFlangeBolts = new UserControlLowerFlangeBolts(this);
            m_ControlWelds = new UserControlWelds(this);

            // Passes the web-plates control's OnWebPlateOneSidedOnly to the geometry control as a
            // callback, so both controls must exist before this line.
            m_ControlGeom.SetOnWebPlateOneSidedOnly(m_ControlWebPlates.OnWebPlateOneSidedOnly);

            CreateCodeDependentDialogs();
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            // Layout setup runs on every control before any is hidden or registered.
            m_ControlGeom.SetLayout();
            m_ControlGeneralSettings.SetLayout();
            m_ControlWebPlates.SetLayout();
            m_ControlLowerFlangePlates.SetLayout();
            m_ControlUpperFlangePlates.SetLayout();
            m_ControlWebBolts.SetLayout();
            m_ControlLowerFlangeBolts.SetLayout();
            m_ControlUpperFlangeBolts.SetLayout();
            m_ControlWelds.SetLayout();

            // Only the geometry control stays visible at first; L1 is the layout that OnSetDialogs
            // selects.
            m_ControlGeneralSettings.Visible = false;
            m_ControlWebPlates.Visible = false;
            m_ControlLowerFlangePlates.Visible = false;
            m_ControlUpperFlangePlates.Visible = false;
            m_ControlWebBolts.Visible = false;
            m_ControlLowerFlangeBolts.Visible = false;
            m_ControlUpperFlangeBolts.Visible = false;
            m_ControlWelds.Visible = false;

            // This assignment replaces any options set earlier, and the preference and language
            // flags are then OR-ed in on top of it.
            Layout.ConstOptions = (long)REXLayoutConst.RX_Tree + (long)REXLayoutConst.RX_Multiline + (long)REXLayoutConst.RX_Examples;
            
            Layout.ConstOptions |= (long)REXCommandLayoutConst.RX_Preferences;

            Layout.ConstOptions |= (long)REXCommandLayoutConst.RX_Languages;

            // The factory runs before the nine layouts are added, so anything it registers comes
            // first.
            CurrentFactory.OnCreateLayout();

            // The keys L1 to L9 are referred to by string in SetDialogs, UpdateLayoutsListTexts,
            // CreateCodeDependentLayout and SetVisibleLayouts, so renaming one here means changing
            // those as well.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_CONTROL, "L1", "", Texts.Layout_Geometry, 2, this.m_ControlGeom, null, (int)eLayouts.LAYOUT_GEOMETRY));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_CONTROL, "L2", "", Texts.Layout_GeneralSettings, 2, this.m_ControlGeneralSettings, null, (int)eLayouts.LAYOUT_GENERALSETTINGS));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_CONTROL, "L3", "", Texts.Layout_WebPlates, 2, this.m_ControlWebPlates, null, (int)eLayouts.LAYOUT_WEBPLATES));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_CONTROL, "L4", "", Texts.Layout_UpperFlangePlates, 2, this.m_ControlUpperFlangePlates, null, (int)eLayouts.LAYOUT_UPPERFLANGEPLATES));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_CONTROL, "L5", "", Texts.Layout_LowerFlangePlates, 2, this.m_ControlLowerFlangePlates, null, (int)eLayouts.LAYOUT_LOWERFLANGEPLATES));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_CONTROL, "L6", "", Texts.Layout_WebBolts, 2, this.m_ControlWebBolts, null, (int)eLayouts.LAYOUT_WEBBOLTS));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_CONTROL, "L7", "", Texts.Layout_UpperPlateBolts, 2, this.m_ControlUpperFlangeBolts, null, (int)eLayouts.LAYOUT_UPPERFLANGEBOLTS));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_CONTROL, "L8", "", Texts.Layout_LowerPlateBolts, 2, this.m_ControlLowerFlangeBolts, null, (int)eLayouts.LAYOUT_LOWERFLANGEBOLTS));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_CONTROL, "L9", "", Texts.Layout_Welds, 2, this.m_ControlWelds, null, (int)eLayouts.LAYOUT_WELDS));
            CreateCodeDependentLayout();
      }

        /// <summary>
        /// Refreshes captions and control contents through SetDialogs, then shows the geometry
        /// layout, and only after that lets the factory adjust the dialogs.
        /// </summary>
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            // Set the layout texts according to the database settings
            SetDialogs();

            // Selects main layout
            Layout.SelectLayout("L1");

            CurrentFactory.OnSetDialogs();
        }

        public override void OnSetData()
        {
            base.OnSetData();

            // In an optimization run this stops right after the base call, so no control's SetData
            // and no factory OnSetData takes place.
            if (ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OPTIMIZATION)
                return;

            m_ControlGeom.SetData();
            m_ControlGeneralSettings.SetData();
            m_ControlWebPlates.SetData();
            m_ControlUpperFlangePlates.SetData();
            m_ControlLowerFlangePlates.SetData();
            m_ControlWebBolts.SetData();
            m_ControlUpperFlangeBolts.SetData();
            m_ControlLowerFlangeBolts.SetData();
            m_ControlWelds.SetData();

            CurrentFactory.OnSetData();
        }

        public override bool OnCanRun()
        {
            // Whether the run may start is left to RunQuestion, shown with the question caption
            // and text.
            return RunQuestion(Texts.MessageBox_CaptionQuestion, Texts.MessageBox_ErrorQuestion);
        }

        public override void OnRun()
        {
            base.OnRun();
            CurrentFactory.OnRun();
        }

        public override void OnShowResults()
        {
            base.OnShowResults();
        }

        public override bool OnCanClose(REXCanCloseType Type)
        {
            // A close started by the user or by the system is always allowed; any other close type
            // is left to the base class.
            if (REXCanCloseType.REX_USER_CLOSES_DIALOG == Type
              || REXCanCloseType.REX_SYSTEM_CLOSES_DIALOGS == Type)
                return true;

            return base.OnCanClose(Type);
        }

        public override void OnClose()
        {
            base.OnClose();
        }

        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);
        }

        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
        }

        /// <summary>
        /// Two names are answered directly. Any other name is looked up in the resource table, and
        /// ResourceManager.GetString returns null when the name is not found.
        /// </summary>
        public override string OnGetText(string Name)
        {
            if (Name == "REX_ModuleDescription")
                return Texts.REX_ModuleDescription;

            if (Name == "REX_VersionInfo")
                return Texts.REX_VersionInfo;

            return Texts.ResourceManager.GetString(Name);
        }
        public override bool Create()
        {
            return base.Create();
        }

        public override void Setup()
        {
            base.Setup();
        }

        //-----------------------------------------

        public override object OnCommand(ref REXCommand CommandStruct)
        {
            object Result = null;

            // The factory gets the first chance; the checks below run only if it returns null.
            Result = this.CurrentFactory.OnCommand(ref CommandStruct);

            if (null == Result)
            {
                // A MODULE_INFO command carrying the string "APIInterface" gets this extension
                // object itself as the result, and the base class never sees that command.
                if (CommandStruct.Command == REXCommandType.COMMAND_MODULE_INFO)
                    if (CommandStruct.CommandObject.GetType().Equals(typeof(string)))
                        if ((string)CommandStruct.CommandObject == "APIInterface")
                        {
                            return this;
                        }

                Result = base.OnCommand(ref CommandStruct);
            }

            return Result;
        }

        public override object Event(ref REXEvent EventStruct)
        {
            return base.Event(ref EventStruct);
        }

        /// <summary>
        /// Lazily creates the main control once and then keeps returning that same instance;
        /// GetControl goes through here as well.
        /// </summary>
        public MainControl MainControl()
        {
            if (m_ControlRef == null)
            {
                m_ControlRef = new MainControl(this);
            }

            return m_ControlRef;
        }

        /// <summary>
        /// Lazily creates the main form once; later calls return the cached form.
        /// </summary>
        public override REXExtensionForm GetForm()
        {
            if (m_FormRef == null)
            {
                m_FormRef = new MainForm(this);
            }

            return m_FormRef;
        }

        public override REXExtensionControl GetControl()
        {
            return MainControl();
        }

        public override void OnPreferencesChanged()
        {
            // The base preference handling is wrapped between DFM.BeforeParamsChange and
            // DFM.AfterParamsChange, and that order must be kept.
            DFM.BeforeParamsChange();

            base.OnPreferencesChanged();

            DFM.AfterParamsChange();
        }

        public override void OnRegionalSettingsChanged()
        {
            CurrentFactory.OnRegionalSettingsChanged();
        }

        internal Results Results
        {
            get { return m_ResultsRef; }
        }

        public override REXResults GetResults()
        {
            return m_ResultsRef;
        }

        public override REXData GetData()
        {
            return ThisData;
        }

        /// <summary>
        /// Keeps the current data in ThisDataBufor and puts a new, defaulted Data object in its
        /// place before the base load runs.
        /// </summary>
        public override bool OnDataLoad()
        {
            ThisDataBufor = ThisData;

            ThisData = new Data(this);
            ThisData.SetDefaults();

            return base.OnDataLoad();
        }

        public override void OnDataLoaded(bool Result)
        {
            base.OnDataLoaded(Result);
        }

        public override bool OnDataSave()
        {
            // Runs OnSetData before saving so the controls and the factory update first. In an
            // optimization context only base.OnSetData runs at this point.
            OnSetData();

            return base.OnDataSave();
        }

        public override void OnDataSaved(bool Result)
        {
            base.OnDataSaved(Result);
        }


        /// <summary>
        /// Every error is recorded under the name "MyError". Only LEVEL_ERROR also opens a message
        /// box and switches off the errors dialog for the current context; lower levels are only
        /// recorded.
        /// </summary>
        public void GenerateError(string s, REXErrorLevel level)
        {
            System.SystemBase.Errors.AddError("MyError", s, null, level);

            if (level == REXErrorLevel.LEVEL_ERROR)
            {
                MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), s, Texts.REX_ModuleDescription, MessageBoxButtons.OK);

                ExtensionContext.Control.ShowErrorsDialog = false;

            }
        }

        /// <summary>
        /// Renames the flange layouts to match the sub-type and symmetry. For example, a
        /// non-beam2beam splice with symmetrical true gives L4 Layout_FlangePlates and L5
        /// Layout_LeftFlangePlates; with false, L4 becomes Layout_RightFlangePlates. The L5 and L8
        /// captions do not depend on symmetry.
        /// </summary>
        public void UpdateLayoutsListTexts(bool symmetrical)
        {
            m_ControlRef.SetImageList(symmetrical);

            // Beam-to-beam splices use upper and lower captions; every other sub-type uses right
            // and left.
            if(ThisData.General.subType == Data.GeneralParams.SubType.beam2beam)
            {
                Layout.GetItem("L4").Description = symmetrical ? Texts.Layout_FlangePlates : Texts.Layout_UpperFlangePlates;
                Layout.GetItem("L5").Description = Texts.Layout_LowerFlangePlates; 
                Layout.GetItem("L7").Description = symmetrical ? Texts.Layout_FlangePlatesBolts : Texts.Layout_UpperPlateBolts;
                Layout.GetItem("L8").Description = Texts.Layout_LowerPlateBolts;
            }
            else
            {
                Layout.GetItem("L4").Description = symmetrical ? Texts.Layout_FlangePlates : Texts.Layout_RightFlangePlates;
                Layout.GetItem("L5").Description = Texts.Layout_LeftFlangePlates;
                Layout.GetItem("L7").Description = symmetrical ? Texts.Layout_FlangePlatesBolts : Texts.Layout_RightPlateBolts;
                Layout.GetItem("L8").Description = Texts.Layout_LeftPlateBolts;
            }
        }

        /// <summary>
        /// The list captions and image list are updated first, then each control refreshes through
        /// SetDialog, and the code-specific settings are applied last.
        /// </summary>
        public void SetDialogs()
        {
            UpdateLayoutsListTexts(ThisData.General.symmetrical);

            m_ControlGeom.SetDialog();
            m_ControlGeneralSettings.SetDialog();
            m_ControlWebPlates.SetDialog();
            m_ControlUpperFlangePlates.SetDialog();
            m_ControlLowerFlangePlates.SetDialog();
            m_ControlWebBolts.SetDialog();
            m_ControlUpperFlangeBolts.SetDialog();
            m_ControlLowerFlangeBolts.SetDialog();
            m_ControlWelds.SetDialog();

            SetCodeDependentDialogs();
        }

        public void CreateCodeDependentDialogs()
        {
        }

        public void CreateCodeDependentLayout()
        {
            // For CISC_BASE_PLATE only the caption is set, and the switch below is skipped.
            if (CodeNumber == JointCodeNumber.CISC_BASE_PLATE)
            {
                System.SetCaption();

                return;
            }

            switch (CodeNumber)
            {
                // Only this code selects L1 here; any other code leaves the current selection as
                // it is.
                case JointCodeNumber.ROBOT_CLAMPED3P_COLUMN_BEAM_EUROCODE:
                    Layout.SelectLayout("L1");
                    break;
            }
        }

        public void SetCodeDependentDialogs()
        {
            // Builds the title as the splice-type text followed by " - " and the code name. Only
            // the geometry and the three bolt controls receive the code number.
            if (CodeNumber != JointCodeNumber.CISC_BASE_PLATE)
            {
                if (ThisData.General.subType == Data.GeneralParams.SubType.beam2beam)
                {
                    m_FormRef.Text = Texts.ROBOT_SpliceB2B;
                }
                else
                {
                    m_FormRef.Text = Texts.ROBOT_SpliceC2C;
                }

                m_FormRef.Text += " - ";
                m_FormRef.Text += ThisData.CodeName;

                m_ControlGeom.SetCodeNumber(CodeNumber);
                m_ControlLowerFlangeBolts.SetCodeNumber(CodeNumber);
                m_ControlUpperFlangeBolts.SetCodeNumber(CodeNumber);
                m_ControlWebBolts.SetCodeNumber(CodeNumber);
            }
        }

        public void SetCodeDependentData()
        {
        }

        /// <summary>
        /// Falls back to L1 only when no layout is selected at all.
        /// </summary>
        public void SetVisibleLayouts()
        {
            if (Layout.Current == null)
            {
                Layout.SelectLayout("L1");
            }
        }

        /// <summary>
        /// Only the REX_FROM_ROBOT context produces a factory. Every other context, including
        /// unknown or unlisted values, returns null.
        /// </summary>
        public override REXConnectionBaseFactory<Data, Extension> InitFactory(REX.API.Steel.ESteelConnectionContext context)
        {
            switch (context)
            {
                case REX.API.Steel.ESteelConnectionContext.REX_FROM_ROBOT:
                    return new RobotSpliceFactory(this);
                case REX.API.Steel.ESteelConnectionContext.REX_FROM_CAD_WITH_WIRE:
                case REX.API.Steel.ESteelConnectionContext.REX_FROM_UNKOWN:
                default:
                    return null;
            }
        }

        public override Data CreateEmptyData()
        {
            return new Data(this);
        }
    }
}
