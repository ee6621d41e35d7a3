/*
 * Runs the GussBracing connection module inside the REX framework, tying together its Data and
 * Results objects, six page controls and, under the Robot product, a RobotGussBracingFactory. The
 * framework calls the overrides in a set order: the constructor builds Data and Results, OnCreate
 * builds the factory, OnCreateDialogs builds the page controls and their bitmap id tables,
 * OnCreateLayout registers the pages as L1 to L6, and OnSetDialogs and OnSetData push state into
 * them. Command handles host strings such as RASS:Refresh by reloading the factory and refreshing
 * the pages. m_OnRunFlag stops a refresh from being handled while the factory runs. The form and
 * the main control are created on first request and then shared by later calls.
 */
using System;

using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using REX.Common;
using REX.Common.Robot;
using REX.Common.Robot.Tools;
using REX.Common.Robot.Layout;

using REX.DSteelConnGussBracing.Resources.Strings;
using REX.DSteelConnGussBracing.Resources.Dialogs;

using REX.DSteelConnGuss;
using System.IO;
using REX.DSteelConnGussComponents;


namespace REX.DSteelConnGussBracing
{
    internal sealed partial class Extension : REXExtension
    {
        /// <summary>
        /// Geometry page control. It is public, and Command reaches its m_UsrCtrlRobotJointNoName
        /// member to regenerate joint default names. Like the other page controls it stays null
        /// until OnCreateDialogs has run, so none of the page methods may be called before that.
        /// </summary>
        public UsrCtrlGeom m_CtrlGeom;

        // Data
        Data m_DataRef;
        // Results
        Results m_ResultsRef;
        // Form
        MainForm m_FormRef;
        /// <summary>
        /// Only MainControl() assigns this, creating it on the first call. OnCreateDialogs calls
        /// SetImageList on it, so GetControl or MainControl must have run before dialogs are
        /// created.
        /// </summary>
        MainControl m_ControlRef;

        // Bars 13
        UsrCtrlBars m_CtrlBars13;
        //Bars 24
        UsrCtrlBars m_CtrlBars24;

        // Connectors 13
        UsrCtrlChordConnectors m_CtrlConnectors13;
        //Connectors 24
        UsrCtrlChordConnectors m_CtrlConnectors24;

        // Plate
        UsrCtrlPlate m_CtrlPlate;
        // Robot GussBracing factory
        RobotGussBracingFactory m_RobotFactory;

        // Runing GussBracing flag
        bool m_OnRunFlag;

        #region Public members

        /// <summary>
        /// Initializes a new instance of the <see cref="Extension"/> class.
        /// </summary>
        /// <param name="App"></param>
        public Extension(REXApplication App) : base(App)
        {
            // Data and Results are built at construction with this extension as their owner. Data,
            // Results, GetData and GetResults therefore return non-null objects from the start,
            // unlike the page controls, which exist only after OnCreateDialogs.
            m_DataRef = new Data(this);
            // Only this one Results instance exists; GetResults and the Results property both
            // return it rather than building a new one.
            m_ResultsRef = new Results(this);
        }

        #region Factories

        /// <summary>
        /// Robot GussBracing factory
        /// </summary>
        public RobotGussBracingFactory RobotFactory
        {
            // Null unless OnCreate ran under the Robot product type. OnSetData and
            // SetCodeDependentDialogs reach it only behind that same product test, and OnRun also
            // tests it for null.
            get { return m_RobotFactory; }
        }
        #endregion

        /// <summary>
        /// Returns control for 13 connectors
        /// </summary>
        public UsrCtrlChordConnectors CtrlConnectors13
        {
            // Null before OnCreateDialogs creates the control. After that it returns the same
            // instance until OnCreateDialogs runs again.
            get { return m_CtrlConnectors13; }
        }

        /// <summary>
        /// Returns control for 24 connectors
        /// </summary>
        public UsrCtrlChordConnectors CtrlConnectors24
        {
            // Same lifetime as CtrlConnectors13: null until OnCreateDialogs, then the control
            // built there.
            get { return m_CtrlConnectors24; }
        }
        /// <summary>
        /// Returns control for 13 bars
        /// </summary>
        public UsrCtrlBars CtrlBars13
        {
            // Returns the Bars 13 page, which OnCreateDialogs builds with DiagSections.diag13 and
            // the Bar13 and BarConn13 bitmap tables.
            get { return m_CtrlBars13; }
        }

        /// <summary>
        /// Returns control for 24 bars
        /// </summary>
        public UsrCtrlBars CtrlBars24
        {
            // Returns the Bars 24 page, which is built with DiagSections.diag24 and the BarConn24
            // and Bar24 tables.
            get { return m_CtrlBars24; }
        }

        /// <summary>
        /// Sets dialogs
        /// </summary>
        public void SetDialogs()
        {
            // Refreshes every page from the current data, starting with geometry. All six controls
            // must already exist, so this is valid only after OnCreateDialogs. Command calls it
            // after each factory Reload and after a materials change.
            m_CtrlGeom.SetDialog();
            // The bar pages come before the connector pages, the same order that OnCreateLayout
            // and OnSetData use.
            m_CtrlBars13.SetDialog();
            m_CtrlBars24.SetDialog();

            // The connector pages are refreshed after both bar pages.
            m_CtrlConnectors13.SetDialog();
            m_CtrlConnectors24.SetDialog();

            // The plate page is refreshed last, just before the code-dependent title. That title
            // step reads m_FormRef, so under Robot GetForm must already have created the form.
            m_CtrlPlate.SetDialog();

            // code dependent dialogs
            SetCodeDependentDialogs();
        }

        /// <summary>
        /// Called on extension create
        /// </summary>
        public override void OnCreate()
        {
            // The base step runs before anything else. The factory branch below depends only on
            // the host product type.
            base.OnCreate();

            // create robot factory
            if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.RFP_PUBLIC_INTERFACE_ROBOT_APP)
            {
                // The factory is created only when the host product is the Robot application
                // interface. Create then builds its element collections before any dialog or data
                // step uses the factory.
                m_RobotFactory = new RobotGussBracingFactory(this);
                // create collections (and objects) of elements
                m_RobotFactory.Create();
            }
        }

        /// <summary>
        /// Called when dialogs need to be created
        /// </summary>
        public override void OnCreateDialogs()
        {
            // The base dialog setup runs first, and then the main control gets its image list
            // before any page control is created.
            base.OnCreateDialogs();
            // m_ControlRef is set only by MainControl(), so this line needs that method or
            // GetControl to have run earlier.
            m_ControlRef.SetImageList();
            // One flag serves every CheckBitmap call below. While it is false, each call returns
            // at once. Set to true, each call looks up every listed id in the resources and throws
            // at the first missing one, so a single change turns on checking for all tables.
            bool checkBitmap = false;

            // Geometry
            m_CtrlGeom = new UsrCtrlGeom(this);
            // Nine geometry diagram ids. bar_fixl1 and bar_fixl3 each appear twice, so there are
            // nine slots but only seven distinct names. The same array object goes to both bar
            // controls.
            string[] diag13_bmp_ids = { "bar_fixl1", "bar_fixl3", "bar_fixl2", "bar_fixl4", "bar_fixl1", "bar_fixl3", "bar_fixc1", "bar_fixc2", "bar_fixc3" };
            CheckBitmap(diag13_bmp_ids, checkBitmap);

            // 13 connector bitmaps
            string[] str_bmp13_conn_ids = {"Bar13_bar1_LUp_Welded", "Bar13_bar1_2LUp_Welded", "Bar13_bar1_LDown_Welded",
                                "Bar13_bar1_2LDown_Welded", "Bar13_bar1_CWeb_Welded", "Bar13_bar1_2CWeb_Welded",
                                "Bar13_bar1_CUp_Welded", "Bar13_bar1_2CUp_Welded", "Bar13_bar1_CDown_Welded",
                                "Bar13_bar1_2CDown_Welded", "Bar13_bar1_LUp_Bolted", "Bar13_bar1_2LUp_Bolted",
                                "Bar13_bar1_LDown_Bolted", "Bar13_bar1_2LDown_Bolted", "Bar13_bar1_CWeb_Bolted",
                                "Bar13_bar1_2CWeb_Bolted", "Bar13_bar1_CUp_Bolted", "Bar13_bar1_2CUp_Bolted",
                                "Bar13_bar1_CDown_Bolted", "Bar13_bar1_2CDown_Bolted"};

            // Each twenty-entry table uses one layout: ten shape variants (LUp, 2LUp, LDown,
            // 2LDown, CWeb, 2CWeb, CUp, 2CUp, CDown, 2CDown) welded at indexes 0 to 9, then the
            // same ten bolted at 10 to 19. For example, index 12 is Bar13_bar1_LDown_Bolted: 10
            // for bolted plus 2 for LDown.
            CheckBitmap(str_bmp13_conn_ids, checkBitmap);

            // 13 connector bitmaps
            string[] str_bmp13_conn_ids2 = {"Bar13_bar13_LUp_Welded", "Bar13_bar13_2LUp_Welded", "Bar13_bar13_LDown_Welded",
                                "Bar13_bar13_2LDown_Welded", "Bar13_bar13_CWeb_Welded", "Bar13_bar13_2CWeb_Welded",
                                "Bar13_bar13_CUp_Welded", "Bar13_bar13_2CUp_Welded", "Bar13_bar13_CDown_Welded",
                                "Bar13_bar13_2CDown_Welded", "Bar13_bar13_LUp_Bolted", "Bar13_bar13_2LUp_Bolted",
                                "Bar13_bar13_LDown_Bolted", "Bar13_bar13_2LDown_Bolted", "Bar13_bar13_CWeb_Bolted",
                                "Bar13_bar13_2CWeb_Bolted", "Bar13_bar13_CUp_Bolted", "Bar13_bar13_2CUp_Bolted",
                                "Bar13_bar13_CDown_Bolted", "Bar13_bar13_2CDown_Bolted"};
            // Same twenty-slot welded-then-bolted layout with bar13 in each name. This is the
            // third table passed to the Bars 13 bitmap manager.
            CheckBitmap(str_bmp13_conn_ids2, checkBitmap);

            // 4 bar bitmaps
            string[] str_bmpb4_ids = { "BarConn13_bar4_LUp_Welded", "BarConn13_bar4_2LUp_Welded", "BarConn13_bar4_LDown_Welded",
                                "BarConn13_bar4_2LDown_Welded", "BarConn13_bar4_CWeb_Welded", "BarConn13_bar4_2CWeb_Welded",
                                "BarConn13_bar4_CUp_Welded", "BarConn13_bar4_2CUp_Welded", "BarConn13_bar4_CDown_Welded",
                                "BarConn13_bar4_2CDown_Welded", "BarConn13_bar4_LUp_Bolted", "BarConn13_bar4_2LUp_Bolted",
                                "BarConn13_bar4_LDown_Bolted", "BarConn13_bar4_2LDown_Bolted", "BarConn13_bar4_CWeb_Bolted",
                                "BarConn13_bar4_2CWeb_Bolted", "BarConn13_bar4_CUp_Bolted", "BarConn13_bar4_2CUp_Bolted",
                                "BarConn13_bar4_CDown_Bolted", "BarConn13_bar4_2CDown_Bolted","BarConn13_bar4_LUp_Welded", "BarConn13_bar4_2LUp_Welded", "BarConn13_bar4_LDown_Welded",
                                "BarConn13_bar4_2LDown_Welded", "BarConn13_bar4_CWeb_Welded", "BarConn13_bar4_2CWeb_Welded",
                                "BarConn13_bar4_CUp_Welded", "BarConn13_bar4_2CUp_Welded", "BarConn13_bar4_CDown_Welded",
                                "BarConn13_bar4_2CDown_Welded"};
            CheckBitmap(diag13_bmp_ids, checkBitmap);

            // 2 bar bitmaps
            string[] str_bmpb2_ids = { "BarConn13_bar2_LUp_Welded", "BarConn13_bar2_2LUp_Welded", "BarConn13_bar2_LDown_Welded",
                                "BarConn13_bar2_2LDown_Welded", "BarConn13_bar2_CWeb_Welded", "BarConn13_bar2_2CWeb_Welded",
                                "BarConn13_bar2_CUp_Welded", "BarConn13_bar2_2CUp_Welded", "BarConn13_bar2_CDown_Welded",
                                "BarConn13_bar2_2CDown_Welded", "BarConn13_bar2_LUp_Bolted", "BarConn13_bar2_2LUp_Bolted",
                                "BarConn13_bar2_LDown_Bolted", "BarConn13_bar2_2LDown_Bolted", "BarConn13_bar2_CWeb_Bolted",
                                "BarConn13_bar2_2CWeb_Bolted", "BarConn13_bar2_CUp_Bolted", "BarConn13_bar2_2CUp_Bolted",
                                "BarConn13_bar2_CDown_Bolted", "BarConn13_bar2_2CDown_Bolted", "BarConn13_bar2_LUp_Welded", "BarConn13_bar2_2LUp_Welded", "BarConn13_bar2_LDown_Welded",
                                "BarConn13_bar2_2LDown_Welded", "BarConn13_bar2_CWeb_Welded", "BarConn13_bar2_2CWeb_Welded",
                                "BarConn13_bar2_CUp_Welded", "BarConn13_bar2_2CUp_Welded", "BarConn13_bar2_CDown_Welded",
                                "BarConn13_bar2_2CDown_Welded"};

            // 24 bar bitmaps
            string[] str_bmpb24_ids = { "BarConn13_bar24_LUp_Welded", "BarConn13_bar24_2LUp_Welded", "BarConn13_bar24_LDown_Welded",
                                "BarConn13_bar24_2LDown_Welded", "BarConn13_bar24_CWeb_Welded", "BarConn13_bar24_2CWeb_Welded",
                                "BarConn13_bar24_CUp_Welded", "BarConn13_bar24_2CUp_Welded", "BarConn13_bar24_CDown_Welded",
                                "BarConn13_bar24_2CDown_Welded", "BarConn13_bar24_LUp_Bolted", "BarConn13_bar24_2LUp_Bolted",
                                "BarConn13_bar24_LDown_Bolted", "BarConn13_bar24_2LDown_Bolted", "BarConn13_bar24_CWeb_Bolted",
                                "BarConn13_bar24_2CWeb_Bolted", "BarConn13_bar24_CUp_Bolted", "BarConn13_bar24_2CUp_Bolted",
                                "BarConn13_bar24_CDown_Bolted", "BarConn13_bar24_2CDown_Bolted", "BarConn13_bar24_LUp_Welded", "BarConn13_bar24_2LUp_Welded", "BarConn13_bar24_LDown_Welded",
                                "BarConn13_bar24_2LDown_Welded", "BarConn13_bar24_CWeb_Welded", "BarConn13_bar24_2CWeb_Welded",
                                "BarConn13_bar24_CUp_Welded", "BarConn13_bar24_2CUp_Welded", "BarConn13_bar24_CDown_Welded",
                                "BarConn13_bar24_2CDown_Welded"};
            // The thirty-entry tables str_bmpb4_ids, str_bmpb2_ids and this one hold the twenty
            // welded and bolted ids, then repeat the ten welded ids at indexes 20 to 29. So index
            // 25 is BarConn13_bar24_2CWeb_Welded, the same name as index 5. This array later goes
            // to the Connectors 13 manager as well.
            CheckBitmap(str_bmpb24_ids, checkBitmap);

            // 3 bar bitmaps
            string[] str_bmpb3_ids = { "Bar13_bar3_LUp_Welded", "Bar13_bar3_2LUp_Welded", "Bar13_bar3_LDown_Welded",
                                "Bar13_bar3_2LDown_Welded", "Bar13_bar3_CWeb_Welded", "Bar13_bar3_2CWeb_Welded",
                                "Bar13_bar3_CUp_Welded", "Bar13_bar3_2CUp_Welded", "Bar13_bar3_CDown_Welded",
                                "Bar13_bar3_2CDown_Welded", "Bar13_bar3_LUp_Bolted", "Bar13_bar3_2LUp_Bolted",
                                "Bar13_bar3_LDown_Bolted", "Bar13_bar3_2LDown_Bolted", "Bar13_bar3_CWeb_Bolted",
                                "Bar13_bar3_2CWeb_Bolted", "Bar13_bar3_CUp_Bolted", "Bar13_bar3_2CUp_Bolted",
                                "Bar13_bar3_CDown_Bolted", "Bar13_bar3_2CDown_Bolted"};
            CheckBitmap(diag13_bmp_ids, checkBitmap);

            //Bars 13
            m_CtrlBars13 = new UsrCtrlBars();
            // BarsBitmapManager takes the six tables by position. They are all string[], so
            // swapping two ref arguments still compiles but changes which table the manager gets
            // in each slot. For Bars 13 the first and third image arguments carry angle-offset
            // resources and the second and fourth are null. The control also receives
            // diag13_bmp_ids and DiagSections.diag13.
            m_CtrlBars13.SetProperties(this, 
                new BarsBitmapManager(this,
                ref str_bmp13_conn_ids, ref str_bmpb4_ids, ref str_bmp13_conn_ids2, ref str_bmpb2_ids, ref str_bmpb3_ids, ref str_bmpb24_ids,
                DiagSections.diag13,
                Properties.Resources.Bar13_bar1_Angle_Offset, null, Properties.Resources.Bar13_bar3_Angle_Offset, null)
                , diag13_bmp_ids, DiagSections.diag13);

            // 24 connector bitmaps
            string[] str_bmp24_conn_ids = {"BarConn24_bar1_LUp_Welded", "BarConn24_bar1_2LUp_Welded", "BarConn24_bar1_LDown_Welded",
                                "BarConn24_bar1_2LDown_Welded", "BarConn24_bar1_CWeb_Welded", "BarConn24_bar1_2CWeb_Welded",
                                "BarConn24_bar1_CUp_Welded", "BarConn24_bar1_2CUp_Welded", "BarConn24_bar1_CDown_Welded",
                                "BarConn24_bar1_2CDown_Welded", "BarConn24_bar1_LUp_Bolted", "BarConn24_bar1_2LUp_Bolted",
                                "BarConn24_bar1_LDown_Bolted", "BarConn24_bar1_2LDown_Bolted", "BarConn24_bar1_CWeb_Bolted",
                                "BarConn24_bar1_2CWeb_Bolted", "BarConn24_bar1_CUp_Bolted", "BarConn24_bar1_2CUp_Bolted",
                                "BarConn24_bar1_CDown_Bolted", "BarConn24_bar1_2CDown_Bolted"};

            // First Bars 24 table: twenty BarConn24_bar1_ ids in the welded-then-bolted layout, so
            // index 10 is BarConn24_bar1_LUp_Bolted.
            CheckBitmap(str_bmp24_conn_ids, checkBitmap);

            // 13 connector bitmaps
            string[] str_bmp24_conn_ids3 = {"BarConn24_bar13_LUp_Welded", "BarConn24_bar13_2LUp_Welded", "BarConn24_bar13_LDown_Welded",
                                "BarConn24_bar13_2LDown_Welded", "BarConn24_bar13_CWeb_Welded", "BarConn24_bar13_2CWeb_Welded",
                                "BarConn24_bar13_CUp_Welded", "BarConn24_bar13_2CUp_Welded", "BarConn24_bar13_CDown_Welded",
                                "BarConn24_bar13_2CDown_Welded", "BarConn24_bar13_LUp_Bolted", "BarConn24_bar13_2LUp_Bolted",
                                "BarConn24_bar13_LDown_Bolted", "BarConn24_bar13_2LDown_Bolted", "BarConn24_bar13_CWeb_Bolted",
                                "BarConn24_bar13_2CWeb_Bolted", "BarConn24_bar13_CUp_Bolted", "BarConn24_bar13_2CUp_Bolted",
                                "BarConn24_bar13_CDown_Bolted", "BarConn24_bar13_2CDown_Bolted"};
            // This array is used twice. It is the third table for the Bars 24 manager and also the
            // third for the Connectors 24 manager, so both managers hold the same array object,
            // and a change to its contents affects both pages.
            CheckBitmap(str_bmp24_conn_ids3, checkBitmap);

            // 4 bar bitmaps
            string[] str_bmpb4_conn_ids = { "Bar24_bar4_LUp_Welded", "Bar24_bar4_2LUp_Welded", "Bar24_bar4_LDown_Welded",
                                "Bar24_bar4_2LDown_Welded", "Bar24_bar4_CWeb_Welded", "Bar24_bar4_2CWeb_Welded",
                                "Bar24_bar4_CUp_Welded", "Bar24_bar4_2CUp_Welded", "Bar24_bar4_CDown_Welded",
                                "Bar24_bar4_2CDown_Welded", "Bar24_bar4_LUp_Bolted", "Bar24_bar4_2LUp_Bolted",
                                "Bar24_bar4_LDown_Bolted", "Bar24_bar4_2LDown_Bolted", "Bar24_bar4_CWeb_Bolted",
                                "Bar24_bar4_2CWeb_Bolted", "Bar24_bar4_CUp_Bolted", "Bar24_bar4_2CUp_Bolted",
                                "Bar24_bar4_CDown_Bolted", "Bar24_bar4_2CDown_Bolted"};
            // The Bar24_ tables for bars 4, 2 and 24 have twenty entries each, unlike the
            // thirty-entry BarConn13_ bar tables given to Bars 13.
            CheckBitmap(str_bmpb4_conn_ids, checkBitmap);

            // 2 bar bitmaps
            string[] str_bmpb2_conn_ids = { "Bar24_bar2_LUp_Welded", "Bar24_bar2_2LUp_Welded", "Bar24_bar2_LDown_Welded",
                                "Bar24_bar2_2LDown_Welded", "Bar24_bar2_CWeb_Welded", "Bar24_bar2_2CWeb_Welded",
                                "Bar24_bar2_CUp_Welded", "Bar24_bar2_2CUp_Welded", "Bar24_bar2_CDown_Welded",
                                "Bar24_bar2_2CDown_Welded", "Bar24_bar2_LUp_Bolted", "Bar24_bar2_2LUp_Bolted",
                                "Bar24_bar2_LDown_Bolted", "Bar24_bar2_2LDown_Bolted", "Bar24_bar2_CWeb_Bolted",
                                "Bar24_bar2_2CWeb_Bolted", "Bar24_bar2_CUp_Bolted", "Bar24_bar2_2CUp_Bolted",
                                "Bar24_bar2_CDown_Bolted", "Bar24_bar2_2CDown_Bolted"};
            // Twenty Bar24_bar2_ ids; this is the fourth argument of the Bars 24 manager.
            CheckBitmap(str_bmpb2_conn_ids, checkBitmap);

            // 24 bar bitmaps
            string[] str_bmpb24_conn_ids = { "Bar24_bar24_LUp_Welded", "Bar24_bar24_2LUp_Welded", "Bar24_bar24_LDown_Welded",
                                "Bar24_bar24_2LDown_Welded", "Bar24_bar24_CWeb_Welded", "Bar24_bar24_2CWeb_Welded",
                                "Bar24_bar24_CUp_Welded", "Bar24_bar24_2CUp_Welded", "Bar24_bar24_CDown_Welded",
                                "Bar24_bar24_2CDown_Welded", "Bar24_bar24_LUp_Bolted", "Bar24_bar24_2LUp_Bolted",
                                "Bar24_bar24_LDown_Bolted", "Bar24_bar24_2LDown_Bolted", "Bar24_bar24_CWeb_Bolted",
                                "Bar24_bar24_2CWeb_Bolted", "Bar24_bar24_CUp_Bolted", "Bar24_bar24_2CUp_Bolted",
                                "Bar24_bar24_CDown_Bolted", "Bar24_bar24_2CDown_Bolted"};
            // Twenty Bar24_bar24_ ids; this is the sixth argument of the Bars 24 manager.
            CheckBitmap(str_bmpb24_conn_ids, checkBitmap);

            // 3 bar bitmaps
            string[] str_bmpb3_conn_ids = { "BarConn24_bar3_LUp_Welded", "BarConn24_bar3_2LUp_Welded", "BarConn24_bar3_LDown_Welded",
                                 "BarConn24_bar3_2LDown_Welded", "BarConn24_bar3_CWeb_Welded", "BarConn24_bar3_2CWeb_Welded",
                                 "BarConn24_bar3_CUp_Welded", "BarConn24_bar3_2CUp_Welded", "BarConn24_bar3_CDown_Welded",
                                 "BarConn24_bar3_2CDown_Welded", "BarConn24_bar3_LUp_Bolted", "BarConn24_bar3_2LUp_Bolted",
                                 "BarConn24_bar3_LDown_Bolted", "BarConn24_bar3_2LDown_Bolted", "BarConn24_bar3_CWeb_Bolted",
                                 "BarConn24_bar3_2CWeb_Bolted", "BarConn24_bar3_CUp_Bolted", "BarConn24_bar3_2CUp_Bolted",
                                 "BarConn24_bar3_CDown_Bolted", "BarConn24_bar3_2CDown_Bolted"};
            // The bar 3 table for the Bars 24 page uses the BarConn24_ prefix and goes in fifth
            // position.
            CheckBitmap(str_bmpb3_conn_ids, checkBitmap);

            // bars 24
            m_CtrlBars24 = new UsrCtrlBars();
            // Mirrors the Bars 13 setup but with DiagSections.diag24. Here the angle-offset
            // resources are the second and fourth image arguments, and the first and third are
            // null. The geometry id list passed is still diag13_bmp_ids, the same array Bars 13
            // got.
            m_CtrlBars24.SetProperties(this,
                new BarsBitmapManager(this,
                ref str_bmp24_conn_ids, ref str_bmpb4_conn_ids, ref str_bmp24_conn_ids3, ref str_bmpb2_conn_ids, ref str_bmpb3_conn_ids, ref str_bmpb24_conn_ids,
                DiagSections.diag24,
                null, Properties.Resources.Bar24_bar2_Angle_Offset, null, Properties.Resources.Bar24_bar4_Angle_Offset)
                , diag13_bmp_ids, DiagSections.diag24);

            // 13 connector bitmaps
            string[] str_bmp24_conn_ids1 = {"Conn13_bar1_LUp_Welded", "Conn13_bar1_2LUp_Welded", "Conn13_bar1_LDown_Welded",
                                "Conn13_bar1_2LDown_Welded", "Conn13_bar1_CWeb_Welded", "Conn13_bar1_2CWeb_Welded",
                                "Conn13_bar1_CUp_Welded", "Conn13_bar1_2CUp_Welded", "Conn13_bar1_CDown_Welded",
                                "Conn13_bar1_2CDown_Welded", "Conn13_bar1_LUp_Bolted", "Conn13_bar1_2LUp_Bolted",
                                "Conn13_bar1_LDown_Bolted", "Conn13_bar1_2LDown_Bolted", "Conn13_bar1_CWeb_Bolted",
                                "Conn13_bar1_2CWeb_Bolted", "Conn13_bar1_CUp_Bolted", "Conn13_bar1_2CUp_Bolted",
                                "Conn13_bar1_CDown_Bolted", "Conn13_bar1_2CDown_Bolted",
                                "Conn13_bar1_LUp_Welded_CM66", "Conn13_bar1_2LUp_Welded_CM66","Conn13_bar1_LDown_Welded_CM66",
                                "Conn13_bar1_2LDown_Welded_CM66","Conn13_bar1_CWeb_Welded_CM66","Conn13_bar1_2CWeb_Welded_CM66",
                                "Conn13_bar1_LUp_Welded_CM66", "Conn13_bar1_2LUp_Welded_CM66","Conn13_bar1_LDown_Welded_CM66",
                                "Conn13_bar1_2LDown_Welded_CM66"
            };

            CheckBitmap(diag13_bmp_ids, checkBitmap);

            // 13 connector bitmaps
            string[] str_bmp24_conn_ids2 = {"Conn13_bar13_LUp_Welded", "Conn13_bar13_2LUp_Welded", "Conn13_bar13_LDown_Welded",
                                "Conn13_bar13_2LDown_Welded", "Conn13_bar13_CWeb_Welded", "Conn13_bar13_2CWeb_Welded",
                                "Conn13_bar13_CUp_Welded", "Conn13_bar13_2CUp_Welded", "Conn13_bar13_CDown_Welded",
                                "Conn13_bar13_2CDown_Welded", "Conn13_bar13_LUp_Bolted", "Conn13_bar13_2LUp_Bolted",
                                "Conn13_bar13_LDown_Bolted", "Conn13_bar13_2LDown_Bolted", "Conn13_bar13_CWeb_Bolted",
                                "Conn13_bar13_2CWeb_Bolted", "Conn13_bar13_CUp_Bolted", "Conn13_bar13_2CUp_Bolted",
                                "Conn13_bar13_CDown_Bolted", "Conn13_bar13_2CDown_Bolted",
                                "Conn13_bar13_LUp_Welded_CM66", "Conn13_bar13_2LUp_Welded_CM66","Conn13_bar13_LDown_Welded_CM66",
                                "Conn13_bar13_2LDown_Welded_CM66","Conn13_bar13_CWeb_Welded_CM66","Conn13_bar13_2CWeb_Welded_CM66",
                                "Conn13_bar13_LUp_Welded_CM66", "Conn13_bar13_2LUp_Welded_CM66","Conn13_bar13_LDown_Welded_CM66",
                                "Conn13_bar13_2LDown_Welded_CM66"
            };
            // str_bmp24_conn_ids2, like str_bmp24_conn_ids1 before it, has thirty entries: the
            // twenty base Conn13_ ids, then ten with a _CM66 suffix. Within those ten, the last
            // four repeat the first four (LUp, 2LUp, LDown, 2LDown), so index 26 equals index 20.
            CheckBitmap(str_bmp24_conn_ids2, checkBitmap);

            // 4 bar bitmaps
            string[] str_bmpb4_conn_ids1 = { "BarConn13_bar4_LUp_Welded", "BarConn13_bar4_2LUp_Welded", "BarConn13_bar4_LDown_Welded",
                                "BarConn13_bar4_2LDown_Welded", "BarConn13_bar4_CWeb_Welded", "BarConn13_bar4_2CWeb_Welded",
                                "BarConn13_bar4_CUp_Welded", "BarConn13_bar4_2CUp_Welded", "BarConn13_bar4_CDown_Welded",
                                "BarConn13_bar4_2CDown_Welded", "BarConn13_bar4_LUp_Bolted", "BarConn13_bar4_2LUp_Bolted",
                                "BarConn13_bar4_LDown_Bolted", "BarConn13_bar4_2LDown_Bolted", "BarConn13_bar4_CWeb_Bolted",
                                "BarConn13_bar4_2CWeb_Bolted", "BarConn13_bar4_CUp_Bolted", "BarConn13_bar4_2CUp_Bolted",
                                "BarConn13_bar4_CDown_Bolted", "BarConn13_bar4_2CDown_Bolted","BarConn13_bar4_LUp_Welded", "BarConn13_bar4_2LUp_Welded", "BarConn13_bar4_LDown_Welded",
                                "BarConn13_bar4_2LDown_Welded", "BarConn13_bar4_CWeb_Welded", "BarConn13_bar4_2CWeb_Welded",
                                "BarConn13_bar4_CUp_Welded", "BarConn13_bar4_2CUp_Welded", "BarConn13_bar4_CDown_Welded",
                                "BarConn13_bar4_2CDown_Welded"};
            // str_bmpb4_conn_ids1 has the same thirty names as str_bmpb4_ids but is a separate
            // array object, so a change to one does not reach the other.
            CheckBitmap(str_bmpb4_conn_ids1, checkBitmap);

            // 2 bar bitmaps
            string[] str_bmpb2_conn_ids2 = { "BarConn13_bar2_LUp_Welded", "BarConn13_bar2_2LUp_Welded", "BarConn13_bar2_LDown_Welded",
                                "BarConn13_bar2_2LDown_Welded", "BarConn13_bar2_CWeb_Welded", "BarConn13_bar2_2CWeb_Welded",
                                "BarConn13_bar2_CUp_Welded", "BarConn13_bar2_2CUp_Welded", "BarConn13_bar2_CDown_Welded",
                                "BarConn13_bar2_2CDown_Welded", "BarConn13_bar2_LUp_Bolted", "BarConn13_bar2_2LUp_Bolted",
                                "BarConn13_bar2_LDown_Bolted", "BarConn13_bar2_2LDown_Bolted", "BarConn13_bar2_CWeb_Bolted",
                                "BarConn13_bar2_2CWeb_Bolted", "BarConn13_bar2_CUp_Bolted", "BarConn13_bar2_2CUp_Bolted",
                                "BarConn13_bar2_CDown_Bolted", "BarConn13_bar2_2CDown_Bolted", "BarConn13_bar2_LUp_Welded", "BarConn13_bar2_2LUp_Welded", "BarConn13_bar2_LDown_Welded",
                                "BarConn13_bar2_2LDown_Welded", "BarConn13_bar2_CWeb_Welded", "BarConn13_bar2_2CWeb_Welded",
                                "BarConn13_bar2_CUp_Welded", "BarConn13_bar2_2CUp_Welded", "BarConn13_bar2_CDown_Welded",
                                "BarConn13_bar2_2CDown_Welded"};
            // Likewise a separate thirty-entry copy of the str_bmpb2_ids names, used only by the
            // Connectors 13 manager.
            CheckBitmap(str_bmpb2_conn_ids2, checkBitmap);

            // 3 bar bitmaps
            string[] str_bmpb3_conn_ids1 = { "Conn13_bar3_LUp_Welded", "Conn13_bar3_2LUp_Welded", "Conn13_bar3_LDown_Welded",
                                "Conn13_bar3_2LDown_Welded", "Conn13_bar3_CWeb_Welded", "Conn13_bar3_2CWeb_Welded",
                                "Conn13_bar3_CUp_Welded", "Conn13_bar3_2CUp_Welded", "Conn13_bar3_CDown_Welded",
                                "Conn13_bar3_2CDown_Welded", "Conn13_bar3_LUp_Bolted", "Conn13_bar3_2LUp_Bolted",
                                "Conn13_bar3_LDown_Bolted", "Conn13_bar3_2LDown_Bolted", "Conn13_bar3_CWeb_Bolted",
                                "Conn13_bar3_2CWeb_Bolted", "Conn13_bar3_CUp_Bolted", "Conn13_bar3_2CUp_Bolted",
                                "Conn13_bar3_CDown_Bolted", "Conn13_bar3_2CDown_Bolted",
                                 "Conn13_bar3_LUp_Welded_CM66", "Conn13_bar3_2LUp_Welded_CM66","Conn13_bar3_LDown_Welded_CM66",
                                "Conn13_bar3_2LDown_Welded_CM66","Conn13_bar3_CWeb_Welded_CM66","Conn13_bar3_2CWeb_Welded_CM66",
                                "Conn13_bar3_LUp_Welded_CM66", "Conn13_bar3_2LUp_Welded_CM66","Conn13_bar3_LDown_Welded_CM66",
                                "Conn13_bar3_2LDown_Welded_CM66"
            };
            // Conn13_bar3_ table with the same thirty-slot pattern: twenty base ids, then ten
            // _CM66 ids whose last four repeat the first four.
            CheckBitmap(str_bmpb3_conn_ids1, checkBitmap);

            // connectors 13
            m_CtrlConnectors13 = new UsrCtrlChordConnectors();
            // The Connectors 13 manager takes the three Conn13_ tables, the two BarConn13_ copies
            // and, in sixth position, str_bmpb24_ids, which is already shared with Bars 13. All
            // four image arguments are null. SetParameters receives no geometry id list, unlike
            // the bar pages' SetProperties.
            m_CtrlConnectors13.SetParameters(this,
                                new BarsBitmapManager(this,
                               ref str_bmp24_conn_ids1, ref str_bmpb4_conn_ids1, ref str_bmp24_conn_ids2, ref str_bmpb2_conn_ids2, ref str_bmpb3_conn_ids1, ref str_bmpb24_ids,
                               DiagSections.diag13, null, null, null, null)
                               , DiagSections.diag13);

            // 24 connector bitmaps
            string[] str_bmp24_conn_ids4 = {"BarConn24_bar1_LUp_Welded", "BarConn24_bar1_2LUp_Welded", "BarConn24_bar1_LDown_Welded",
                                "BarConn24_bar1_2LDown_Welded", "BarConn24_bar1_CWeb_Welded", "BarConn24_bar1_2CWeb_Welded",
                                "BarConn24_bar1_CUp_Welded", "BarConn24_bar1_2CUp_Welded", "BarConn24_bar1_CDown_Welded",
                                "BarConn24_bar1_2CDown_Welded", "BarConn24_bar1_LUp_Bolted", "BarConn24_bar1_2LUp_Bolted",
                                "BarConn24_bar1_LDown_Bolted", "BarConn24_bar1_2LDown_Bolted", "BarConn24_bar1_CWeb_Bolted",
                                "BarConn24_bar1_2CWeb_Bolted", "BarConn24_bar1_CUp_Bolted", "BarConn24_bar1_2CUp_Bolted",
                                "BarConn24_bar1_CDown_Bolted", "BarConn24_bar1_2CDown_Bolted", "BarConn24_bar1_LUp_Welded", "BarConn24_bar1_2LUp_Welded", "BarConn24_bar1_LDown_Welded",
                                "BarConn24_bar1_2LDown_Welded", "BarConn24_bar1_CWeb_Welded", "BarConn24_bar1_2CWeb_Welded",
                                "BarConn24_bar1_CUp_Welded", "BarConn24_bar1_2CUp_Welded", "BarConn24_bar1_CDown_Welded",
                                "BarConn24_bar1_2CDown_Welded"};
            // str_bmp24_conn_ids4 starts with the same twenty names as str_bmp24_conn_ids and then
            // adds ten repeated welded ids, giving thirty.
            CheckBitmap(str_bmp24_conn_ids4, checkBitmap);

            // 24 connector bitmaps
            string[] str_bmp24_conn_ids5 = {"Conn24_bar4_LUp_Welded", "Conn24_bar4_2LUp_Welded", "Conn24_bar4_LDown_Welded",
                                "Conn24_bar4_2LDown_Welded", "Conn24_bar4_CWeb_Welded", "Conn24_bar4_2CWeb_Welded",
                                "Conn24_bar4_CUp_Welded", "Conn24_bar4_2CUp_Welded", "Conn24_bar4_CDown_Welded",
                                "Conn24_bar4_2CDown_Welded", "Conn24_bar4_LUp_Bolted", "Conn24_bar4_2LUp_Bolted",
                                "Conn24_bar4_LDown_Bolted", "Conn24_bar4_2LDown_Bolted", "Conn24_bar4_CWeb_Bolted",
                                "Conn24_bar4_2CWeb_Bolted", "Conn24_bar4_CUp_Bolted", "Conn24_bar4_2CUp_Bolted",
                                "Conn24_bar4_CDown_Bolted", "Conn24_bar4_2CDown_Bolted",
                                "Conn24_bar4_LUp_Welded_CM66", "Conn24_bar4_2LUp_Welded_CM66","Conn24_bar4_LDown_Welded_CM66",
                                "Conn24_bar4_2LDown_Welded_CM66","Conn24_bar4_CWeb_Welded_CM66","Conn24_bar4_2CWeb_Welded_CM66",
                                "Conn24_bar4_LUp_Welded_CM66", "Conn24_bar4_2LUp_Welded_CM66","Conn24_bar4_LDown_Welded_CM66",
                                "Conn24_bar4_2LDown_Welded_CM66"
            };

            // Conn24_bar4_ table in the thirty-slot _CM66 layout; it goes second to the Connectors
            // 24 manager.
            CheckBitmap(str_bmp24_conn_ids5, checkBitmap);

            // 24 connector bitmaps
            string[] str_bmp24_conn_ids6 = {"Conn24_bar2_LUp_Welded", "Conn24_bar2_2LUp_Welded", "Conn24_bar2_LDown_Welded",
                                "Conn24_bar2_2LDown_Welded", "Conn24_bar2_CWeb_Welded", "Conn24_bar2_2CWeb_Welded",
                                "Conn24_bar2_CUp_Welded", "Conn24_bar2_2CUp_Welded", "Conn24_bar2_CDown_Welded",
                                "Conn24_bar2_2CDown_Welded", "Conn24_bar2_LUp_Bolted", "Conn24_bar2_2LUp_Bolted",
                                "Conn24_bar2_LDown_Bolted", "Conn24_bar2_2LDown_Bolted", "Conn24_bar2_CWeb_Bolted",
                                "Conn24_bar2_2CWeb_Bolted", "Conn24_bar2_CUp_Bolted", "Conn24_bar2_2CUp_Bolted",
                                "Conn24_bar2_CDown_Bolted", "Conn24_bar2_2CDown_Bolted",
                                "Conn24_bar2_LUp_Welded_CM66", "Conn24_bar2_2LUp_Welded_CM66","Conn24_bar2_LDown_Welded_CM66",
                                "Conn24_bar2_2LDown_Welded_CM66","Conn24_bar2_CWeb_Welded_CM66","Conn24_bar2_2CWeb_Welded_CM66",
                                "Conn24_bar2_LUp_Welded_CM66", "Conn24_bar2_2LUp_Welded_CM66","Conn24_bar2_LDown_Welded_CM66",
                                "Conn24_bar2_2LDown_Welded_CM66"
            };
            // Conn24_bar2_ table, same _CM66 layout; it goes fourth to the Connectors 24 manager.
            CheckBitmap(str_bmp24_conn_ids6, checkBitmap);

            // 24 bar bitmaps
            string[] str_bmp13_conn_ids2_ = {"Conn24_bar24_LUp_Welded", "Conn24_bar24_2LUp_Welded", "Conn24_bar24_LDown_Welded",
                                "Conn24_bar24_2LDown_Welded", "Conn24_bar24_CWeb_Welded", "Conn24_bar24_2CWeb_Welded",
                                "Conn24_bar24_CUp_Welded", "Conn24_bar24_2CUp_Welded", "Conn24_bar24_CDown_Welded",
                                "Conn24_bar24_2CDown_Welded", "Conn24_bar24_LUp_Bolted", "Conn24_bar24_2LUp_Bolted",
                                "Conn24_bar24_LDown_Bolted", "Conn24_bar24_2LDown_Bolted", "Conn24_bar24_CWeb_Bolted",
                                "Conn24_bar24_2CWeb_Bolted", "Conn24_bar24_CUp_Bolted", "Conn24_bar24_2CUp_Bolted",
                                "Conn24_bar24_CDown_Bolted", "Conn24_bar24_2CDown_Bolted",
                                "Conn24_bar24_LUp_Welded_CM66", "Conn24_bar24_2LUp_Welded_CM66","Conn24_bar24_LDown_Welded_CM66",
                                "Conn24_bar24_2LDown_Welded_CM66","Conn24_bar24_CWeb_Welded_CM66","Conn24_bar24_2CWeb_Welded_CM66",
                                "Conn24_bar24_LUp_Welded_CM66", "Conn24_bar24_2LUp_Welded_CM66","Conn24_bar24_LDown_Welded_CM66",
                                "Conn24_bar24_2LDown_Welded_CM66"
            };
            // str_bmp13_conn_ids2_ holds the Conn24_bar24_ ids in the _CM66 layout and is the
            // sixth table for the Connectors 24 manager.
            CheckBitmap(str_bmp13_conn_ids2_, checkBitmap);

            // 3 bar bitmaps
            string[] str_bmpb3_conn_ids2 = { "BarConn24_bar3_LUp_Welded", "BarConn24_bar3_2LUp_Welded", "BarConn24_bar3_LDown_Welded",
                                "BarConn24_bar3_2LDown_Welded", "BarConn24_bar3_CWeb_Welded", "BarConn24_bar3_2CWeb_Welded",
                                "BarConn24_bar3_CUp_Welded", "BarConn24_bar3_2CUp_Welded", "BarConn24_bar3_CDown_Welded",
                                "BarConn24_bar3_2CDown_Welded", "BarConn24_bar3_LUp_Bolted", "BarConn24_bar3_2LUp_Bolted",
                                "BarConn24_bar3_LDown_Bolted", "BarConn24_bar3_2LDown_Bolted", "BarConn24_bar3_CWeb_Bolted",
                                "BarConn24_bar3_2CWeb_Bolted", "BarConn24_bar3_CUp_Bolted", "BarConn24_bar3_2CUp_Bolted",
                                "BarConn24_bar3_CDown_Bolted", "BarConn24_bar3_2CDown_Bolted", "BarConn24_bar3_LUp_Welded", "BarConn24_bar3_2LUp_Welded", "BarConn24_bar3_LDown_Welded",
                                "BarConn24_bar3_2LDown_Welded", "BarConn24_bar3_CWeb_Welded", "BarConn24_bar3_2CWeb_Welded",
                                "BarConn24_bar3_CUp_Welded", "BarConn24_bar3_2CUp_Welded", "BarConn24_bar3_CDown_Welded",
                                "BarConn24_bar3_2CDown_Welded"};
            // Thirty BarConn24_bar3_ ids, with the welded ids repeated at indexes 20 to 29; this
            // is the fifth Connectors 24 table.
            CheckBitmap(str_bmpb3_conn_ids2, checkBitmap);

            // connectors 24
            m_CtrlConnectors24 = new UsrCtrlChordConnectors();
            // The Connectors 24 manager receives str_bmp24_conn_ids3, which is shared with Bars
            // 24, as its third table. As with Connectors 13, the image arguments are null and the
            // diagram section is passed twice, once to the manager and once to the control.
            m_CtrlConnectors24.SetParameters(this,
                                new BarsBitmapManager(this,
                                ref str_bmp24_conn_ids4, ref str_bmp24_conn_ids5, ref str_bmp24_conn_ids3, ref str_bmp24_conn_ids6, ref str_bmpb3_conn_ids2, ref str_bmp13_conn_ids2_,
                                DiagSections.diag24, null, null, null, null)
                                , DiagSections.diag24);

            // Plate
            string[] pl_bmp_ids = { "BMP_Bars13", "BMP_Bars13", 
                "BMP_Bars13", "BMP_Bars13"};
            CheckBitmap(diag13_bmp_ids, checkBitmap);
            // The plate control is created last, after all bar and connector pages.
            m_CtrlPlate = new UsrCtrlPlate();
            // Three identical BMP_Plate entries; the plate control receives this list before the
            // four-entry BMP_Bars13 list.
            string[] pl_bmp_ids2 = { "BMP_Plate", "BMP_Plate", 
                "BMP_Plate"};
            // Besides the two id lists, the plate control gets the Data object from the Data
            // property and the project resource manager.
            m_CtrlPlate.SetParameters(this, Data, pl_bmp_ids2, pl_bmp_ids, Properties.Resources.ResourceManager);
        }

        /// <summary>
        /// Checks, only when checkBitmap is true, that every id in arr names an object in the
        /// project resources. It throws a plain Exception at the first id whose GetObject result is
        /// null, so later ids in the same array are not checked. An empty array always passes. With
        /// checkBitmap false it returns without any lookup.
        /// </summary>
        static void CheckBitmap(string[] arr, bool checkBitmap)
        {
            if (!checkBitmap)
                return;
            foreach (string id in arr)
                if (Properties.Resources.ResourceManager.GetObject(id) == null)
                    throw new Exception("Non existing bitmap id!");
        }

        /// <summary>
        /// Called when layout needs to be created
        /// </summary>
        public override void OnCreateLayout()
        {
            // Needs all six controls from OnCreateDialogs. Each control gets its own layout before
            // it is hidden and registered as a page.
            base.OnCreateLayout();

            // Layout setup follows the same geometry, bars, connectors, plate order used by
            // SetDialogs and OnSetData.
            m_CtrlGeom.SetLayout();
            m_CtrlBars13.SetLayout();
            m_CtrlBars24.SetLayout();

            m_CtrlConnectors13.SetLayout();
            m_CtrlConnectors24.SetLayout();

            m_CtrlPlate.SetLayout();

            // Every page except geometry is hidden here. m_CtrlGeom keeps its visibility, which
            // fits OnSetDialogs selecting L1, the geometry page.
            m_CtrlBars13.Visible = false;
            m_CtrlBars24.Visible = false;

            m_CtrlConnectors13.Visible = false;
            m_CtrlConnectors24.Visible = false;

            m_CtrlPlate.Visible = false;

            // Disable printing
            UI.HideCommand("ToolStripSeparatorBPrint");
            // Printing is disabled by hiding both the print menu item and its separator by command
            // name.
            UI.HideCommand("ToolStripMenuItemPrint");

            // Layout
            Layout.ConstOptions = 14336L;
            // The assignment above replaces any earlier ConstOptions value, and these lines OR
            // three more bits into it. Because OR is idempotent, repeating one of these lines
            // changes nothing.
            Layout.ConstOptions |= 1L;
            Layout.ConstOptions |= 16384L;
            // The six pages below are registered as L1 to L6 with indexes 0 to 5, in the same
            // order as the controls. OnSetDialogs selects L1 by key, so renaming a key means
            // changing it there too.
            Layout.ConstOptions |= 65536L;

            // Layout
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LYT_DIALOG, "L1", "", Texts.Layout_Geometry, 2L, m_CtrlGeom, null, 0));
            // Layout
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LYT_DIALOG, "L2", "", Texts.Layout_Bars13, 2L, m_CtrlBars13, null, 1));
            // Layout
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LYT_DIALOG, "L3", "", Texts.Layout_Bars24, 2L, m_CtrlBars24, null, 2));
            // Layout
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LYT_DIALOG, "L4", "", Texts.Layout_Connectors13, 2L, m_CtrlConnectors13, null, 3));
            // Layout
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LYT_DIALOG, "L5", "", Texts.Layout_Connectors24, 2L, m_CtrlConnectors24, null, 4));
            // Layout
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LYT_DIALOG, "L6", "", Texts.Layout_Plate, 2L, m_CtrlPlate, null, 5));

        }

        /// <summary>
        /// Sets dialogs
        /// </summary>
        public override void OnSetDialogs()
        {
            // The base step runs, then every page is filled from data and the geometry page is
            // selected.
            base.OnSetDialogs();

            // Set dialogs
            SetDialogs();
            // L1 is the key OnCreateLayout gave the geometry page. Under Robot, LocateComponent
            // then moves the form to the stored dialog location, which needs m_FormRef to exist
            // already.
            Layout.SelectLayout("L1");

            // In Robot select custom control
            if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.RFP_PUBLIC_INTERFACE_ROBOT_APP)
            {
                // Set components location
                LocateComponent();
            }
        }

        /// <summary>
        /// Reset data
        /// </summary>
        public override void OnSetData()
        {
            // After the base reset, each page reloads its values in the same order SetDialogs
            // uses.
            base.OnSetData();

            // Geometry reloads first, then the two bar pages, the two connector pages and the
            // plate.
            m_CtrlGeom.SetData();
            m_CtrlBars13.SetData();
            m_CtrlBars24.SetData();

            m_CtrlConnectors13.SetData();
            m_CtrlConnectors24.SetData();

            m_CtrlPlate.SetData();

            // Get data
            if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.RFP_PUBLIC_INTERFACE_ROBOT_APP)
            {
                // Under Robot the factory checks the data after all pages have read it. This is
                // the same product test that decided in OnCreate whether the factory exists.
                m_RobotFactory.CheckData();
            }
        }

        /// <summary>
        /// Method is called before calculation is run
        /// </summary>
        /// <returns></returns>
        public override bool OnCanRun()
        {
            // Check data set correctness
            return RunQuestion(Texts.MessageBox_CaptionQuestion, Texts.MessageBox_ErrorQuestion);
        }

        /// <summary>
        /// Called on extension run
        /// </summary>
        public override void OnRun()
        {
            // After the base step, work is done only under Robot and only when the factory exists;
            // otherwise OnRun ends here.
            base.OnRun();

            // Human mode
            if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.RFP_PUBLIC_INTERFACE_ROBOT_APP )
            {
                // m_OnRunFlag is true only while Run executes. A RASS:Refresh command that arrives
                // in that window skips the reload, dialog setup and relocation, but the other RASS
                // commands are not gated by this flag.
                if (m_RobotFactory != null)
                {
                    // Set flag
                    m_OnRunFlag = true;
                    // Run
                    m_RobotFactory.Run();
                    // Reset flag
                    m_OnRunFlag = false;
                }

            }


        }

        /// <summary>
        /// Called on show results
        /// </summary>
        public override void OnShowResults()
        {
            // Adds nothing to the base results display.
            base.OnShowResults();
        }
        #region COM Interfaces

        /// <summary>
        /// Called on close (editor)
        /// Checks if editor can be closed
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public override bool OnCanClose(REXCanCloseType Type)
        {
            // A new or accept close request returns true without consulting the base class. Every
            // other close type is decided by base.OnCanClose.
            if ((REXCanCloseType.CCT_NEW == Type) || (Type == REXCanCloseType.CCT_ACCEPT))
                return true;
            else
                return base.OnCanClose(Type);
        }

        /// <summary>
        /// Called after editing
        /// </summary>
        public override void OnClose()
        {
            // Closing does only the base work; no module state is cleared here.
            base.OnClose();
        }

        /// <summary>
        /// Called when dialog layout is finished
        /// </summary>
        /// <param name="LItem"></param>
        /// <param name="Activate"></param>
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            // Page activation is left to the base class; no page control is updated here.
            base.OnActivateLayout(LItem, Activate);
        }

        /// <summary>
        /// Called whne error is selected
        /// </summary>
        /// <param name="e"></param>
        public override void OnErrorSelected(Autodesk.REX.Framework.REXErrorsEventArgs e)
        {
            // Error selection is handled entirely by the base class.
            base.OnErrorSelected(e);
        }

        /// <summary>
        /// REX calls this method to get text from extension (main module name, error description, and others)
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public override string OnGetText(string Name)
        {
            // Two names return fixed module texts. Any other name is looked up in the Texts
            // resources.
            if (Name == "REX_ModuleDescription")
                return Texts.REX_ModuleDescription;
            if (Name == "REX_VersionInfo")
                return Texts.REX_VersionInfo;
            // ResourceManager.GetString returns null when no resource has this name, so an unknown
            // Name yields null.
            return Texts.ResourceManager.GetString(Name);
        }

        /// <summary>
        /// Called on create COM objacte (registration in sytem register database)
        /// </summary>
        /// <returns></returns>
        public override bool Create()
        {
            // Registration is handled by the base class; its result is returned unchanged.
            return base.Create();
        }

        /// <summary>
        /// COM method
        /// </summary>
        public override void Setup()
        {
            // Setup is left to the base class.
            base.Setup();
        }


        /// <summary>
        /// COM method
        /// Called before run and after runing calculations
        /// </summary>
        /// <param name="CommandStruct"></param>
        /// <returns></returns>
        public override object Command(ref Autodesk.REX.Framework.REXCommand CommandStruct)
        {
            // Command from Robot
            if (CommandStruct.Command == Autodesk.REX.Framework.REXCommandType.REX_C_QUESTION)
            {
                // Only a string CommandObject equal to "UserInterface" is answered here. Any other
                // question object falls through to base.Command at the end.
                if (CommandStruct.CommandObject.GetType().Equals(typeof(string)))
                    if (((string)CommandStruct.CommandObject) == "UserInterface")
                    {
                        // Structural members
                        if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.REX_PI_STRUCTURAL_CONCEPT_APP)
                        {
                            // ISCE, dialog must be shown
                            if (ExtensionContext.Control.RunContext == "ASDCreate" || ExtensionContext.Control.RunContext == "ASDModify")
                                return true;

                            // In the structural-concept product the dialog is wanted only for the
                            // ASDCreate and ASDModify run contexts; any other context answers
                            // false.
                            return false;
                        }
                        // Human mode
                        else if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.RFP_PUBLIC_INTERFACE_ROBOT_APP)
                        {
                            // ISCE, dialog must be shown
                            if (ExtensionContext.Control.RunContext == "")
                                return true;

                            // Under Robot only an empty RunContext answers true, and any non-empty
                            // context answers false.
                            return false;
                        }
                        // For any other product type the question is answered with null rather
                        // than with the base result.
                        return null;
                    }
            }
            else
            {
                // Command from Robot
                if (CommandStruct.Command == Autodesk.REX.Framework.REXCommandType.REX_C_RETURNSTRING)
                {
                    // Dialogs need to be set
                    if (!m_OnRunFlag && (string)CommandStruct.CommandObject == "RASS:Refresh")
                    {
                        // Load data
                        m_RobotFactory.Reload();
                        // Set dialogs
                        SetDialogs();
                        // Set components location
                        LocateComponent();

                    }
                    // Dialogs data need to be updated
                    else if ((string)CommandStruct.CommandObject == "RASS:UpdateParams")
                    {
                        // Load data
                        m_RobotFactory.Reload();
                        // Set dialogs
                        SetDialogs();

                    }
                    // Set eurocode dependent dialogs e.g. dialog texts
                    else if ((string)CommandStruct.CommandObject == "RASS:CodeChanged")
                    {
                        // Load data
                        m_RobotFactory.Reload();
                        // Set code dependent dialogus e.g. dialog texts
                        SetCodeDependentDialogs();

                        // Set dialogs
                        SetDialogs();

                    }
                    // Materials have been changed
                    else if ((string)CommandStruct.CommandObject == "RASS:MaterialsChanged")
                    {
                        // A materials change reloads only the steel material list into
                        // globalParams.availableMaterials, using the Robot application held by the
                        // factory, instead of doing a full Reload. The list is passed by ref, so
                        // the loader can replace the list object itself. The pages are then
                        // refreshed.
                        RobotDataManagers.LoadSteelMaterials(ref m_DataRef.globalParams.availableMaterials,
                                                             m_RobotFactory.m_RobotApp);
                        // Set dialogs
                        SetDialogs();

                    }
                    // Preferences been changed
                    else if ((string)CommandStruct.CommandObject == "RASS:UnitsChanged")
                    {
                        // Preferences have been changed
                        OnPreferencesChanged();

                    }
                    // Regenerate joints default names
                    else if ((string)CommandStruct.CommandObject == "RASS:UpdateJointsNoName")
                    {
                        // Regenerate joints default names
                        m_CtrlGeom.m_UsrCtrlRobotJointNoName.UpdateJointsNoName();

                    }
                }

            }
            // Every command not answered above reaches base.Command, including each handled
            // RETURNSTRING string, and its result is returned. Among those strings, Refresh and
            // UpdateParams both Reload and SetDialogs, but only Refresh relocates the form.
            // CodeChanged updates the title before SetDialogs, and UpdateJointsNoName touches only
            // the geometry page.
            return base.Command(ref CommandStruct);
        }

        /// <summary>
        /// COM method
        /// This method is called when criticl error is produced
        /// </summary>
        /// <param name="EventStruct"></param>
        /// <returns></returns>
        public override object Event(ref Autodesk.REX.Framework.REXEvent EventStruct)
        {
            // Events are passed to the base class unchanged.
            return base.Event(ref EventStruct);
        }

        /// <summary>
        /// Returns control to dispaly
        /// Public member
        /// </summary>
        /// <returns></returns>
        public MainControl MainControl()
        {
            // The first call creates the control, and later calls return that same instance.
            // GetControl also goes through here, so both paths share one object.
            if (m_ControlRef == null)
                m_ControlRef = new MainControl(this);

            // Returns the cached control, which OnCreateDialogs then uses for SetImageList.
            return m_ControlRef;
        }

        /// <summary>
        /// Returns dialog form
        /// </summary>
        /// <returns></returns>
        public override REXExtensionForm GetForm()
        {
            // The form is created on first request and reused. SetCodeDependentDialogs and
            // LocateComponent read m_FormRef directly, so they need this method to have run first.
            if (m_FormRef == null)
                m_FormRef = new MainForm(this);

            // The same form instance is returned on every later call.
            return m_FormRef;
        }

        /// <summary>
        /// Returns dialog user control
        /// </summary>
        /// <returns></returns>
        public override REXExtensionControl GetControl()
        {
            // Delegates to MainControl() so that the framework and the extension share one control
            // instance.
            return MainControl();
        }

        /// <summary>
        /// Preferences have been changed
        /// </summary>
        public override void OnPreferencesChanged()
        {
            // Before changes to other items
            base.DFM.BeforeParamsChange();
            // Update items as required
            base.OnPreferencesChanged();
            // After changes to other items
            base.DFM.AfterParamsChange();
        }


        #endregion

        /// <summary>
        /// This module input data
        /// </summary>
        public Data Data
        {
            // Same object that GetData returns, created in the constructor.
            get { return m_DataRef; }
        }

        /// <summary>
        /// This module results
        /// </summary>
        public Results Results
        {
            // Same object that GetResults returns, created in the constructor.
            get { return m_ResultsRef; }
        }

        /// <summary>
        /// Sets data reference
        /// </summary>
        /// <returns></returns>
        public override REXResults GetResults()
        {
            // Hands the framework the Results instance built in the constructor.
            return m_ResultsRef;
        }

        /// <summary>
        /// Sets data reference
        /// </summary>
        /// <returns></returns>
        public override REXData GetData()
        {
            // Hands the framework the Data instance built in the constructor.
            return m_DataRef;
        }

        /// <summary>
        /// Used to pass errors
        /// </summary>
        /// <param name="s"></param>
        /// <param name="level"></param>
        public void GenerateError(string s, Autodesk.REX.Framework.REXErrorLevel level)
        {
            // Add new error
            System.SystemBase.Errors.AddError("MyError", s, null, level);

            // If user input is incorect e.g. test ratio > 1 in robot notation REX shows error dialog and stops exceution
            if (level == Autodesk.REX.Framework.REXErrorLevel.REL_FATAL)
            {
                // A fatal error also shows a modal OK box, owned by the host window and titled
                // with the module description. Lower levels are only added to the error list.
                MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), s, Texts.REX_ModuleDescription, MessageBoxButtons.OK);
                // After the message box, the control's ShowErrorsDialog flag is set to false;
                // non-fatal errors leave it as it was.
                ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }

        /// <summary>
        /// Sets dialogs depending on code e.g. uses different signs and messages
        /// </summary>
        /// <returns></returns>
        void SetCodeDependentDialogs()
        {
            // In Robot set dialogs
            if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.RFP_PUBLIC_INTERFACE_ROBOT_APP)
            {
                // Form text
                m_FormRef.Text = Texts.ROBOT_GussBracing;
                // Separate info
                m_FormRef.Text += " - ";
                // Text is reassigned before the suffix is appended, so each call rebuilds the
                // title as the module name, " - ", then the factory's CodeName, and repeated calls
                // never stack suffixes.
                m_FormRef.Text += m_RobotFactory.CodeName;
            }
        }

        /// <summary>
        /// In robot sends location back to dialog class
        /// </summary>
        /// <returns></returns>
        public void LocateComponent()
        {
            // Get location of previous dialog
            RobotLayout.DialogLocation(m_RobotFactory.m_RobotApp, ref m_DataRef.globalParams.Location, false);
            // Set dialog to location of previous dialog
            m_FormRef.Location = new global::System.Drawing.Point(m_DataRef.globalParams.Location.X, m_DataRef.globalParams.Location.Y);
        }

        #endregion

    }
}
