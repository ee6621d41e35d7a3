using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls.Forms.CREXToolbox;
using REX.DSteelConnBeamData;
using AppResources = REX.DSteelConnB2C.Properties.Resources;

namespace REX.DSteelConnB2C.Resources.Dialogs
{
    /// <summary>
    /// The main control of the joint editor: the menu and toolbar (Run, Close, Help), the toolbox
    /// of the pages on the left, the page area, and the status bar, under the names REXUI finds.
    /// </summary>
    public class MainControl : REXExtensionMainControl
    {
        private System.ComponentModel.IContainer components;
        private ToolStripContainer ToolStripContainer;
        private StatusStrip Status;
        private ToolStripStatusLabel StatusHeaderLabel;
        private ToolStripStatusLabel StatusLabel;
        private ToolStripProgressBar StatusProgress;
        private SplitContainer HSplit;
        private SplitContainer VSplit;
        private HostToolbox Toolbox;
        private ToolStripContainer ToolStripContainerInner;
        private ToolStrip ToolBarInner;
        private Panel DialogContainer;
        private Panel ViewContainer;
        private Panel NoteContainer;
        private TabControl TabControl;
        private TabPage TabDialog;
        private TabPage TabView;
        private TabPage TabNote;
        private MenuStrip Menu;
        private ToolStripMenuItem MenuItemFile;
        private ToolStripMenuItem MenuItemCalc;
        private ToolStripMenuItem MenuItemClose;
        private ToolStripMenuItem MenuItemHelp;
        private ToolStripMenuItem MenuItemAbout;
        private ToolStrip ToolBar;
        private ToolStripButton ToolStripButtonCalc;
        private ToolStripButton ToolStripButtonHelp;
        private ToolStrip ToolMenu;
        private ImageList ListImageListLarge;
        private ImageList ListImageListSmall;

        public MainControl(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        public override System.ComponentModel.IContainer Components
        {
            get { return components; }
        }

        /// <summary>
        /// Fills the toolbox icons of the pages, in the order of the pages, with the web or flange
        /// set of the joint's beam type.
        /// </summary>
        public void SetImageList()
        {
            bool web = ((Extension)ThisExtension).Data.Selection.beamType == Data.SelectionParams.BeamType.web;
            string[] names = new string[]
            {
                web ? "List_WebGeom" : "List_Geom", web ? "List_WebProfiles" : "List_Profiles", web ? "List_WebAngle" : "List_Angle",
                web ? "List_WebPlate" : "List_Plate", web ? "List_WebBrackets" : "List_Brackets", "List_WeldsAnglePlate", "List_WeldsSeatBracket",
                web ? "List_WebSeats" : "List_Seats", web ? "List_WebBoltsPlate" : "List_BoltsPlate", web ? "List_WebBoltsAngle" : "List_BoltsAngle",
                web ? "List_WebBoltsBrackets" : "List_BoltsBrackets", web ? "List_WebBoltsSeats" : "List_BoltsSeats"
            };
            ListImageListLarge.Images.Clear();
            ListImageListSmall.Images.Clear();
            foreach (string name in names)
            {
                Bitmap image = (Bitmap)AppResources.ResourceManager.GetObject(name);
                ListImageListLarge.Images.Add(image);
                ListImageListSmall.Images.Add(image);
            }
        }

        private void Toolbox_SelectItem_1(object sender, ItemSelectionEventArgs e)
        {
            Toolbox_SelectItem(sender, e);
        }

        private void VSplit_SplitterMoved(object sender, SplitterEventArgs e)
        {
            ThisExtension.Layout.Update();
        }

        private void Item_Click(object sender, System.EventArgs e)
        {
            REXCommand Com = null;
            switch (((ToolStripItem)sender).Name)
            {
                case "MenuItemCalc":
                case "ToolStripButtonCalc":
                    Com = new REXCommand(REXCommandType.CalculationStart);
                    break;
                case "MenuItemClose":
                    Com = new REXCommand(REXCommandType.Close);
                    break;
                case "MenuItemHelp":
                case "ToolStripButtonHelp":
                    Com = new REXCommand(REXCommandType.HelpOpenOnline);
                    break;
                case "MenuItemAbout":
                    Com = new REXCommand(REXCommandType.AboutThisExtensionBox);
                    break;
            }
            if (Com != null)
            {
                ThisExtension.Command(ref Com);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ToolStripMenuItem MenuItem(string name, string text, Image image)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, image) { Name = name };
            item.Click += Item_Click;
            return item;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ListImageListLarge = new ImageList(components) { Tag = "ListImageListLarge", ImageSize = new Size(32, 32), ColorDepth = ColorDepth.Depth24Bit };
            ListImageListSmall = new ImageList(components) { Tag = "ListImageListSmall", ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth24Bit };

            MenuItemCalc = MenuItem("MenuItemCalc", "Run", AppResources.TOOLBAR_calculate);
            MenuItemClose = MenuItem("MenuItemClose", "Close", AppResources.TOOLBAR_close);
            MenuItemHelp = MenuItem("MenuItemHelp", "Help", AppResources.TOOLBAR_help);
            MenuItemAbout = MenuItem("MenuItemAbout", "About", AppResources.TOOLBAR_info);
            MenuItemFile = new ToolStripMenuItem("File") { Name = "MenuItemFile" };
            MenuItemFile.DropDownItems.AddRange(new ToolStripItem[] { MenuItemCalc, new ToolStripSeparator(), MenuItemClose });
            ToolStripMenuItem help = new ToolStripMenuItem("Help") { Name = "MenuItemHelpGroup" };
            help.DropDownItems.AddRange(new ToolStripItem[] { MenuItemHelp, MenuItemAbout });
            Menu = new MenuStrip { Name = "Menu", Dock = DockStyle.None };
            Menu.Items.AddRange(new ToolStripItem[] { MenuItemFile, help });

            ToolStripButtonCalc = new ToolStripButton("Run", AppResources.TOOLBAR_calculate) { Name = "ToolStripButtonCalc" };
            ToolStripButtonCalc.Click += Item_Click;
            ToolStripButtonHelp = new ToolStripButton("Help", AppResources.TOOLBAR_help) { Name = "ToolStripButtonHelp", DisplayStyle = ToolStripItemDisplayStyle.Image };
            ToolStripButtonHelp.Click += Item_Click;
            ToolBar = new ToolStrip { Name = "ToolBar", Dock = DockStyle.None };
            ToolBar.Items.AddRange(new ToolStripItem[] { ToolStripButtonCalc, new ToolStripSeparator(), ToolStripButtonHelp });
            ToolMenu = new ToolStrip { Name = "ToolMenu", Dock = DockStyle.None, Visible = false };

            StatusHeaderLabel = new ToolStripStatusLabel { Name = "StatusHeaderLabel" };
            StatusLabel = new ToolStripStatusLabel { Name = "StatusLabel", Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            StatusProgress = new ToolStripProgressBar { Name = "StatusProgress", Visible = false };
            Status = new StatusStrip { Name = "Status", Dock = DockStyle.None, SizingGrip = false };
            Status.Items.AddRange(new ToolStripItem[] { StatusHeaderLabel, StatusLabel, StatusProgress });

            DialogContainer = new Panel { Name = "DialogContainer", Dock = DockStyle.Fill, AutoScroll = true };
            ViewContainer = new Panel { Name = "ViewContainer", Dock = DockStyle.Fill, Visible = false };
            NoteContainer = new Panel { Name = "NoteContainer", Dock = DockStyle.Fill, Visible = false };
            TabDialog = new TabPage("Dialog") { Name = "TabDialog" };
            TabView = new TabPage("View") { Name = "TabView" };
            TabNote = new TabPage("Report") { Name = "TabNote" };
            TabControl = new TabControl { Name = "TabControl", Dock = DockStyle.Top, Visible = false };
            TabControl.Controls.AddRange(new Control[] { TabDialog, TabView, TabNote });
            ToolBarInner = new ToolStrip { Name = "ToolBarInner", Dock = DockStyle.None, Visible = false };

            ToolStripContainerInner = new ToolStripContainer { Name = "ToolStripContainerInner", Dock = DockStyle.Fill };
            ToolStripContainerInner.ContentPanel.Controls.AddRange(new Control[] { DialogContainer, ViewContainer, TabControl, NoteContainer });
            ToolStripContainerInner.TopToolStripPanel.Controls.Add(ToolBarInner);

            Toolbox = new HostToolbox(false) { Name = "Toolbox", Dock = DockStyle.Fill, ShowItemMenu = false, ShowTabMenu = false };
            Toolbox.SelectItem += Toolbox_SelectItem_1;

            VSplit = new SplitContainer { Name = "VSplit", Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            VSplit.Panel1.Controls.Add(Toolbox);
            VSplit.Panel2.Controls.Add(ToolStripContainerInner);
            VSplit.SplitterMoved += VSplit_SplitterMoved;

            HSplit = new SplitContainer { Name = "HSplit", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, FixedPanel = FixedPanel.Panel2, Panel2Collapsed = true };
            HSplit.Panel1.Controls.Add(VSplit);

            ToolStripContainer = new ToolStripContainer { Name = "ToolStripContainer", Dock = DockStyle.Fill };
            ToolStripContainer.ContentPanel.Controls.Add(HSplit);
            ToolStripContainer.TopToolStripPanel.Controls.Add(ToolMenu);
            ToolStripContainer.TopToolStripPanel.Controls.Add(ToolBar);
            ToolStripContainer.TopToolStripPanel.Controls.Add(Menu);
            ToolStripContainer.BottomToolStripPanel.Controls.Add(Status);

            SuspendLayout();
            Controls.Add(ToolStripContainer);
            Name = "MainControl";
            Size = new Size(1000, 640);
            VSplit.SplitterDistance = 180;
            ResumeLayout(false);
        }
    }
}
