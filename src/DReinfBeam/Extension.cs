using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Reinforcement;
using REX.Common.Revit.Concrete;
using REX.Common.Structural.Concrete;
using REX.API.Reinforcement.Beam;
using REX.DReinfBeam.Resources.Dialogs;
using REX.DReinfBeam.Resources.Strings;
using REX.Reinforcement.ReinfAreas.CalculationPoints;

namespace REX.DReinfBeam
{
    /// <summary>
    /// The RC beam module: its data, pages and the factory of the host it runs in (BIM host,
    /// analysis host, other), which reads the beam, generates its reinforcement and writes it back.
    /// </summary>
    internal sealed partial class Extension : REXExtension
    {
        Data DataRef;
        REXResults ResultsRef;
        ReinfFactory RnfFactory;
        ExtensionAPI ExtensionAPIRef;
        MainForm FormRef;
        MainControl ControlRef;

        #region pages
        public UserControlGeomAsd userControlGeomAsd;
        public UserControlGeomAsdSection userControlGeomAsdSection;
        public UserControlStirrup userControlStirrup;
        public UserControlStirrupZone userControlStirrupZone;
        public UserControlBarsMain userControlBarsMain;
        public UserControlBarsAdd userControlBarsAdd;
        public UserControlBarsAdd2 userControlBarsAdd2;
        public uctrBarDivision userControlBarDivision;
        public UserControlReinfAreas userControlReinfAreas;
        public UserControlMountingParts userControlMountingParts;
        public UserControlDraw userControlDraw;
        #endregion

        #region API
        public REX.API.Reinforcement.Beam.Geometry API_Geometry { get; } = new REX.API.Reinforcement.Beam.Geometry();
        public BarsAdditional API_BarsAdditionalBottom { get; } = new BarsAdditional();
        public BarsAdditional API_BarsAdditionalTop { get; } = new BarsAdditional();
        public BarsMain API_BarsMain { get; } = new BarsMain();
        public Stirrups API_Stirrups { get; } = new Stirrups();
        public StirrupsDistribution API_StirrupsDistribution { get; } = new StirrupsDistribution();
        public ReinforcementAreas API_ReinforcementAreas { get; } = new ReinforcementAreas();
        #endregion

        /// <summary>
        /// Arbitrary (user's) bars may be kept on the element.
        /// </summary>
        public bool IsArbitrary;
        /// <summary>
        /// The mounting parts page is offered (the BIM host found mounting part families).
        /// </summary>
        public bool IsMountPartPanel;
        /// <summary>
        /// The required areas come from the analysis host (theoretical results) instead of the user's positions.
        /// </summary>
        public bool IsAreaFromRobot;
        /// <summary>
        /// The required areas come from the host's results package.
        /// </summary>
        public bool IsResultsBuilderArea;

        public Extension(REXApplication App) : base(App)
        {
            DataRef = new Data(this);
            IsArbitrary = true;
        }

        /// <summary>
        /// The module's data.
        /// </summary>
        public new Data Data => DataRef;

        /// <summary>
        /// The factory of the host the module runs in.
        /// </summary>
        public ReinfFactory ReinfFactory => RnfFactory;

        /// <summary>
        /// The stirrups' cover.
        /// </summary>
        public double GetCover => DataRef.FormsStrr.Cover;

        /// <summary>
        /// The stirrups' bar type.
        /// </summary>
        public REXBar GetBarsStirrpus => DataRef.FormsStrr.RebarStr;

        public override bool OnInitialize()
        {
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
                ExtensionContext.Control.RegionalSettingsSupport = true;
            return base.OnInitialize();
        }

        public override void OnCreate()
        {
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
                Revit.AutoSelectionRestore = true;

            if (RnfFactory == null)
            {
                base.OnCreate();
                bool api = ExtensionContext.Control.APIContext;
                if (ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
                {
                    if (api)
                        RnfFactory = new ReinfFactoryRevitAPI(this);
                    else
                        RnfFactory = new ReinfFactoryRevit(this);
                }
                else if (ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
                {
                    if (api)
                        RnfFactory = new ReinfFactoryRobotAPI(this);
                    else
                        RnfFactory = new ReinfFactoryRobot(this);
                    IsArbitrary = false;
                }
                else
                {
                    if (api)
                        RnfFactory = new ReinfFactoryOtherAPI(this);
                    else
                        RnfFactory = new ReinfFactoryOther(this);
                }
            }
            RnfFactory.OnCreate();
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
            if (userControlDraw == null)
            {
                userControlDraw = new UserControlDraw(this);
                userControlDraw.SizeChanged += (sender, e) => DrawPreview();
            }
            if (userControlGeomAsd == null)
                userControlGeomAsd = new UserControlGeomAsd(this);
            if (userControlGeomAsdSection == null)
                userControlGeomAsdSection = new UserControlGeomAsdSection(this);
            if (userControlStirrup == null)
                userControlStirrup = new UserControlStirrup(this);
            if (userControlStirrupZone == null)
                userControlStirrupZone = new UserControlStirrupZone(this);
            if (userControlBarsMain == null)
                userControlBarsMain = new UserControlBarsMain(this);
            if (userControlBarsAdd == null)
                userControlBarsAdd = new UserControlBarsAdd(this);
            if (userControlBarsAdd2 == null)
                userControlBarsAdd2 = new UserControlBarsAdd2(this);
            if (userControlBarDivision == null)
                userControlBarDivision = new uctrBarDivision(this);
            if (IsMountPartPanel && userControlMountingParts == null)
                userControlMountingParts = new UserControlMountingParts(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            System.SetCaption();
            // The page (dialog) and the preview (view) are tabs; the window keeps its size (sized to a page in a tab, it shrinks).
            Layout.ConstOptions = REXELayoutConstOptions.MENU_LAYOUTS & ~(long)REXUI.SetupOptions.AutoSizeForm;
            Layout.ConstOptions |= REXELayoutConstOptions.MENU_LAYOUTS_LIST;
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L1", "", Texts.ListType1, 6, userControlGeomAsd, userControlDraw, 0));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L2", "", Texts.ListType2, 6, userControlGeomAsdSection, userControlDraw, 1));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L3", "", Texts.ListType3, 6, userControlStirrup, userControlDraw, 2));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L4", "", Texts.ListType4, 6, userControlStirrupZone, userControlDraw, 3));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L5", "", Texts.ListType5, 6, userControlBarsMain, userControlDraw, 4));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L6", "", Texts.ListType6, 6, userControlBarsAdd, userControlDraw, 5));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L7", "", Texts.ListType7, 6, userControlBarsAdd2, userControlDraw, 6));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L8", "", Texts.List_BarDivision, 6, userControlBarDivision, userControlDraw, 7));
            if (IsMountPartPanel)
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L10", "", Texts.ListType10, 6, userControlMountingParts, userControlDraw, 9));
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            RnfFactory.OnSetDialogs();

            // The preview first: the pages draw on it while they are filled from the data.
            userControlDraw.SetDialog();
            userControlGeomAsd.SetDialog();
            userControlGeomAsd.SetLayout();
            userControlGeomAsdSection.SetDialog();
            userControlGeomAsdSection.SetLayout();
            userControlStirrup.SetDialog();
            userControlStirrup.SetLayout();
            userControlStirrupZone.SetDialog();
            userControlStirrupZone.SetLayout();
            userControlBarsMain.SetDialog();
            userControlBarsMain.SetLayout();
            userControlBarsAdd.SetDialog();
            userControlBarsAdd.SetLayout();
            userControlBarsAdd2.SetDialog();
            userControlBarsAdd2.SetLayout();
            userControlBarDivision.SetDialog();
            userControlBarDivision.SetLayout();
            if (userControlReinfAreas != null)
            {
                userControlReinfAreas.SetDialog();
                userControlReinfAreas.SetLayout();
            }
            if (IsMountPartPanel && userControlMountingParts != null)
            {
                userControlMountingParts.SetDialog();
                userControlMountingParts.SetLayout();
            }
        }

        /// <summary>
        /// The preview (the pages' view) shows the drawing of the page shown: geometry, section, stirrups, zones, main
        /// bars, bottom and top additional bars, bar division, areas (the mounting parts the geometry's). A new size
        /// clears the drawing control, so the preview is drawn again at its size.
        /// </summary>
        private void DrawPreview()
        {
            REXLayoutItem Page = Layout.Current;
            if (Page == null || Page.View != userControlDraw)
                return;
            userControlDraw.SetDialog();
            userControlDraw.SetLayout(Page.Name == "L8" ? 11 : Math.Max(0, Array.IndexOf(new[] { "L1", "L3", "L4", "L5", "L7", "L6", "L2", "L9" }, Page.Name)));
        }

        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);
            if (Activate)
                DrawPreview();
        }

        public override void OnDataLoaded(bool Result)
        {
            base.OnDataLoaded(Result);
            RnfFactory.OnDataLoaded(Result);
        }

        public override void OnRun()
        {
            base.OnRun();
            RnfFactory.OnRun();
        }

        public override bool OnClear(out bool Implemented)
        {
            Implemented = true;
            return RnfFactory.OnClear();
        }

        public override void OnSetData()
        {
            base.OnSetData();

            // Every page copies its values into the data (pages exist only with a UI); the factory then keeps them in range.
            if (userControlDraw != null)
            {
                userControlGeomAsd.SetData();
                userControlGeomAsdSection.SetData();
                userControlStirrup.SetData();
                userControlStirrupZone.SetData();
                userControlBarsMain.SetData();
                userControlBarsAdd.SetData();
                userControlBarsAdd2.SetData();
                userControlBarDivision.SetData();
                if (userControlReinfAreas != null)
                    userControlReinfAreas.SetData();
                if (IsMountPartPanel && userControlMountingParts != null)
                    userControlMountingParts.SetData();
                userControlDraw.SetData();
            }

            RnfFactory.OnDataBack();
        }

        public override void OnClose()
        {
            base.OnClose();
            if (RnfFactory != null)
                RnfFactory.OnClose();
        }

        public override REXData GetData()
        {
            return DataRef;
        }

        /// <summary>
        /// The module keeps no results of its own: its result is the reinforcement in the host.
        /// </summary>
        public override REXResults GetResults()
        {
            if (ResultsRef == null)
                ResultsRef = new REXResults(this);
            return ResultsRef;
        }

        public override object GetAPI()
        {
            if (ExtensionAPIRef == null)
                ExtensionAPIRef = new ExtensionAPI(this);
            return ExtensionAPIRef;
        }

        public override REXExtensionForm GetForm()
        {
            if (FormRef == null)
                FormRef = new MainForm(this);
            return FormRef;
        }

        public override REXExtensionControl GetControl()
        {
            if (ControlRef == null)
                ControlRef = new MainControl(this);
            return ControlRef;
        }

        /// <summary>
        /// The message of a section or bar manager's exception; true when it is blocking (bars,
        /// hooks or shapes missing), false for a warning.
        /// </summary>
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

        /// <summary>
        /// Records the managers' exceptions: warnings until the first blocking error, which is
        /// also shown (with a UI).
        /// </summary>
        public void GenerateError(List<REXRevitException> exceptions)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                for (int i = 0; i < exceptions.Count; i++)
                {
                    string str = "";
                    if (GenerateError(exceptions[i], out str))
                    {
                        System.SystemBase.Errors.AddError("MyError", str, null, REXErrorLevel.eError);
                        MessageBox.Show(GetWindowForParent(), str, Texts.REX_ModuleDescription, MessageBoxButtons.OK);
                        ExtensionContext.Control.ShowErrorsDialog = false;
                        break;
                    }
                    else
                        System.SystemBase.Errors.AddError("MyError", str, null, REXErrorLevel.eWarning);
                }
            }
        }

        /// <summary>
        /// Records an error of the module (with a UI); an error is also shown at once.
        /// </summary>
        public void GenerateError(string s, REXErrorLevel level)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                System.SystemBase.Errors.AddError("MyError", s, null, level);
                if (level == REXErrorLevel.eError)
                {
                    MessageBox.Show(GetWindowForParent(), s, Texts.REX_ModuleDescription, MessageBoxButtons.OK);
                    ExtensionContext.Control.ShowErrorsDialog = false;
                }
                else if (s == "")
                    ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }

        /// <summary>
        /// Adds the required areas page (once) or takes it away.
        /// </summary>
        public void ShowReinfAreaLayout(bool Show)
        {
            if (ExtensionContext.Control.NoUI)
                return;
            if (Show)
            {
                if (userControlReinfAreas == null)
                {
                    userControlReinfAreas = new UserControlReinfAreas(this);
                    Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L9", "", Texts.ListType9, 6, userControlReinfAreas, userControlDraw, 8));
                    Layout.Setup();
                }
            }
            else if (Layout.GetItem("L9") != null)
                Layout.RemoveLayout("L9");
        }

        /// <summary>
        /// A clean data for the next element of an API run.
        /// </summary>
        public void CreateNewData()
        {
            DataRef = new Data(this);
            DataRef.SetDefaults();
        }

        /// <summary>
        /// Clears the errors of an earlier run.
        /// </summary>
        public void ClearErrors()
        {
            System.SystemBase.Errors.Clear();
        }

        /// <summary>
        /// Drops the required areas read from the analysis host: the areas are the user's again.
        /// </summary>
        public void ClearRobotData()
        {
            IsAreaFromRobot = false;
            IsResultsBuilderArea = false;
            DataRef.FormsAreas.TheoreticalReinf.Clear();
        }

        /// <summary>
        /// Reads the theoretical results of the host again (BIM host only).
        /// </summary>
        public bool UpdateTheoreticalResults()
        {
            ReinfFactoryRevit factory = RnfFactory as ReinfFactoryRevit;
            return factory != null && factory.UpdateTheoreticalResults();
        }

        /// <summary>
        /// The host's theoretical result packages (BIM host only).
        /// </summary>
        public List<object> GetTheoreticalResultPackages()
        {
            ReinfFactoryRevit factory = RnfFactory as ReinfFactoryRevit;
            return factory != null ? factory.GetTheoreticalResultPackages() : new List<object>();
        }

        /// <summary>
        /// Asks for a CSV file of required areas (position; top area; bottom area per line) and
        /// takes its rows as the beam's theoretical reinforcement.
        /// </summary>
        public bool ReadCsvFile()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = Texts.REX_CsvFilter;
                if (dlg.ShowDialog(GetWindowForParent()) != DialogResult.OK)
                    return false;
                return ReadCsvFile(dlg.FileName);
            }
        }

        /// <summary>
        /// Reads required areas from a CSV file: each line is "position;top;bottom" (',' or ';'
        /// separated, lengths and areas in the base units); a line that does not parse is refused with the module's message.
        /// </summary>
        public bool ReadCsvFile(string FileName)
        {
            List<ReinfArea> areas = new List<ReinfArea>();
            foreach (string line in File.ReadAllLines(FileName))
            {
                if (line.Trim() == "")
                    continue;
                string[] items = line.Split(new char[] { ';', ',', '\t' });
                double pos, top, bottom;
                if (items.Length < 3
                    || !double.TryParse(items[0], global::System.Globalization.NumberStyles.Float, global::System.Globalization.CultureInfo.InvariantCulture, out pos)
                    || !double.TryParse(items[1], global::System.Globalization.NumberStyles.Float, global::System.Globalization.CultureInfo.InvariantCulture, out top)
                    || !double.TryParse(items[2], global::System.Globalization.NumberStyles.Float, global::System.Globalization.CultureInfo.InvariantCulture, out bottom))
                {
                    ShowMessageBox(GetWindowForParent(), Texts.Error_CsvPaste, MessageBoxButtons.OK);
                    return false;
                }
                REX.Reinforcement.ReinfAreas.CalculationPoints.ReinfAreaBeam area = new REX.Reinforcement.ReinfAreas.CalculationPoints.ReinfAreaBeam(pos);
                area.ReinfAlongTop = top;
                area.ReinfAlongBottom = bottom;
                areas.Add(area);
            }
            DataRef.FormsAreas.TheoreticalReinf.Clear();
            DataRef.FormsAreas.TheoreticalReinf.AddRange(areas);
            IsAreaFromRobot = true;
            IsResultsBuilderArea = false;
            return true;
        }
    }

    /// <summary>
    /// The module's main window: the modules' shared one.
    /// </summary>
    internal class MainForm : REXModuleMainForm<MainForm>
    {
        public MainForm(REXExtension Ext) : base(Ext)
        {
        }
    }

    /// <summary>
    /// The module's main control: the modules' shared one (menus, toolbar, page toolbox). The window's calculation
    /// command (which generates the reinforcement in the host) is offered at the top of the tool menu's File
    /// drop-down, above Close.
    /// </summary>
    internal class MainControl : REXModuleMainControl
    {
        public MainControl(REXExtension Ext) : base(Ext)
        {
            ToolStripItem Calc = ((ToolStripMenuItem)((MenuStrip)Controls.Find("Menu", true)[0]).Items["MenuItemCalculations"]).DropDownItems["MenuItemCalc"];
            ((ToolStripDropDownItem)((ToolStrip)Controls.Find("ToolMenu", true)[0]).Items["ToolStripButtonFile"]).DropDownItems.Insert(0, Calc);
        }
    }
}
