/*
 * Runs the column base joint editor inside the REX framework: it builds one page per part of the
 * joint over a single ColumnBData and relays each lifecycle step to those pages and then to the
 * factory. The steps have to run in order. OnCreateDialogs constructs the pages, OnCreateLayout
 * registers and hides them, OnSetDialogs fills them and shows the column page, and OnSetData
 * writes their values back. Pages() is the shared list those passes walk. The CM66 and PN90 code
 * parameter pages are not in that list and are reached through casts instead. A factory exists
 * only in the analysis host context, so every call into CurrentFactory is guarded for null.
 */
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.API.Steel;
using REX.Common;
using REX.Common.Steel.Connections;
using REX.DSteelConnColumnB.Data;
using REX.DSteelConnColumnB.Resources.Dialogs;
using REX.DSteelConnColumnB.Resources.Strings;

namespace REX.DSteelConnColumnB
{
    /// <summary>
    /// The column base joint editor: the pages (column and base type, plates, anchorage, stiffeners, shear key,
    /// angles, bearing plate, welds, foot, code parameters) over one ColumnBData, read from and written to the
    /// host's RJointColumnBase through RobotColumnBFactory.
    /// </summary>
    internal sealed class Extension : ConnectionExtension<ColumnBData, Extension>
    {
        /// <summary>
        /// Created once in the constructor; GetResults hands back this same instance every time.
        /// </summary>
        private Results m_ResultsRef;
        /// <summary>
        /// Created on the first GetForm call. Until then SetDialogs skips setting the window title.
        /// </summary>
        private MainForm m_FormRef;
        /// <summary>
        /// Assigned only by MainControl(), which GetControl calls. OnCreateDialogs uses this field
        /// directly, so the control must already exist by then.
        /// </summary>
        private MainControl m_ControlRef;
        /// <summary>
        /// Backing field for RevitFactory, created on first access and then reused.
        /// </summary>
        private RevitColumnBFactory m_RevitFactory;

        /// <summary>
        /// The page fields stay null until OnCreateDialogs runs. The layout, dialog and data passes
        /// reach most of them through Pages().
        /// </summary>
        private UsrCtrlColumn m_CtrlColumn;
        private UsrCtrlPlates m_CtrlPlates;
        private UsrCtrlAnchorage m_CtrlAnchorage;
        private UsrCtrlStiffeners m_CtrlStiffeners;
        private UsrCtrlWedge m_CtrlWedge;
        private UsrCtrlAngles m_CtrlAngles;
        private UsrCtrlBearing m_CtrlBearning;
        private UsrCtrlWelds m_CtrlWelds;
        private UsrCtrlFoot m_CtrlFoot;
        /// <summary>
        /// Typed as the base control because its concrete class depends on the joint's code.
        /// Pages() includes it only as the EC32 variant; the CM66 and PN90 variants are handled by
        /// casts.
        /// </summary>
        private REXExtensionControl m_CtrlCodeParams;

        public Extension(REXApplication App)
            : base(App)
        {
            m_ResultsRef = new Results(this);
        }

        /// <summary>
        /// Null whenever CurrentFactory is not a RobotColumnBFactory, for example when InitFactory
        /// returned null for a non-analysis context.
        /// </summary>
        public RobotColumnBFactory RobotFactory => CurrentFactory as RobotColumnBFactory;

        /// <summary>The section families of the BIM host's project (its pages' profile lists).</summary>
        public RevitColumnBFactory RevitFactory => m_RevitFactory ?? (m_RevitFactory = new RevitColumnBFactory());

        public UsrCtrlColumn CtrlColumn => m_CtrlColumn;
        public UsrCtrlPlates CtrlPlates => m_CtrlPlates;
        public UsrCtrlAnchorage CtrlAnchorage => m_CtrlAnchorage;
        public UsrCtrlStiffeners CtrlStiffeners => m_CtrlStiffeners;
        public UsrCtrlBearing CtrlBearning => m_CtrlBearning;
        public UsrCtrlWelds CtrlWelds => m_CtrlWelds;

        public override void OnCreate()
        {
            base.OnCreate();
            // Outside the analysis host there is no factory, so creation stops at the base class.
            if (RobotFactory != null)
            {
                RobotFactory.Create();
            }
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
            // Dereferences m_ControlRef without a check, so GetControl or MainControl() must have
            // run before this.
            m_ControlRef.SetImageList();

            // The column page asks the plates, anchorage and stiffeners pages while it is laid out: they are made first.
            m_CtrlPlates = new UsrCtrlPlates(this);
            m_CtrlAnchorage = new UsrCtrlAnchorage(this);
            m_CtrlStiffeners = new UsrCtrlStiffeners(this);
            m_CtrlWedge = new UsrCtrlWedge(this);
            m_CtrlAngles = new UsrCtrlAngles(this);
            m_CtrlBearning = new UsrCtrlBearing(this);
            m_CtrlWelds = new UsrCtrlWelds(this);
            m_CtrlFoot = new UsrCtrlFoot(this);
            // The page type is fixed here from CodeNumber. A later change of code does not replace
            // the page.
            m_CtrlCodeParams = CreateCodeParams();
            m_CtrlColumn = new UsrCtrlColumn(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            // Replaces any options the base set, then the next line adds the preferences flag on
            // top of them.
            Layout.ConstOptions = (long)REXLayoutConst.RX_Tree + (long)REXLayoutConst.RX_Multiline + (long)REXLayoutConst.RX_Examples;
            Layout.ConstOptions |= (long)REXCommandLayoutConst.RX_Preferences;
            // Both print entries are hidden from the editor's commands.
            UI.HideCommand("ToolStripSeparatorBPrint");
            UI.HideCommand("ToolStripMenuItemPrint");

            // The pages are registered before they are laid out: the base type panels show and hide them by name.
            AddPage("Column", Texts.Layout_Column, m_CtrlColumn, 0);
            AddPage("Plates", Texts.Layout_Plates, m_CtrlPlates, 1);
            AddPage("Anchorage", Texts.Layout_Anchorage, m_CtrlAnchorage, 2);
            AddPage("Stiffeners", Texts.Layout_Stiffeners, m_CtrlStiffeners, 3);
            AddPage("Wedge", Texts.Layout_Wedge, m_CtrlWedge, 4);
            AddPage("Angles", Texts.Layout_Angles, m_CtrlAngles, 5);
            AddPage("Bearning", Texts.Layout_Bearning, m_CtrlBearning, 6);
            AddPage("Welds", Texts.Layout_Welds, m_CtrlWelds, 7);
            AddPage("Foot", Texts.Layout_Foot, m_CtrlFoot, 8);
            AddPage("CodeParams", Texts.Layout_CodeParams, m_CtrlCodeParams, 9);

            // Lays out every listed page and starts it hidden. Selecting a layout afterwards
            // decides which page shows.
            foreach (UserControlBaseClass page in Pages())
            {
                page.SetLayout();
                page.Visible = false;
            }

            (m_CtrlCodeParams as UsrCtrlCodeParamsCM66)?.SetLayout();
            (m_CtrlCodeParams as UsrCtrlCodeParamsPN90)?.SetLayout();
            // Hidden whatever its variant. The EC32 variant was already laid out through Pages();
            // the CM66 and PN90 variants were laid out by the casts just above.
            m_CtrlCodeParams.Visible = false;

            // The factory gets its layout step only after every page is registered and laid out.
            if (CurrentFactory != null)
            {
                CurrentFactory.OnCreateLayout();
            }
        }

        private void AddPage(string name, string text, Control page, int order)
        {
            // Registers the page under its name, the same key that SelectLayout("Column") uses in
            // OnSetDialogs.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, name, "", text, 2L, page, null, order));
        }

        private UserControlBaseClass[] Pages()
        {
            // Nine fixed pages. The code parameters page is appended as a tenth only when it is
            // the EC32 variant.
            UserControlBaseClass[] pages = { m_CtrlColumn, m_CtrlPlates, m_CtrlAnchorage, m_CtrlStiffeners, m_CtrlWedge, m_CtrlAngles, m_CtrlBearning, m_CtrlWelds, m_CtrlFoot };
            return m_CtrlCodeParams is UsrCtrlCodeParamsEC32 ec32 ? pages.Concat(new[] { ec32 }).ToArray() : pages;
        }

        /// <summary>The code parameters page of the joint's code: CM66, PN90 (and CN90), else the Eurocode's.</summary>
        private REXExtensionControl CreateCodeParams()
        {
            // For example, cod_CN90_FRICTION returns the PN90 page, and any code not listed here,
            // such as a Eurocode, returns the EC32 page.
            switch (CodeNumber)
            {
                case JointCodeNumber.cod_CP_CM66:
                case JointCodeNumber.cod_PP_CM66:
                    return new UsrCtrlCodeParamsCM66(this);
                case JointCodeNumber.cod_PN90:
                case JointCodeNumber.cod_PN90_FRICTION:
                case JointCodeNumber.cod_PN90_QUARTER:
                case JointCodeNumber.cod_CN90:
                case JointCodeNumber.cod_CN90_FRICTION:
                    return new UsrCtrlCodeParamsPN90(this);
                default:
                    return new UsrCtrlCodeParamsEC32(this);
            }
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            SetDialogs();
            // Selected after the pages are filled, so the editor opens on the column page with its
            // current values.
            Layout.SelectLayout("Column");
            if (CurrentFactory != null)
            {
                CurrentFactory.OnSetDialogs();
            }
        }

        public void SetDialogs()
        {
            foreach (UserControlBaseClass page in Pages())
            {
                page.SetDialog();
            }

            (m_CtrlCodeParams as UsrCtrlCodeParamsCM66)?.SetDialog();
            (m_CtrlCodeParams as UsrCtrlCodeParamsPN90)?.SetDialog();

            if (m_FormRef != null)
            {
                // The title reads as the column base text, then " - ", then the code name of the
                // current data.
                m_FormRef.Text = Texts.ROBOT_ColumnBase + " - " + ThisData.CodeName;
            }
        }

        public override void OnSetData()
        {
            base.OnSetData();
            // Each page writes its fields back into ThisData before the factory's own data step
            // runs.
            foreach (UserControlBaseClass page in Pages())
            {
                page.SetData();
            }

            (m_CtrlCodeParams as UsrCtrlCodeParamsCM66)?.SetData();
            (m_CtrlCodeParams as UsrCtrlCodeParamsPN90)?.SetData();

            if (CurrentFactory != null)
            {
                CurrentFactory.OnSetData();
            }
        }

        public override void OnRun()
        {
            base.OnRun();
            if (CurrentFactory != null)
            {
                CurrentFactory.OnRun();
            }
        }

        public override bool OnCanClose(REXCanCloseType Type)
        {
            // A close by the user or by the system is accepted at once, without asking the base.
            if (REXCanCloseType.REX_USER_CLOSES_DIALOG == Type || REXCanCloseType.REX_SYSTEM_CLOSES_DIALOGS == Type)
            {
                return true;
            }

            return base.OnCanClose(Type);
        }

        public override string OnGetText(string Name)
        {
            if (Name == "REX_ModuleDescription")
            {
                return Texts.REX_ModuleDescription;
            }

            if (Name == "REX_VersionInfo")
            {
                return Texts.REX_VersionInfo;
            }

            // Any other name is looked up in the string resources. ResourceManager.GetString
            // returns null when no entry has that name.
            return Texts.ResourceManager.GetString(Name);
        }

        /// <summary>The factory answers the host's commands first (the "RASS:" notices reload the joint); what it leaves goes to the base.</summary>
        public override object OnCommand(ref REXCommand CommandStruct)
        {
            // If the factory returns null, or there is no factory, the command falls through to
            // the base handler.
            object Result = CurrentFactory != null ? CurrentFactory.OnCommand(ref CommandStruct) : null;
            return Result ?? base.OnCommand(ref CommandStruct);
        }

        public MainControl MainControl()
        {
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
            // The base preferences update is bracketed by the dialog factory's before and after
            // calls.
            DFM.BeforeParamsChange();
            base.OnPreferencesChanged();
            DFM.AfterParamsChange();
        }

        public override REXResults GetResults()
        {
            return m_ResultsRef;
        }

        /// <summary>Only the analysis host's context has a factory.</summary>
        public override REXConnectionBaseFactory<ColumnBData, Extension> InitFactory(ESteelConnectionContext context)
        {
            // Any context other than REX_FROM_ROBOT gets no factory, which makes every
            // CurrentFactory guard in this class skip its call.
            return context == ESteelConnectionContext.REX_FROM_ROBOT ? new RobotColumnBFactory(this) : null;
        }

        public override ColumnBData CreateEmptyData()
        {
            // The empty data is bound to this extension, as the pages expect when they read
            // ThisData.
            return new ColumnBData(this);
        }
    }
}
