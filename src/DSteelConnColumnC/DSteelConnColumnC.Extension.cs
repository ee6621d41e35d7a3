/*
 * Hosts the column connection module in the REX framework: it owns the Data and Results objects,
 * the main form and control, the column control and, under the FEM product with the PN03200 code,
 * the plate and foot controls with their layout pages. The framework calls the overrides in its
 * own order: OnCreate builds the Robot factory, OnCreateDialogs and OnCreateLayout build controls
 * and pages, OnSetDialogs and OnSetData fill them, and OnRun hands the work to the factory. Robot
 * messages arrive through Command, reload the factory and then rebuild or refresh the controls
 * that depend on the code. The factory is created only under FEM, so each CodeDependent helper
 * first checks the product type.
 */
using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.DSteelConnColumnC.Resources.Strings;
using REX.Common.Robot.Tools;
using REX.Common.Robot.Layout;
using REX.DSteelConnColumnC.Resources.Dialogs;
using System.IO;
using System.Drawing;

namespace REX.DSteelConnColumnC
{
    // rozszerzenie aplikacji
    internal sealed class Extension : REXExtension
    {

        // pomocnicze odwolanie do danych uzytkownika i wynikow dzialania modulu
        Data m_DataRef;
        Results m_ResultsRef;

        // pomocnicze odwolania do kontrolek i okien okien
        MainForm m_FormRef;
        /// <summary>
        /// Set only by MainControl(), which creates it on first request and returns the same
        /// instance afterwards.
        /// </summary>
        MainControl m_ControlRef;

        // kontrolki uzytkownika modulu
        // bibliotek profili
        private UsrCtrlColumn m_CtrlColumn;

        //bazy zloza
        private UsrCtrlFoot   m_CtrlFoot;

        //plyty
        private UsrCtrlPlate m_CtrlPlate;

        //robot application
        private RobotColumnCFactory m_RobotFactory;

        //numerator of current joints code
        private Data.JointCodeNumber m_CodeNumber;

        //flag which determines that if the run has already been activated
        private bool m_OnRunFlag;

        /// <summary>
        /// Null unless the host product is FEM, because OnCreate is the only place that creates it.
        /// </summary>
        public      RobotColumnCFactory RobotFactory
        {
            get {return m_RobotFactory;}
        }

        public UsrCtrlColumn CtrlColumn
        {
            get { return m_CtrlColumn; }
        }

        /// <summary>
        /// Stays null until CreateCodeDependentDialogs runs while the code is PN03200; CtrlPlate
        /// follows the same rule.
        /// </summary>
        public UsrCtrlFoot CtrlFoot
        {
            get { return m_CtrlFoot; }
        }

        public UsrCtrlPlate CtrlPlate
        {
            get { return m_CtrlPlate; }
        }


        /// <summary>
        /// Data and Results are built before any lifecycle call, and GetData and GetResults return
        /// these same instances for the life of the extension.
        /// </summary>
        public Extension(REXApplication App)
                    : base(App)
        {
            m_DataRef = new Data(this);
            m_ResultsRef = new Results(this);
        }

        /// <summary>
        /// Set dialog content
        /// </summary>
        public void SetDialogs()
        {
            m_CtrlColumn.SetDialog();
            // Under FEM this also rewrites the form title and refreshes the plate and foot dialogs
            // when the code is PN03200.
            SetCodeDependentDialogs();
        }

        // Create time
        //==============================================================
        public override void OnCreate()
        {
            base.OnCreate();
            
            //create robot
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.FEM)
            {
                // Outside FEM the factory is never created, so every later use of m_RobotFactory
                // sits behind an FEM check or a Robot message.
                m_RobotFactory = new RobotColumnCFactory(this);
                m_RobotFactory.Create();
            }
        }

        // Dialogs creation time
        //=============================================================================
        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
            
            // m_ControlRef is assigned only by MainControl(), so that call must already have
            // happened for this line to find a control.
            m_ControlRef.SetImageList();

            m_CtrlColumn = new UsrCtrlColumn(this);

            // Creates the plate and foot controls only for the PN03200 code; for any other code
            // they remain null.
            CreateCodeDependentDialogs();
        }

        // Layout creation time

        public override void OnCreateLayout()
            {
            base.OnCreateLayout();

                m_CtrlColumn.SetLayout();

            base.OnCreateDialogs();

            //hide print
            UI.HideCommand("ToolStripSeparatorBPrint");
            UI.HideCommand("ToolStripMenuItemPrint");

            //Layout settings
            Layout.ConstOptions = 14336;
            // The four values OR together to 96257 (14336 | 1 | 16384 | 65536).
            Layout.ConstOptions |= 1;
            Layout.ConstOptions |= 16384;
            Layout.ConstOptions |= 65536;

            // Page L1 with the column control exists for every code; pages L2 and L3 are added and
            // removed later by CreateCodeDependentLayout.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.MainForm, "L1", "", Texts.Layout_Column, 2, m_CtrlColumn, null, 0));

            CreateCodeDependentLayout();
        }

        // Dialogs installing time
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();


            SetDialogs();



            // wybranie okna z danymi
            Layout.SelectLayout("L1");


            if (ThisApplication.Context2.Product.Type == REXInterfaceType.FEM)
            {
                // Under FEM the form is positioned from the Robot window through LocateComponent.
                LocateComponent();
            }
        }

        // Data installining time
        public override void OnSetData()
        {
            base.OnSetData();

            m_CtrlColumn.SetData();
            SetCodeDependentData();

            // The factory checks the data only after the column and code-dependent controls have
            // been filled.
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.FEM) { m_RobotFactory.CheckData(); }
        }

        // Operation permission check time (called after Apply click)
        public override bool OnCanRun()
        {
                    // Run proceeds only when RunQuestion returns true.
                    return RunQuestion(Texts.MessageBox_CaptionQuestion,
                                       Texts.MessageBox_ErrorQuestion);
        }

        // Run time
        public override void OnRun()
        {
            base.OnRun();

            if (ThisApplication.Context2.Product.Type == REXInterfaceType.FEM && m_RobotFactory != null)
            {
                // The flag is raised around Run so that a RASS:Refresh message arriving meanwhile
                // does not reload the joint under the running factory.
                m_OnRunFlag = true;
                m_RobotFactory.Run();
                m_OnRunFlag = false;
            }
        }

        // Results showing time
        public override void OnShowResults()
        {
            base.OnShowResults();
        }

        // Operation commit time (called after checks check if  closing has been accepted)
        public override bool OnCanClose(REXCanCloseType Type)
        {
            // Normal and Cancel closes are accepted at once; any other close type is left to the
            // base class.
            switch (Type)
            {
                case REXCanCloseType.Normal:
                    {
                        return true;
                    }

                case REXCanCloseType.Cancel:
                    {
                        return true;
                    }
            }
            return base.OnCanClose(Type);
        }

        // Operation cancelation time (called after confirmation, before closing)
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

        // Interface texts
        public override string OnGetText(string Name)
        {
            switch (Name)
            {
                case "REX_ModuleDescription": return Texts.REX_ModuleDescription;
                case "REX_VersionInfo":       return Texts.REX_VersionInfo;
                // Any other name is looked up in the string resources by the same key.
                default:                      return Texts.ResourceManager.GetString(Name);
            }
        }

        // Construction time - called during environment creation before the "OnCreate" method
        public override bool Create()
        {
            return base.Create();
        }

        // Configuration time - called during environment creation after the "OnCreate" method
        public override void Setup()
        {
            base.Setup();
        }

        // Command handling
        public override object Command(ref REXCommand CommandStruct)
        {
            // Command recognition
            if ((CommandStruct.Command == REXCommandType.Function) && (CommandStruct.CommandObject.GetType().Equals(typeof(string))) && (((string)CommandStruct.CommandObject) == "UserInterface"))
            {
                // Answers the framework's UserInterface query: true shows the interface, false
                // hides it, and null is returned for products other than ASD and FEM.
                switch (ThisApplication.Context2.Product.Type)
                {
                    case REXInterfaceType.ASD:
                        {
                            // Under ASD the user interface is shown only for a create or modify
                            // run context.
                            if (ExtensionContext.Control.RunContext == "ASDCreate" ||
                                ExtensionContext.Control.RunContext == "ASDModify")
                                return true;
                            else
                                return false;
                        }
                        
                    case REXInterfaceType.FEM:
                        {
                            // Under FEM the interface is shown only when the run context is empty.
                            if (ExtensionContext.Control.RunContext == "")
                                return true;

                            return false;
                        }
                }
                return null;
            }


            //robot section
            //command that comes from robot
            if ((CommandStruct.Command == REXCommandType.Message))
            {
                //while running do not reload the joint
                if (m_OnRunFlag == false && (((string)CommandStruct.CommandObject) == "RASS:Refresh"))
                {
                    // A refresh is a full rebuild: reload the joint, create any controls the
                    // current code needs, refill the dialogs, rebuild the pages and reposition the
                    // form.
                    m_RobotFactory.Reload();
                    CreateCodeDependentDialogs();
                    SetDialogs();
                    CreateCodeDependentLayout();
                    LocateComponent();
                }


                else if (((string)CommandStruct.CommandObject) == "RASS:UpdateParams")
                {
                    // Lighter than a refresh: only the dialog contents are refilled, while
                    // controls, pages and position stay as they are.
                    m_RobotFactory.Reload();
                    SetDialogs();
                }

                else if (((string)CommandStruct.CommandObject) == "RASS:CodeChanged")
                {
                    m_RobotFactory.Reload();

                    // Only PN03200 and CM66 rebuild the interface. For CM66 no plate or foot
                    // controls are created, so the layout step removes L2 and L3 and selects L1.
                    // Any other code returns false immediately, so base.Command is not reached.
                    switch (m_RobotFactory.CodeNumber)
                    {
                        case Data.JointCodeNumber.PN03200:
                        case Data.JointCodeNumber.CM66:
                            //recreate dialog and layout
                            CreateCodeDependentDialogs();
                            SetCodeDependentDialogs();
                            SetCodeDependentData();

                            CreateCodeDependentLayout();

                            break;

                        default:
                            return false;
                    }
                }

                else if (((string)CommandStruct.CommandObject) == "RASS:MaterialsChanged")
                {
                    // Both material lists are replaced in place in Data.Global, then the dialogs
                    // are refilled so their choices match.
                    RobotDataManagers.LoadSteelMaterials(ref m_DataRef.Global.availableMaterials, m_RobotFactory.m_RobotApp);
                    RobotDataManagers.LoadConcreteMaterials(ref m_DataRef.Global.availableConcrets, m_RobotFactory.m_RobotApp);

                    SetDialogs();
                }

                else if (((string)CommandStruct.CommandObject) == "RASS:UnitsChanged")
                {
                    // A units change reuses the preference-change path, including the DFM calls
                    // around it.
                    OnPreferencesChanged();

                }

                else if (((string)CommandStruct.CommandObject) == "RASS:UpdateJointsNoName")
                {
                    m_CtrlColumn.m_UsrCtrlRobotJointNoName.UpdateJointsNoName();

                }
            }

            // Default handling
            return base.Command(ref CommandStruct);
        }

        // Event handling
        public override object Event(ref REXEvent EventStruct)
        {
            return base.Event(ref EventStruct);
        }

        // Support method: main control creation
        public MainControl MainControl()
        {
            if (m_ControlRef == null)
                m_ControlRef = new MainControl(this);
            return m_ControlRef;
        }

        // Support method: form creation
        public override REXExtensionForm GetForm()
        {
            if (m_FormRef == null)
                m_FormRef = new MainForm(this);
            return m_FormRef;
        }


        // Support method: control creation
        public override REXExtensionControl GetControl()
        {
            return MainControl();
        }


        // Support method: preferences change
        public override void OnPreferencesChanged()
        {
            DFM.BeforeParamsChange();
            base.OnPreferencesChanged();
            DFM.AfterParamsChange();
        }

        // Support property: data access
        public new Data Data
        {
            // The cast holds because GetData returns m_DataRef, created as a Data in the
            // constructor.
            get { return (Data)GetData(); }
        }

        // Support property: report access
        public new Results Results
        {
            get { return (Results)GetResults(); }
        }

        // Support method: results access
        public override REXResults GetResults()
        {
            return m_ResultsRef;
        }

        // Support method: data access
        public override REXData GetData()
        {
            return m_DataRef;
        }

        //error handling
        public void GenerateError(string s, REXErrorLevel level)
        {
            // Every call adds the message to the framework error list; only the Error level also
            // shows a modal message box and sets ShowErrorsDialog to false.
            System.SystemBase.Errors.AddError("MyError", s, null, level);

            if (level == REXErrorLevel.Error)
            {
                MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), s, Texts.REX_ModuleDescription, MessageBoxButtons.OK);

                ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }




        // === ROBOT DIALOGS CREATION / SETTING ===

        // Support method: common layout creation
        private void CreateCodeDependentLayout()
        {
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.FEM)
            {
                // The current page name is saved before L2 and L3 are removed so it can be
                // selected again afterwards; for example, a user on L3 under PN03200 stays on L3
                // after a refresh.
                REXLayoutItem LastSelected = Layout.Current;
                string LastSelectedLayoutName = "";

                if (LastSelected != null)
                {
                    LastSelectedLayoutName = LastSelected.Name;
                }

                // Removing only existing pages lets this method run again on Refresh and
                // CodeChanged without adding L2 or L3 twice.
                if (Layout.GetItem("L2") != null)
                {
                    Layout.RemoveLayout("L2");
                }
                if (Layout.GetItem("L3") != null)
                {
                    Layout.RemoveLayout("L3");
                }

                switch (m_RobotFactory.CodeNumber)
                {
                    case Data.JointCodeNumber.PN03200:
                        {
                            if (m_CtrlPlate != null)
                            {
                                m_CtrlPlate.SetLayout();
                                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.MainForm, "L2", "", Texts.Layout_EndPlate, 2, m_CtrlPlate, null, 1));
                            }

                            if (m_CtrlFoot != null)
                            {
                                m_CtrlFoot.SetLayout();
                                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.MainForm, "L3", "", Texts.Layout_Foot, 2, m_CtrlFoot, null, 2));
                            }
                            // Setup is called after both pages are added so the new page set takes
                            // effect.
                            Layout.Setup();  //instal layout

                            //set layout to be the selected one
                            if (LastSelectedLayoutName.Length > 0)
                            {
                                Layout.SelectLayout(LastSelectedLayoutName);
                            }
                            break;
                        }

                    default:

                        //set layout to be the column one
                        Layout.SelectLayout("L1");

                        break;
                }
            }
        }

        // Support method: common dialogs creation (called only once!)
        private void CreateCodeDependentDialogs()
        {
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.FEM)
            {
                switch (m_RobotFactory.CodeNumber)
                {
                    case Data.JointCodeNumber.PN03200:
                        {
                            //plate
                            if (m_CtrlPlate == null)
                            {
                                m_CtrlPlate = new UsrCtrlPlate(this);
                            }

                            //foot
                            if (m_CtrlFoot == null)
                            {
                                m_CtrlFoot = new UsrCtrlFoot(this);
                            }

                            break;
                        }
                }
            }
        }

        // Support method: common dialogs setting
        private void SetCodeDependentDialogs()
        {
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.FEM)
            {
                //window title
                m_FormRef.Text = Texts.ROBOT_ColumnC;
                m_FormRef.Text += " - ";
                m_FormRef.Text += m_RobotFactory.CodeName;


                //column
                if (m_CtrlColumn != null)
                {
                    m_CtrlColumn.SetDialog();
                }


                switch (m_RobotFactory.CodeNumber)
                {
                    case Data.JointCodeNumber.PN03200:
                        {
                            //plate
                            if (m_CtrlPlate != null)
                            {
                                m_CtrlPlate.SetDialog();
                            }

                            //foot
                            if (m_CtrlFoot != null)
                            {
                                m_CtrlFoot.SetDialog();
                            }

                            break;
                        }
                }
            }
        }

        // Support method: common dialogs setting
        private void SetCodeDependentData()
        {
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.FEM)
            {
                //column
                if (m_CtrlColumn != null)
                {
                    m_CtrlColumn.SetData();
                }

                switch (m_RobotFactory.CodeNumber)
                {
                    case Data.JointCodeNumber.PN03200:
                        {
                            //plate
                            if (m_CtrlPlate != null)
                            {
                                m_CtrlPlate.SetData();
                            }

                            //foot
                            if (m_CtrlFoot != null)
                            {
                                m_CtrlFoot.SetData();
                            }

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// DialogLocation writes the computed position into Data.Global.Location by reference, and
        /// the form is then moved to that point.
        /// </summary>
        public void LocateComponent()
        {
            //place the dialog in the robot app
            RobotLayout.DialogLocation(m_RobotFactory.m_RobotApp, ref m_DataRef.Global.Location, false);

            m_FormRef.Location = new Point(m_DataRef.Global.Location.X, m_DataRef.Global.Location.Y);
        }
    }
}
