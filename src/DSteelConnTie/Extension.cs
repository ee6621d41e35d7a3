using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.DSteelConnTie.Resources.Dialogs;
using REX.DSteelConnTie.Resources.Strings;

namespace REX.DSteelConnTie
{
    /// <summary>
    /// Main class of the module
    /// Default part: do not edit
    ///               (consider to make your changes in the derived, highlevel class RobotTieFactory)
    /// </summary>
    internal sealed class Extension : ConnectionExtension<Data, Extension>
    {
        #region Local variables

        Results m_ResultsRef;                           // Results reference
        MainForm m_FormRef;                             // Main form reference
        MainControl m_ControlRef;                       // Main control reference
        public UserControlGeom m_ControlGeom;           // Geometry control reference
        UserControlPlates m_ControlPlates;              // Plates control reference
        UserControlConnectors m_ControlConnectors;      // Connectors control reference

        #endregion

        #region Construction

        /// <summary>
        /// Extension constructor
        /// Default member, do not change content
        /// </summary>
        /// <param name="App">Main application object</param>
        public Extension(REXApplication App) : base(App)			// Important to call base constructor at once !!!
        {
            m_ResultsRef = new Results(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Geometry control reference
        /// </summary>
        public UserControlGeom ControlGeom
        {
            get
            {
                return m_ControlGeom;
            }
        }

        /// <summary>
        /// Plates control reference
        /// </summary>
        public UserControlPlates ControlPlates
        {
            get
            {
                return m_ControlPlates;
            }
        }

        /// <summary>
        /// Connectors control reference
        /// </summary>
        public UserControlConnectors ControlConnectors
        {
            get
            {
                return m_ControlConnectors;
            }
        }

        #endregion

        #region Access

        // Default member, do not change content
        public override bool OnClear(out bool Implemented)
        {
            CurrentFactory.OnClear(out Implemented);

            if (Implemented)
            {
                return true;
            }

            return base.OnClear(out Implemented);
        }

        // Default member, do not change content
        public override void OnCreate()
        {
            base.OnCreate();

            CurrentFactory.OnCreate();
        }

        // Default member, do not change content
        // (consider to adapt OnCreateLayout, OnCreateData, OnCreateResults)
        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            m_ControlRef.SetImageList();

            m_ControlGeom = new UserControlGeom(this);
            m_ControlPlates = new UserControlPlates(this);
            m_ControlConnectors = new UserControlConnectors(this);

            CreateCodeDependentDialogs();
        }

        // Default member, do not change content
        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            // Initialize layout of the user controls
            m_ControlGeom.SetLayout();
            m_ControlPlates.SetLayout();
            m_ControlConnectors.SetLayout();

            m_ControlGeom.Visible = false;
            m_ControlPlates.Visible = false;
            m_ControlConnectors.Visible = false;

            // Adjust user interface flags
            Layout.ConstOptions = 14336L;
            Layout.ConstOptions |= 1L;
            Layout.ConstOptions |= 65536L;

            CurrentFactory.OnCreateLayout();

            // Input tab
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.keDialog, 
                                                "L1", "", Texts.Layout_Geometry, REX.Common.Steel.Connections.Attributes.Layout_InputData,
                                                  m_ControlGeom, null, 0));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.keDialog, 
                                                "L2", "", Texts.Layout_Plates, REX.Common.Steel.Connections.Attributes.Layout_InputData,
                                                  m_ControlPlates, null, 1));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.keDialog,
                                                "L3", "", Texts.Layout_Connectors, REX.Common.Steel.Connections.Attributes.Layout_InputData,
                                                  m_ControlConnectors, null, 2));

            CreateCodeDependentLayout();
        }

        // Default member, do not change content
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            SetDialogs();

            Layout.SelectLayout("L1");

            CurrentFactory.OnSetDialogs();
        }

        // Default member, do not change content
        public override void OnSetData()
        {
            base.OnSetData();

            if (ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.skCapacityRatioCheck)
            {
                return;
            }

            m_ControlGeom.SetData();
            m_ControlPlates.SetData();
            m_ControlConnectors.SetData();

            CurrentFactory.OnSetData();
        }

        // Default member, do not change content
        public override bool OnCanRun()
        {
            return RunQuestion(Texts.MessageBox_CaptionQuestion, Texts.MessageBox_ErrorQuestion);
        }

        // Default member, do not change content
        public override void OnRun()
        {
            base.OnRun();

            CurrentFactory.OnRun();
        }

        // Default member, do not change content
        public override void OnShowResults()
        {
            base.OnShowResults();
        }

        // Default member, do not change content
        public override bool OnCanClose(REXCanCloseType Type)
        {
            if (REXCanCloseType.keOk == Type || Type == REXCanCloseType.keCancel)
            {
                return true;
            }

            return base.OnCanClose(Type);
        }

        // Default member, do not change content
        public override void OnClose()
        {
            base.OnClose();
        }

        // Default member, do not change content
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);
        }

        // Default member, do not change content
        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
        }

        // Default member, do not change content
        // (consider adding a new strings from the string resource manager)
        public override string OnGetText(string Name)
        {
            // Texts used in REX Framework
            if (Name == "REX_ModuleDescription")
            {
                return Texts.REX_ModuleDescription;
            }

            // Initialization of version number
            if (Name == "REX_VersionInfo")
            {
                return Texts.REX_VersionInfo;
            }

            // All control texts localization
            return Texts.ResourceManager.GetString(Name);
        }

        // Default member, do not change content
        public override bool Create()
        {
            return base.Create();
        }

        // Default member, do not change content
        public override void Setup()
        {
            base.Setup();
        }

        // Default member, do not change content unless for testing reason
        public override object OnCommand(ref REXCommand CommandStruct)
        {
            object outObjectReturned = null;

            outObjectReturned = CurrentFactory.OnCommand(ref CommandStruct);

            if (outObjectReturned == null)
            {
                // REX Framework requires to return extension to support HSC scripting
                if ((CommandStruct.Command == REXCommandType.keSystem) &&
                    (CommandStruct.CommandObject.GetType().Equals(typeof(string))) &&
                    ((string) CommandStruct.CommandObject == "APIInterface"))
                {
                    return this;
                }

                return base.OnCommand(ref CommandStruct);
            }

            return outObjectReturned;
        }

        // Default member, do not change content
        public override object Event(ref REXEvent EventStruct)
        {
            return base.Event(ref EventStruct);
        }

        #endregion

        #region Controls

        /// <summary>
        /// Returns main control reference
        /// </summary>
        public MainControl MainControl()
        {
            if (m_ControlRef == null)
            {
                m_ControlRef = new MainControl(this);
            }

            return m_ControlRef;
        }

        #endregion

        #region Form and control

        // Default member, do not change content
        public override REXExtensionForm GetForm()
        {
            if (m_FormRef == null)
            {
                m_FormRef = new MainForm(this);
            }

            return m_FormRef;
        }

        // Default member, do not change content
        public override REXExtensionControl GetControl()
        {
            return MainControl();
        }

        // Default member, do not change content
        public override void OnPreferencesChanged()
        {
            DFM.BeforeParamsChange();

            base.OnPreferencesChanged();

            DFM.AfterParamsChange();
        }

        // Default member, do not change content
        public override void OnRegionalSettingsChanged()
        {
            CurrentFactory.OnRegionalSettingsChanged();
        }

        #endregion

        #region Results # Data

        /// <summary>
        /// Results object
        /// </summary>
        internal Results Results
        {
            get
            {
                return m_ResultsRef;
            }
        }

        // Default member, do not change content
        public override REXResults GetResults()
        {
            return m_ResultsRef;
        }

        // Default member, do not change content
        public override REXData GetData()
        {
            return ThisData;
        }

        // Default member, do not change content
        public override bool OnDataLoad()
        {
            ThisDataBufor = ThisData;							// Store the actual data inside the data buffer
            ThisData = new Data(this);							// New clear data
            ThisData.SetDefaults();

            return base.OnDataLoad();
        }

        // Default member, do not change content
        public override void OnDataLoaded(bool Result)
        {
            base.OnDataLoaded(Result);
        }

        // Default member, do not change content
        public override bool OnDataSave()
        {
            OnSetData();

            return base.OnDataSave();
        }

        // Default member, do not change content
        public override void OnDataSaved(bool Result)
        {
            base.OnDataSaved(Result);
        }

        #endregion

        #region User defined

        // Default member, do not change content
        /// <summary>
        /// Created a new error message
        /// </summary>
        /// <param name="s">Error text to be shown</param>
        /// <param name="level">Error level according to error type</param>
        public void GenerateError(string s, REXErrorLevel level)
        {
            System.SystemBase.Errors.AddError("MyError", s, null, level);

            if (level == REXErrorLevel.keShowErrorDialog)
            {
                MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), s, Texts.REX_ModuleDescription, MessageBoxButtons.OK);
                ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }

        // Default member, do not change content
        public void SetDialogs()
        {
            m_ControlGeom.SetDialog();
            m_ControlPlates.SetDialog();
            m_ControlConnectors.SetDialog();

            SetCodeDependentDialogs();
        }

        // Default member, do not change content
        public void CreateCodeDependentDialogs()
        {
        }

        // Default member, do not change content
        public void CreateCodeDependentLayout()
        {
            if (CodeNumber == JointCodeNumber.keGenericCode)
            {
                System.SetCaption();
            }
        }

        // Default member, do not change content
        public void SetCodeDependentDialogs()
        {
            if (CodeNumber != JointCodeNumber.keGenericCode)
            {
                m_FormRef.Text = Texts.ROBOT_Tie;
                m_FormRef.Text += " - ";
                m_FormRef.Text += ThisData.CodeName;

                m_ControlGeom.SetCodeNumber(CodeNumber);
            }
        }

        // Default member, do not change content
        public void SetCodeDependentData()
        {
            m_ControlConnectors.AdjustControls();
            m_ControlPlates.SetControlsDependingCode();
        }

        // Default member, do not change content
        public void SetVisibleLayouts()
        {
            if (Layout.Current == null)
            {
                Layout.SelectLayout("L1");
            }
        }

        /// <summary>
        /// Active Connection Factory instance path
        /// Call indirectly the OnRun function that is dedicated per connection and defined via OnCreateCalc
        /// Keep it synchronized with InitFactory
        /// </summary>
        public override REXConnectionBaseFactory<Data, Extension> InitFactory(REX.API.Steel.ESteelConnectionContext context)
        {
            switch (context)
            {
                case REX.API.Steel.ESteelConnectionContext.ECONTEXT_ROBOTSTEEL:
                    return new RobotTieFactory(this);
                default:
                    return null;
            }
        }

        #endregion

        public override Data CreateEmptyData()
        {
            return new Data(this);
        }
    }
}
