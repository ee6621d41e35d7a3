/*
 * Connects the tube truss joint module to the REX framework and, when hosted in Robot, to a
 * RobotTubeTrussFactory that reads and writes the joint. The framework drives a fixed sequence:
 * OnCreate builds the factory, OnCreateDialogs builds the geometry, diagonals and brackets pages,
 * OnCreateLayout registers them as named layouts, OnSetDialogs pushes Data into the pages, and
 * OnSetData pulls it back before OnRun hands control to the factory. Data and Results are created
 * once in the constructor and shared with the pages through the Data property. Robot notifications
 * arrive as RASS commands in Command, which reloads the factory and refreshes the pages. Outside
 * Robot the factory stays null, so the lifecycle methods reach it only behind a host-type or null
 * check.
 */
using REX.Common;
using Autodesk.REX.Framework;
using REX.Common.Robot.Layout;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using REX.DSteelConnTubeTruss.Resources.Dialogs;
using REX.DSteelConnTubeTruss.Resources.Strings;
using System.Data;
using System.IO;
using System.Drawing;
using REX.Common.Robot.Tools;
using RobotOM;

namespace REX.DSteelConnTubeTruss
{
    /// <summary>
    /// Main part of module
    /// </summary>
    internal sealed class Extension : REXExtension
    {
        /// <summary>
        /// The public field and the CtrlGeometry property expose the same page, and both are null
        /// until OnCreateDialogs runs.
        /// </summary>
        public UsrCtrlGeometry m_CtrlGeometry = null;
        
        private Data m_DataRef;
        private Results m_ResultsRef;
        private MainForm m_FormRef = null;
        private MainControl m_ControlRef = null;
        private UsrCtrlDiagonals m_CtrlDiagonals = null;
        private UsrCtrlBrackets m_CtrlBrackets = null;

        private RobotTubeTrussFactory m_RobotFactory;
        /// <summary>
        /// True only while m_RobotFactory.Run executes. Command ignores RASS:Refresh while it is
        /// set, so a refresh arriving during the run does not reload the factory.
        /// </summary>
        private bool m_OnRunFlag = false;

        public Extension(REXApplication App)
          : base(App)
        {
            m_DataRef = new Data(this);
            m_ResultsRef = new Results(this);
        }

        public RobotTubeTrussFactory RobotFactory
        {
            get
            {
                return m_RobotFactory;
            }
        }

        public UsrCtrlGeometry CtrlGeometry
        {
            get {
                return m_CtrlGeometry;
            }
        }

        public UsrCtrlDiagonals CtrlDiagonals
        {
            get {
                return m_CtrlDiagonals;
            }
        }

        public UsrCtrlBrackets CtrlBrackets
        {
            get {
                return m_CtrlBrackets;
            }
        }
        /// <summary>
        /// Needs OnCreateDialogs to have built the three pages and, for the profile arguments, a
        /// Robot factory; outside Robot RobotFactory is null and the profile-based pages are skipped.
        /// </summary>
        public void SetDialogs()
        {
            if (RobotFactory != null)
            {
                m_CtrlGeometry.SetDialog(RobotFactory.JointInfo, RobotFactory.ChordProfile, RobotFactory.PostProfile);

                m_CtrlDiagonals.SetDialog(RobotFactory.JointInfo, RobotFactory.DiagLeftLowerProfile, RobotFactory.DiagLeftProfile, RobotFactory.DiagRightProfile);
            }


            // The brackets page needs no profiles, so it is set even without a factory. The window
            // title is refreshed last.
            m_CtrlBrackets.SetDialog();

            SetCodeDependentDialogs();
        }
        public override void OnCreate()
        {
            base.OnCreate();
            // The factory exists only in the Robot host. Other hosts leave RobotFactory null,
            // which SetDialogs and OnRun check for.
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
            {
                m_RobotFactory = new RobotTubeTrussFactory(this);
                m_RobotFactory.Create();
            }
        }

        /// <summary>
        /// Metoda je volana pri vytvareni jednotlivych dialogu v ramci extension
        /// </summary>
        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            // m_ControlRef is assigned only by MainControl, so GetControl must have been called
            // before this point or this line dereferences null.
            m_ControlRef.SetImageList();

            // All three pages must exist before OnCreateLayout and SetDialogs run, because those
            // methods call into them without null checks.
            m_CtrlGeometry = new UsrCtrlGeometry(this);

            m_CtrlBrackets = new UsrCtrlBrackets(this);

            m_CtrlDiagonals = new UsrCtrlDiagonals(this);
        }

        /// <summary>
        /// Metoda je volana pri vytvareni layoutu dialogu v ramci extension
        /// </summary>
        public override void OnCreateLayout()
        {
            base.OnCreateLayout();


            m_CtrlGeometry.SetLayout();

            m_CtrlDiagonals.SetLayout();

            m_CtrlBrackets.SetLayout();

            m_CtrlDiagonals.Visible = false;
            m_CtrlBrackets.Visible = false;

            base.OnCreateDialogs();
            UI.HideCommand("ToolStripSeparatorBPrint");
            UI.HideCommand("ToolStripMenuItemPrint");

            // Nastaveni layoutu
            Layout.ConstOptions = 14336;
            // Each bit is OR-ed onto the starting mask, giving 14336 | 1 | 16384 | 65536 = 96257.
            // The meaning of each bit belongs to the layout framework.
            Layout.ConstOptions |= 1L;
            Layout.ConstOptions |= 16384;
            Layout.ConstOptions |= 65536;

            // The names Geometry, Diagonals and Brackets are the keys used later by Layout.GetItem
            // and by the Diagonals check in Command.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LLForm, "Geometry", "", REX.DSteelConnTubeTruss.Resources.Strings.Texts.Layout_Geometry, 2L, m_CtrlGeometry, null, 0));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LLForm, "Diagonals", "", REX.DSteelConnTubeTruss.Resources.Strings.Texts.Layout_Diagonals, 2L, m_CtrlDiagonals, null, 1));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LLForm, "Brackets", "", REX.DSteelConnTubeTruss.Resources.Strings.Texts.Layout_Brackets, 2L, m_CtrlBrackets, null, 2));

            // The diagonals page is hidden for tube_T. Because tube_T is the zero value of
            // TubeType, an unset tube type also hides it.
            if (Data.global.tubeType == Data.TubeType.tube_T)
            {
                // Skryt kartu diagonal
                Layout.GetItem("Diagonals").Visible = false;
                Layout.Update();
            }
            // shapeType is compared with the kTRC constant and with the raw value 93, and either
            // match counts.
            bool isFlangeI = Data.flange.section.shapeType == EShapeType.kTRC || Data.flange.section.shapeType == 93;
            bool tubeIsL_I_V = (Data.global.tubeType == Data.TubeType.tube_T || Data.global.tubeType == Data.TubeType.tube_Y || Data.global.tubeType == Data.TubeType.tube_X);
            // Brackets are hidden only when both conditions hold. For example, tube_Y with a kTRC
            // flange hides them, while tube_K with the same flange keeps them.
            if (isFlangeI && tubeIsL_I_V)
            {
                Layout.GetItem("Brackets").Visible = false;
                Layout.Update();
            }
        }

        /// <summary>
        /// Metoda je volana v okamziku, kdy dochazi k prenosu dat z extension do uzivatelskeho prostredi
        /// </summary>
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            SetDialogs();
            
            // The first layout is selected by the name L1. Positioning the form needs the Robot
            // application, so it runs only in Robot.
            Layout.SelectLayout("L1");
            
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
            {
                LocateComponent();
            }
        }


        /// <summary>
        /// Metoda je volana pri vypoctu extension. V ramci teto metody jsou pomoci DFM zpracovana data z uzivatelskeho prostredi 
        /// do vnitrni datove struktury extension
        /// </summary>
        public override void OnSetData()
        {
            base.OnSetData();

            // Each page copies its controls back into Data, and the factory then checks the
            // completed data, so CheckData must come after all three SetData calls.
            m_CtrlGeometry.SetData();

            m_CtrlDiagonals.SetData();

            m_CtrlBrackets.SetData();



            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
            {
                m_RobotFactory.CheckData();
            }
        }


        /// <summary>
        /// Metoda je volana bezprostredne pred zahajenim vypoctu extension.
        /// </summary>
        /// <returns>true, pokud je mozne spustit vypocet</returns>
        public override bool OnCanRun()
        {
            // The result of RunQuestion, called with the module's caption and question text,
            // decides whether the framework goes on to OnRun.
            return RunQuestion(Resources.Strings.Texts.MessageBox_CaptionQuestion, Resources.Strings.Texts.MessageBox_ErrorQuestion);
        }


        /// <summary>
        /// Tato metoda je prikazem do extension k zahajeni vypoctu. Metoda je volana po volani 
        /// metody OnCanRun.
        /// </summary>
        public override void OnRun()
        {
            base.OnRun();
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Robot &&
              m_RobotFactory != null)
            {
                m_OnRunFlag = true;
                
                m_RobotFactory.Run();
                m_OnRunFlag = false;
            }
        }

        /// <summary>
        /// Metoda je volana, aby extension zobrazil svoje vysledky.
        /// </summary>
        public override void OnShowResults()
        {
            base.OnShowResults();
        }

        public override bool OnCanClose(REXCanCloseType Type)
        {
            // Closing the extension or the whole application is always allowed without asking the
            // base class. Other close types defer to it.
            if (REXCanCloseType.CloseApplication == Type || Type == REXCanCloseType.CloseExtension)
            {
                // Extension se zavira
                return true;
            }

            return base.OnCanClose(Type);
        }

        public override void OnClose()
        {
            base.OnClose();
        }

        /// <summary>
        /// Metoda je volana pri zmene aktivniho layoutu v extension.
        /// </summary>
        /// <param name="LItem">Informace o layoutu, ktery zustava aktivni</param>
        /// <param name="Activate">
        /// True: pokud dojde k zobrazeni layoutu
        /// False: pokud se layout uz nezobrazuje
        /// </param>
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);
        }

        /// <summary>
        /// Metoda je protistranou k volani SelectError. Tato metoda je volana pokud v okne REX Messages je 
        /// vybrana nejaka chyba, ktera je komponentou teto aplikace podporovana.
        /// </summary>
        /// <param name="e">Informace o chybe, ktera je rozkliknuta</param>
        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
        }

        public override string OnGetText(string Name)
        {
            if (Name == "REX_ModuleDescription")
            {
                return Texts.REX_ModuleDescription;
            }
            else if (Name == "REX_VersionInfo")
            {
                return Texts.REX_VersionInfo;
            }
            // Any other name is looked up in the string resources, and ResourceManager.GetString
            // returns null when the name has no entry.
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

        public override object Command(ref REXCommand CommandStruct)
        {
            // A LoadUserData request for UserInterface is answered here and never reaches
            // base.Command. Under ST the answer is true only for the ASDCreate and ASDModify run
            // contexts, under Robot only when the run context is empty, and other hosts get null.
            if (CommandStruct.Command == REXCommandType.LoadUserData && (CommandStruct.CommandObject.GetType().Equals(typeof(string)) && ((string)CommandStruct.CommandObject) == "UserInterface"))
            {
                if (ThisApplication.Context2.Product.Type == REXInterfaceType.ST)
                {
                    if (ExtensionContext.Control.RunContext == "ASDCreate" || ExtensionContext.Control.RunContext == "ASDModify")
                    {
                        return true;
                    }
                    return false;
                }
                else if (ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
                {
                    if (ExtensionContext.Control.RunContext == "")
                    {
                        return true;
                    }
                    return false;
                }
                else return null;
            }
            else if (CommandStruct.Command == REXCommandType.RunCommand)
            {
                // Refresh is skipped while OnRun is in progress. The other RASS commands below are
                // handled regardless of m_OnRunFlag.
                if (!m_OnRunFlag && (string)CommandStruct.CommandObject == "RASS:Refresh")
                {
                    // Re-load all robot data
                    m_RobotFactory.Reload();

                    // After a reload the joint may be a T type while the hidden Diagonals page is
                    // still current, so the view switches back to L1 before the pages are
                    // refreshed.
                    if ((Layout.Current != null) && (Data.global.tubeType == Data.TubeType.tube_T) && Layout.Current.Name == "Diagonals")
                    {
                        Layout.SelectLayout("L1");
                        Layout.Update();
                    }
                    // The pages are refilled from the reloaded factory, then the form is moved to
                    // the position stored in Robot.
                    SetDialogs();

                    LocateComponent();
                }
                else if ((string)CommandStruct.CommandObject == "RASS:UpdateParams")
                {
                    // Re-load specific input parameters
                    m_RobotFactory.Reload();

                    SetDialogs();
                    
                }
                else if ((string)CommandStruct.CommandObject == "RASS:CodeChanged")
                {
                    m_RobotFactory.Reload();

                    // The title shows the code name, so it is refreshed from the reloaded factory.
                    // SetDialogs then refreshes it once more along with the pages.
                    SetCodeDependentDialogs();
                    SetDialogs();
                    
                }
                else if ((string)CommandStruct.CommandObject == "RASS:MaterialsChanged")
                {
                    // Refresh steel materials list
                    RobotDataManagers.LoadSteelMaterials(ref m_DataRef.global.availableMaterials, m_RobotFactory.m_RobotApp);

                    SetDialogs();
                }
                else if ((string)CommandStruct.CommandObject == "RASS:UnitsChanged")
                {
                    // A units change is handled like a preferences change, wrapped in
                    // DFM.BeforeParamsChange and DFM.AfterParamsChange.
                    OnPreferencesChanged();
                }
                else if ((string)CommandStruct.CommandObject == "RASS:UpdateJointsNoName")
                {
                    // Update joints dropdown list received from Robot
                    m_CtrlGeometry.m_UsrCtrlRobotJointNoName.UpdateJointsNoName();
                }
            }

            // Every RunCommand, whether handled above or not, and every other command also go to
            // the base class.
            return base.Command(ref CommandStruct);
        }

        public override object Event(ref REXEvent EventStruct)
        {
            return base.Event(ref EventStruct);
        }

        public MainControl MainControl()
        {
            // Created once and reused, so GetControl and OnCreateDialogs work on the same
            // instance.
            if (m_ControlRef == null)
            {
                m_ControlRef = new MainControl(this);
            }
            return m_ControlRef;
        }

        public override REXExtensionForm GetForm()
        {
            if (m_FormRef == null)
            {
                // The form is created only on first request. SetCodeDependentDialogs and
                // LocateComponent write to m_FormRef and need it to exist.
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
            DFM.BeforeParamsChange();

            base.OnPreferencesChanged();

            DFM.AfterParamsChange();
        }

        public Data Data
        {
            get
            {
                return m_DataRef;
            }
        }
        public Results Results
        {
            get
            {
                return m_ResultsRef;
            }
        }

        public override REXResults GetResults()
        {
            return m_ResultsRef;
        }

        public override REXData GetData()
        {
            return m_DataRef;
        }

        // WARNING!!!
        // Vola se metoda cs REXSystemBase SystemBase { get; set; } 
        // pokud se vola metoda GenerateError! pred metodou Setup, tak dostanu NPE!!!
        public void GenerateError(string s, REXErrorLevel level)
        {
            // Every message is recorded in the framework error list under the key MyError,
            // whatever its level.
            System.SystemBase.Errors.AddError("MyError", s, null, level);

            // An Error-level message is also shown at once in a modal box owned by the extension
            // window, and the separate errors dialog is switched off for the context.
            if (level == REXErrorLevel.Error)
            {
                MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), s, Resources.Strings.Texts.REX_ModuleDescription, MessageBoxButtons.OK);
                ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }

        private void SetCodeDependentDialogs()
        {
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
            {
                // The title is built as the ROBOT_Tube text, then " - ", then the factory's
                // CodeName.
                m_FormRef.Text = Resources.Strings.Texts.ROBOT_Tube;
                m_FormRef.Text += " - ";
                m_FormRef.Text += m_RobotFactory.CodeName;
            }
        }

        public void LocateComponent()
        {
            // Read DialogPosition
            RobotApplication app = m_RobotFactory.m_RobotApp;
            // The stored position is read from Robot into global.Location by reference, then
            // copied to the form, so this needs both a factory and an existing form.
            RobotLayout.DialogLocation(app, ref m_DataRef.global.Location, false);
            m_FormRef.Location = new Point(m_DataRef.global.Location.X, m_DataRef.global.Location.Y);
        }

    }
}
