using REX.Controls.Forms.CREXToolbox;
using REX.SLVCombinations.Resources.Other;

namespace REX.SLVCombinations.Resources.Dialogs
{
    public class MainControl : REX.Common.REXExtensionMainControl
    {
        private global::System.ComponentModel.IContainer components;

        public MainControl(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        public override global::System.ComponentModel.IContainer Components
        {
            get
            {
                return components;
            }
        }

        private void Toolbox_SelectItem_1(object sender, ItemSelectionEventArgs e)
        {
            Toolbox_SelectItem(sender, e);
        }
        
        private void VSplit_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            ThisExtension.Layout.Update();
        }

        private void ToolBar_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            RunCommand(e.ClickedItem.Name);
        }

        private void ToolMenu_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            RunCommand(e.ClickedItem.Name);
        }

        private void RunCommand(string Name)
        {
            Autodesk.REX.Framework.REXCommand Com = null;

            switch (Name)
            {                
                case "MenuItemOpen":
                case "ToolStripButtonOpen":
                case "ToolStripMenuItemOpen":
                    ThisExtension.System.LoadFromFile(true);
                    return;
                case "MenuItemSave":                    
                case "ToolStripButtonSave":
                case "ToolStripMenuItemSave":
                    ThisExtension.System.SaveToFile(false, true);
                    return;
                case "MenuItemSaveAs":                    
                case "ToolStripMenuItemSaveAs":
                    Com = new Autodesk.REX.Framework.REXCommand(Autodesk.REX.Framework.REXCommandType.OvOther, "SaveNotesAs");                    
                    break;
                case "MenuItemCalc":
                case "ToolStripButtonCalc":
                case "ToolStripMenuItemCalc":
                    Com = new Autodesk.REX.Framework.REXCommand(Autodesk.REX.Framework.REXCommandType.CalculationStart);                  
                    break;
                case "MenuItemHelpIndex":
                case "ToolStripButtonHelp":
                case "ToolStripMenuItemHelp":
                    Com = new Autodesk.REX.Framework.REXCommand(Autodesk.REX.Framework.REXCommandType.HelpOpenOnline);
                    break;
                case "MenuItemClose":
                case "ToolStripMenuItemClose":
                    Com = new Autodesk.REX.Framework.REXCommand(Autodesk.REX.Framework.REXCommandType.Close);
                    break;
                case "MenuItemAbout":
                case "ToolStripMenuItemAbout":
                    Com = new Autodesk.REX.Framework.REXCommand(Autodesk.REX.Framework.REXCommandType.AboutThisExtensionBox);
                    break;

                case "MenuItemPrint":
                case "ToolStripMenuItemPrint":
                    Com = new Autodesk.REX.Framework.REXCommand(Autodesk.REX.Framework.REXCommandType.OvOther, "Print");
                    break;
                    
            }

            if (Com != null)
            {
                ThisExtension.Command(ref Com);
            }
        }


        private void MenuItemSave_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void MenuItemSaveAs_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void MenuItemPrint_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void MenuItemClose_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void MenuItemCalc_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void MenuItemHelpIndex_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void MenuItemAbout_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }



        private void MenuItemOpen_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void ToolStripMenuItemOpen_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void ToolStripMenuItemSave_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void ToolStripMenuItemSaveAs_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void ToolStripMenuItemPrint_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void ToolStripMenuItemClose_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void ToolStripMenuItemCalc_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void ToolStripMenuItemHelp_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }

        private void ToolStripMenuItemAbout_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripMenuItem)sender).Name);
        }



        private void ToolStripButtonOpen_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripButton)sender).Name);
        }

        private void ToolStripButtonSave_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripButton)sender).Name);
        }

        private void ToolStripButtonCalc_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripButton)sender).Name);
        }

        private void ToolStripButtonHelp_Click(object sender, System.EventArgs e)
        {
            RunCommand(((System.Windows.Forms.ToolStripButton)sender).Name);
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MainControl));
            global::REX.Controls.Forms.CREXToolbox.Toolbox.Tab tab1 = new global::REX.Controls.Forms.CREXToolbox.Toolbox.Tab();
            global::REX.Controls.Forms.CREXToolbox.Toolbox.Item item1 = new global::REX.Controls.Forms.CREXToolbox.Toolbox.Item();
            global::REX.Controls.Forms.CREXToolbox.Toolbox.Item item2 = new global::REX.Controls.Forms.CREXToolbox.Toolbox.Item();
            global::REX.Controls.Forms.CREXToolbox.Toolbox.Item item3 = new global::REX.Controls.Forms.CREXToolbox.Toolbox.Item();
            this.ToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.Status = new System.Windows.Forms.StatusStrip();
            this.StatusHeaderLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.HSplit = new System.Windows.Forms.SplitContainer();
            this.VSplit = new System.Windows.Forms.SplitContainer();
            this.Toolbox = new global::REX.Controls.Forms.CREXToolbox.HostToolbox(false);
            this.ToolStripContainerInner = new System.Windows.Forms.ToolStripContainer();
            this.DialogContainer = new System.Windows.Forms.Panel();
            this.ViewContainer = new System.Windows.Forms.Panel();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.TabDialog = new System.Windows.Forms.TabPage();
            this.TabView = new System.Windows.Forms.TabPage();
            this.TabNote = new System.Windows.Forms.TabPage();
            this.NoteContainer = new System.Windows.Forms.Panel();
            this.WebBrowser = new System.Windows.Forms.WebBrowser();
            this.ToolBarInner = new System.Windows.Forms.ToolStrip();
            this.Menu = new System.Windows.Forms.MenuStrip();
            this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCalculations = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemHelpIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolMenu = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonFile = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparatorAPrint = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripButtonHelpDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolBar = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparatorBC = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonCalc = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparatorAC = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ButtonOpen = new System.Windows.Forms.ToolStripButton();
            this.ButtonSave = new System.Windows.Forms.ToolStripButton();
            this.ListImageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.ListImageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.ToolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.ToolStripContainer.ContentPanel.SuspendLayout();
            this.ToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.ToolStripContainer.SuspendLayout();
            this.Status.SuspendLayout();
            this.HSplit.Panel1.SuspendLayout();
            this.HSplit.SuspendLayout();
            this.VSplit.Panel1.SuspendLayout();
            this.VSplit.Panel2.SuspendLayout();
            this.VSplit.SuspendLayout();
            this.ToolStripContainerInner.ContentPanel.SuspendLayout();
            this.ToolStripContainerInner.TopToolStripPanel.SuspendLayout();
            this.ToolStripContainerInner.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.NoteContainer.SuspendLayout();
            this.Menu.SuspendLayout();
            this.ToolMenu.SuspendLayout();
            this.ToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStripContainer
            // 
            // 
            // ToolStripContainer.BottomToolStripPanel
            // 
            this.ToolStripContainer.BottomToolStripPanel.Controls.Add(this.Status);
            // 
            // ToolStripContainer.ContentPanel
            // 
            this.ToolStripContainer.ContentPanel.Controls.Add(this.HSplit);
            resources.ApplyResources(this.ToolStripContainer.ContentPanel, "ToolStripContainer.ContentPanel");
            resources.ApplyResources(this.ToolStripContainer, "ToolStripContainer");
            this.ToolStripContainer.Name = "ToolStripContainer";
            // 
            // ToolStripContainer.TopToolStripPanel
            // 
            this.ToolStripContainer.TopToolStripPanel.Controls.Add(this.Menu);
            this.ToolStripContainer.TopToolStripPanel.Controls.Add(this.ToolBar);
            this.ToolStripContainer.TopToolStripPanel.Controls.Add(this.ToolMenu);
            // 
            // Status
            // 
            this.Status.AllowItemReorder = true;
            resources.ApplyResources(this.Status, "Status");
            this.Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusHeaderLabel,
            this.StatusLabel,
            this.StatusProgress});
            this.Status.Name = "Status";
            this.Status.SizingGrip = false;
            // 
            // StatusHeaderLabel
            // 
            this.StatusHeaderLabel.Name = "StatusHeaderLabel";
            resources.ApplyResources(this.StatusHeaderLabel, "StatusHeaderLabel");
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            resources.ApplyResources(this.StatusLabel, "StatusLabel");
            this.StatusLabel.Spring = true;
            // 
            // StatusProgress
            // 
            this.StatusProgress.Name = "StatusProgress";
            resources.ApplyResources(this.StatusProgress, "StatusProgress");
            // 
            // HSplit
            // 
            resources.ApplyResources(this.HSplit, "HSplit");
            this.HSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.HSplit.Name = "HSplit";
            // 
            // HSplit.Panel1
            // 
            this.HSplit.Panel1.Controls.Add(this.VSplit);
            // 
            // VSplit
            // 
            resources.ApplyResources(this.VSplit, "VSplit");
            this.VSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.VSplit.Name = "VSplit";
            // 
            // VSplit.Panel1
            // 
            this.VSplit.Panel1.Controls.Add(this.Toolbox);
            // 
            // VSplit.Panel2
            // 
            this.VSplit.Panel2.Controls.Add(this.ToolStripContainerInner);
            this.VSplit.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.VSplit_SplitterMoved);
            // 
            // Toolbox
            // 
            this.Toolbox.BackColorGradientEnd = global::System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(225)))), ((int)(((byte)(208)))));
            this.Toolbox.BackColorGradientStart = global::System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(240)))), ((int)(((byte)(229)))));
            this.Toolbox.BorderColor = global::System.Drawing.Color.Empty;
            tab1.Name = null;
            tab1.Tag = null;
            tab1.Text = "Category";
            this.Toolbox.Categories.AddRange(new REX.Controls.Forms.CREXToolbox.Toolbox.Tab[] {
            tab1});
            resources.ApplyResources(this.Toolbox, "Toolbox");
            this.Toolbox.ItemHoverColor = global::System.Drawing.Color.LightBlue;
            this.Toolbox.ItemHoverColorBottom = global::System.Drawing.Color.LightBlue;
            item1.Name = null;
            item1.Tag = null;
            item1.Text = "Item";
            item1.Tooltip = "Item";
            item1.TransparentColor = global::System.Drawing.Color.Empty;
            item2.Name = null;
            item2.Tag = null;
            item2.Text = "Item";
            item2.Tooltip = "Item";
            item2.TransparentColor = global::System.Drawing.Color.Empty;
            item3.Name = null;
            item3.Tag = null;
            item3.Text = "Item";
            item3.Tooltip = "Item";
            item3.TransparentColor = global::System.Drawing.Color.Empty;
            this.Toolbox.Items.AddRange(new REX.Controls.Forms.CREXToolbox.Toolbox.Item[] {
            item1,
            item2,
            item3});
            this.Toolbox.ItemSelectBorderColor = global::System.Drawing.Color.Blue;
            this.Toolbox.ItemSelectColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(211)))), ((int)(((byte)(253)))));
            this.Toolbox.ItemSelectColorBottom = global::System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(145)))), ((int)(((byte)(251)))));
            this.Toolbox.ItemSelectHoverColor = global::System.Drawing.Color.PaleTurquoise;
            this.Toolbox.ItemSelectHoverColorBottom = global::System.Drawing.Color.PaleTurquoise;
            this.Toolbox.Name = "Toolbox";
            this.Toolbox.SelectedCategory = "";
            this.Toolbox.ShowItemMenu = false;
            this.Toolbox.ShowTabMenu = false;
            this.Toolbox.TabFont = new global::System.Drawing.Font("Arial", 9F, global::System.Drawing.FontStyle.Bold);
            this.Toolbox.TabSelectBorderColor = global::System.Drawing.Color.Blue;
            this.Toolbox.TabSelectColor = global::System.Drawing.Color.Lavender;
            this.Toolbox.TabSelectColorBottom = global::System.Drawing.Color.Lavender;
            this.Toolbox.SelectItem += new System.EventHandler<ItemSelectionEventArgs>(this.Toolbox_SelectItem_1);
            // 
            // ToolStripContainerInner
            // 
            // 
            // ToolStripContainerInner.ContentPanel
            // 
            this.ToolStripContainerInner.ContentPanel.Controls.Add(this.DialogContainer);
            this.ToolStripContainerInner.ContentPanel.Controls.Add(this.ViewContainer);
            this.ToolStripContainerInner.ContentPanel.Controls.Add(this.TabControl);
            this.ToolStripContainerInner.ContentPanel.Controls.Add(this.NoteContainer);
            resources.ApplyResources(this.ToolStripContainerInner.ContentPanel, "ToolStripContainerInner.ContentPanel");
            resources.ApplyResources(this.ToolStripContainerInner, "ToolStripContainerInner");
            this.ToolStripContainerInner.Name = "ToolStripContainerInner";
            // 
            // ToolStripContainerInner.TopToolStripPanel
            // 
            this.ToolStripContainerInner.TopToolStripPanel.Controls.Add(this.ToolBarInner);
            // 
            // DialogContainer
            // 
            resources.ApplyResources(this.DialogContainer, "DialogContainer");
            this.DialogContainer.Name = "DialogContainer";
            // 
            // ViewContainer
            // 
            resources.ApplyResources(this.ViewContainer, "ViewContainer");
            this.ViewContainer.Name = "ViewContainer";
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.TabDialog);
            this.TabControl.Controls.Add(this.TabView);
            this.TabControl.Controls.Add(this.TabNote);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Multiline = true;
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            // 
            // TabDialog
            // 
            resources.ApplyResources(this.TabDialog, "TabDialog");
            this.TabDialog.Name = "TabDialog";
            this.TabDialog.UseVisualStyleBackColor = true;
            // 
            // TabView
            // 
            resources.ApplyResources(this.TabView, "TabView");
            this.TabView.Name = "TabView";
            this.TabView.UseVisualStyleBackColor = true;
            // 
            // TabNote
            // 
            resources.ApplyResources(this.TabNote, "TabNote");
            this.TabNote.Name = "TabNote";
            this.TabNote.UseVisualStyleBackColor = true;
            // 
            // NoteContainer
            // 
            resources.ApplyResources(this.NoteContainer, "NoteContainer");
            this.NoteContainer.Controls.Add(this.WebBrowser);
            this.NoteContainer.MaximumSize = new global::System.Drawing.Size(680, 400);
            this.NoteContainer.MinimumSize = new global::System.Drawing.Size(680, 400);
            this.NoteContainer.Name = "NoteContainer";
            // 
            // WebBrowser
            // 
            resources.ApplyResources(this.WebBrowser, "WebBrowser");
            this.WebBrowser.MaximumSize = new global::System.Drawing.Size(680, 390);
            this.WebBrowser.MinimumSize = new global::System.Drawing.Size(680, 390);
            this.WebBrowser.Name = "WebBrowser";
            // 
            // ToolBarInner
            // 
            resources.ApplyResources(this.ToolBarInner, "ToolBarInner");
            this.ToolBarInner.Name = "ToolBarInner";
            // 
            // Menu
            // 
            resources.ApplyResources(this.Menu, "Menu");
            this.Menu.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Visible;
            this.Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile,
            this.MenuItemCalculations,
            this.MenuItemHelp});
            this.Menu.Name = "Menu";
            // 
            // MenuItemFile
            // 
            this.MenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemOpen,
            this.MenuItemSave,
            this.MenuItemSaveAs,
            this.toolStripSeparator7,
            this.MenuItemPrint,
            this.toolStripSeparator8,
            this.MenuItemClose});
            this.MenuItemFile.Name = "MenuItemFile";
            resources.ApplyResources(this.MenuItemFile, "MenuItemFile");
            // 
            // MenuItemOpen
            // 
            this.MenuItemOpen.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_open;
            this.MenuItemOpen.Name = "MenuItemOpen";
            resources.ApplyResources(this.MenuItemOpen, "MenuItemOpen");
            this.MenuItemOpen.Click += new System.EventHandler(this.MenuItemOpen_Click);
            // 
            // MenuItemSave
            // 
            this.MenuItemSave.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_save;
            this.MenuItemSave.Name = "MenuItemSave";
            resources.ApplyResources(this.MenuItemSave, "MenuItemSave");
            this.MenuItemSave.Click += new System.EventHandler(this.MenuItemSave_Click);
            // 
            // MenuItemSaveAs
            // 
            this.MenuItemSaveAs.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_save_as;
            this.MenuItemSaveAs.Name = "MenuItemSaveAs";
            resources.ApplyResources(this.MenuItemSaveAs, "MenuItemSaveAs");
            this.MenuItemSaveAs.Click += new System.EventHandler(this.MenuItemSaveAs_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // MenuItemPrint
            // 
            this.MenuItemPrint.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_print;
            this.MenuItemPrint.Name = "MenuItemPrint";
            resources.ApplyResources(this.MenuItemPrint, "MenuItemPrint");
            this.MenuItemPrint.Click += new System.EventHandler(this.MenuItemPrint_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // MenuItemClose
            // 
            this.MenuItemClose.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_close;
            this.MenuItemClose.Name = "MenuItemClose";
            resources.ApplyResources(this.MenuItemClose, "MenuItemClose");
            this.MenuItemClose.Click += new System.EventHandler(this.MenuItemClose_Click);
            // 
            // MenuItemCalculations
            // 
            this.MenuItemCalculations.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCalc});
            this.MenuItemCalculations.Name = "MenuItemCalculations";
            resources.ApplyResources(this.MenuItemCalculations, "MenuItemCalculations");
            // 
            // MenuItemCalc
            // 
            this.MenuItemCalc.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_calculate;
            this.MenuItemCalc.Name = "MenuItemCalc";
            resources.ApplyResources(this.MenuItemCalc, "MenuItemCalc");
            this.MenuItemCalc.Click += new System.EventHandler(this.MenuItemCalc_Click);
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemHelpIndex,
            this.toolStripSeparator9,
            this.MenuItemAbout});
            this.MenuItemHelp.Name = "MenuItemHelp";
            resources.ApplyResources(this.MenuItemHelp, "MenuItemHelp");
            // 
            // MenuItemHelpIndex
            // 
            this.MenuItemHelpIndex.Name = "MenuItemHelpIndex";
            resources.ApplyResources(this.MenuItemHelpIndex, "MenuItemHelpIndex");
            this.MenuItemHelpIndex.Click += new System.EventHandler(this.MenuItemHelpIndex_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // MenuItemAbout
            // 
            this.MenuItemAbout.Name = "MenuItemAbout";
            resources.ApplyResources(this.MenuItemAbout, "MenuItemAbout");
            this.MenuItemAbout.Click += new System.EventHandler(this.MenuItemAbout_Click);
            // 
            // ToolMenu
            // 
            resources.ApplyResources(this.ToolMenu, "ToolMenu");
            this.ToolMenu.CanOverflow = false;
            this.ToolMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonFile,
            this.ToolStripButtonHelpDropDown});
            this.ToolMenu.LayoutStyle = global::System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.ToolMenu.Name = "ToolMenu";
            this.ToolMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ToolMenu_ItemClicked);
            // 
            // ToolStripButtonFile
            // 
            this.ToolStripButtonFile.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolStripButtonFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemSaveAs,
            this.toolStripSeparator6,
            this.ToolStripMenuItemPrint,
            this.ToolStripSeparatorAPrint,
            this.ToolStripMenuItemClose});
            resources.ApplyResources(this.ToolStripButtonFile, "ToolStripButtonFile");
            this.ToolStripButtonFile.Name = "ToolStripButtonFile";
            // 
            // ToolStripMenuItemSaveAs
            // 
            this.ToolStripMenuItemSaveAs.Name = "ToolStripMenuItemSaveAs";
            resources.ApplyResources(this.ToolStripMenuItemSaveAs, "ToolStripMenuItemSaveAs");
            this.ToolStripMenuItemSaveAs.Click += new System.EventHandler(this.ToolStripMenuItemSaveAs_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // ToolStripMenuItemPrint
            // 
            this.ToolStripMenuItemPrint.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_print;
            this.ToolStripMenuItemPrint.Name = "ToolStripMenuItemPrint";
            resources.ApplyResources(this.ToolStripMenuItemPrint, "ToolStripMenuItemPrint");
            this.ToolStripMenuItemPrint.Click += new System.EventHandler(this.ToolStripMenuItemPrint_Click);
            // 
            // ToolStripSeparatorAPrint
            // 
            this.ToolStripSeparatorAPrint.Name = "ToolStripSeparatorAPrint";
            resources.ApplyResources(this.ToolStripSeparatorAPrint, "ToolStripSeparatorAPrint");
            // 
            // ToolStripMenuItemClose
            // 
            this.ToolStripMenuItemClose.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_close;
            this.ToolStripMenuItemClose.Name = "ToolStripMenuItemClose";
            resources.ApplyResources(this.ToolStripMenuItemClose, "ToolStripMenuItemClose");
            this.ToolStripMenuItemClose.Click += new System.EventHandler(this.ToolStripMenuItemClose_Click);
            // 
            // ToolStripButtonHelpDropDown
            // 
            this.ToolStripButtonHelpDropDown.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolStripButtonHelpDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemHelp,
            this.toolStripSeparator13,
            this.ToolStripMenuItemAbout});
            resources.ApplyResources(this.ToolStripButtonHelpDropDown, "ToolStripButtonHelpDropDown");
            this.ToolStripButtonHelpDropDown.Name = "ToolStripButtonHelpDropDown";
            // 
            // ToolStripMenuItemHelp
            // 
            this.ToolStripMenuItemHelp.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_help;
            this.ToolStripMenuItemHelp.Name = "ToolStripMenuItemHelp";
            resources.ApplyResources(this.ToolStripMenuItemHelp, "ToolStripMenuItemHelp");
            this.ToolStripMenuItemHelp.Click += new System.EventHandler(this.ToolStripMenuItemHelp_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // ToolStripMenuItemAbout
            // 
            this.ToolStripMenuItemAbout.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_info;
            this.ToolStripMenuItemAbout.Name = "ToolStripMenuItemAbout";
            resources.ApplyResources(this.ToolStripMenuItemAbout, "ToolStripMenuItemAbout");
            this.ToolStripMenuItemAbout.Click += new System.EventHandler(this.ToolStripMenuItemAbout_Click);
            // 
            // ToolBar
            // 
            resources.ApplyResources(this.ToolBar, "ToolBar");
            this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonOpen,
            this.ToolStripButtonSave,
            this.ToolStripSeparatorBC,
            this.ToolStripButtonCalc,
            this.ToolStripSeparatorAC,
            this.ToolStripButtonHelp});
            this.ToolBar.LayoutStyle = global::System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.ToolBar.Name = "ToolBar";
            // 
            // ToolStripButtonOpen
            // 
            this.ToolStripButtonOpen.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonOpen.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_open;
            resources.ApplyResources(this.ToolStripButtonOpen, "ToolStripButtonOpen");
            this.ToolStripButtonOpen.Name = "ToolStripButtonOpen";
            this.ToolStripButtonOpen.Click += new System.EventHandler(this.ToolStripButtonOpen_Click);
            // 
            // ToolStripButtonSave
            // 
            this.ToolStripButtonSave.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonSave.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_save;
            resources.ApplyResources(this.ToolStripButtonSave, "ToolStripButtonSave");
            this.ToolStripButtonSave.Name = "ToolStripButtonSave";
            this.ToolStripButtonSave.Click += new System.EventHandler(this.ToolStripButtonSave_Click);
            // 
            // ToolStripSeparatorBC
            // 
            this.ToolStripSeparatorBC.Name = "ToolStripSeparatorBC";
            resources.ApplyResources(this.ToolStripSeparatorBC, "ToolStripSeparatorBC");
            // 
            // ToolStripButtonCalc
            // 
            this.ToolStripButtonCalc.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonCalc.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_calculate;
            resources.ApplyResources(this.ToolStripButtonCalc, "ToolStripButtonCalc");
            this.ToolStripButtonCalc.Name = "ToolStripButtonCalc";
            this.ToolStripButtonCalc.Click += new System.EventHandler(this.ToolStripButtonCalc_Click);
            // 
            // ToolStripSeparatorAC
            // 
            this.ToolStripSeparatorAC.Name = "ToolStripSeparatorAC";
            resources.ApplyResources(this.ToolStripSeparatorAC, "ToolStripSeparatorAC");
            // 
            // ToolStripButtonHelp
            // 
            this.ToolStripButtonHelp.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonHelp.Image = global::REX.SLVCombinations.Resources.Other.Images.TOOLBAR_help;
            resources.ApplyResources(this.ToolStripButtonHelp, "ToolStripButtonHelp");
            this.ToolStripButtonHelp.Name = "ToolStripButtonHelp";
            this.ToolStripButtonHelp.Click += new System.EventHandler(this.ToolStripButtonHelp_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // ButtonOpen
            // 
            this.ButtonOpen.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ButtonOpen, "ButtonOpen");
            this.ButtonOpen.Name = "ButtonOpen";
            // 
            // ButtonSave
            // 
            this.ButtonSave.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ButtonSave, "ButtonSave");
            this.ButtonSave.Name = "ButtonSave";
            // 
            // ListImageListLarge
            // 
            this.ListImageListLarge.ImageStream = ((global::System.Windows.Forms.ImageListStreamer)(resources.GetObject("ListImageListLarge.ImageStream")));
            this.ListImageListLarge.Tag = "ListImageListLarge";
            this.ListImageListLarge.TransparentColor = global::System.Drawing.Color.Magenta;
            this.ListImageListLarge.Images.SetKeyName(0, "List_Zone.png");
            this.ListImageListLarge.Images.SetKeyName(1, "List_BarAdd.png");
            this.ListImageListLarge.Images.SetKeyName(2, "List_Geom.png");
            // 
            // ListImageListSmall
            // 
            this.ListImageListSmall.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.ListImageListSmall, "ListImageListSmall");
            this.ListImageListSmall.Tag = "ListImageListSmall";
            this.ListImageListSmall.TransparentColor = global::System.Drawing.Color.Magenta;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ToolStripContainer);
            this.Name = "MainControl";
            this.ToolStripContainer.BottomToolStripPanel.ResumeLayout(false);
            this.ToolStripContainer.BottomToolStripPanel.PerformLayout();
            this.ToolStripContainer.ContentPanel.ResumeLayout(false);
            this.ToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.ToolStripContainer.TopToolStripPanel.PerformLayout();
            this.ToolStripContainer.ResumeLayout(false);
            this.ToolStripContainer.PerformLayout();
            this.Status.ResumeLayout(false);
            this.Status.PerformLayout();
            this.HSplit.Panel1.ResumeLayout(false);
            this.HSplit.ResumeLayout(false);
            this.VSplit.Panel1.ResumeLayout(false);
            this.VSplit.Panel2.ResumeLayout(false);
            this.VSplit.ResumeLayout(false);
            this.ToolStripContainerInner.ContentPanel.ResumeLayout(false);
            this.ToolStripContainerInner.TopToolStripPanel.ResumeLayout(false);
            this.ToolStripContainerInner.TopToolStripPanel.PerformLayout();
            this.ToolStripContainerInner.ResumeLayout(false);
            this.ToolStripContainerInner.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.NoteContainer.ResumeLayout(false);
            this.Menu.ResumeLayout(false);
            this.Menu.PerformLayout();
            this.ToolMenu.ResumeLayout(false);
            this.ToolMenu.PerformLayout();
            this.ToolBar.ResumeLayout(false);
            this.ToolBar.PerformLayout();
            this.ResumeLayout(false);
        }
        #region windows form designer - objects

        private System.Windows.Forms.SplitContainer VSplit;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.SplitContainer HSplit;
        private System.Windows.Forms.Panel DialogContainer;
        private System.Windows.Forms.Panel ViewContainer;
        private System.Windows.Forms.TabPage TabView;
        private System.Windows.Forms.TabPage TabNote;
        private System.Windows.Forms.TabPage TabDialog;
        private global::System.Windows.Forms.Panel NoteContainer;
        private System.Windows.Forms.WebBrowser WebBrowser;
        private System.Windows.Forms.MenuStrip Menu;
        private System.Windows.Forms.ToolStripContainer ToolStripContainer;
        private System.Windows.Forms.StatusStrip Status;
        private System.Windows.Forms.ToolStripButton ButtonOpen;
        private System.Windows.Forms.ToolStripButton ButtonSave;       
        private System.Windows.Forms.ToolStripContainer ToolStripContainerInner;
        private System.Windows.Forms.ToolStrip ToolBarInner;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCalculations;
        private System.Windows.Forms.ToolStripMenuItem MenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCalc;
        private System.Windows.Forms.ToolStripMenuItem MenuItemHelpIndex;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAbout;
        private System.Windows.Forms.ToolStrip ToolMenu;
        private System.Windows.Forms.ToolStripDropDownButton ToolStripButtonFile;
        private System.Windows.Forms.ToolStripDropDownButton ToolStripButtonHelpDropDown;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorAPrint;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripStatusLabel StatusHeaderLabel;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.ToolStripProgressBar StatusProgress;
        private System.Windows.Forms.ToolStrip ToolBar;
        private System.Windows.Forms.ToolStripButton ToolStripButtonOpen;
        private System.Windows.Forms.ToolStripButton ToolStripButtonSave;       
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorBC;
        private System.Windows.Forms.ToolStripButton ToolStripButtonCalc;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorAC;
        private System.Windows.Forms.ToolStripButton ToolStripButtonHelp;
        private global::REX.Controls.Forms.CREXToolbox.HostToolbox Toolbox;
        private System.Windows.Forms.ImageList ListImageListLarge;
        private System.Windows.Forms.ImageList ListImageListSmall;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        #endregion
    }
}
