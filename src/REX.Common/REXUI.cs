/*
 * Locates the parts of a hosted extension UI by control name, searching recursively under the main
 * extension control or the main form, and returns them through typed getters that cast the first
 * match. MainForm and MainControl must be set before any getter or layout call, because the
 * lookups dereference them without checks. Commands are hidden by keeping a list of item names,
 * filled either with raw names or with CommandOptions values translated by MapCommand, and
 * HideSubMenuItems applies that list to tool strip items. SetFormSize grows or shrinks the form by
 * the gap between the size the content needs and the space the tab control or content panel now
 * offers.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using REX.Controls.Forms.CREXToolbox;


namespace REX.Common
{
    public partial class REXUI
    {
        /// <summary>
        /// Each value is a distinct power of two, so options combine with bitwise OR and are tested
        /// with AND against a long, as SetFormSize does.
        /// </summary>
        [Flags]
        public enum SetupOptions : int
        {
            None = 0,
            List = 1,
            TabDialog = 2,
            TabView = 4,
            TabNote = 8,
            DialogBottom = 16,
            Status = 32,
            Menu = 64,
            ToolBar = 128,
            ToolBarInner = 256,
            ToolMenu = 512,
            ActivateControl = 1024,
            FormFixed = 2048,
            VSplitFixed = 4096,
            HSplitFixed = 8192,
            DisableDocking = 16384,
            ToolbarIncrementForm = 32768,
            AutoSizeForm = 65536
        };

        /// <summary>
        /// Control names used as keys for Controls.Find lookups; they are public static fields, so
        /// changing one changes the lookups of every instance.
        /// </summary>
        public static string NameHSplit = "HSplit";
        public static string NameVSplit = "VSplit";
        public static string NameList = "ListView";
        public static string NameToolbox = "Toolbox";
        public static string NameListImageListLarge = "ListImageListLarge";
        public static string NameListImageListSmall = "ListImageListSmall";
        public static string NameStatus = "Status";
        public static string NameStatusProgress = "StatusProgress";
        public static string NameStatusLabel = "StatusLabel";
        public static string NameStatusHeaderLabel = "StatusHeaderLabel";
        public static string NameMenu = "Menu";
        public static string NameToolBar = "ToolBar";
        public static string NameToolMenu = "ToolMenu";
        public static string NameToolBarInner = "ToolBarInner";
        public static string NameTabControl = "TabControl";
        public static string NameTabView = "TabView";
        public static string NameTabDialog = "TabDialog";
        public static string NameTabNote = "TabNote";
        public static string NameDialog = "DialogContainer";
        public static string NameView = "ViewContainer";
        public static string NameNote = "NoteContainer";
        public static string NameMainPanel = "MainPanel";
        public static string NameLogo = "Logo";
        public static string NameRightContainer = "ToolStripContainerInner";

        private long SetupControlLastTabOptions = 0;
        /// <summary>
        /// Roots for all lookups: FormRef for form-level controls such as the logo, the help and
        /// about links and the main panel, ControlRef for everything found through
        /// GetControl(string).
        /// </summary>
        private Form FormRef = null;
        private REXExtensionControl ControlRef = null;
        private Panel DialogRef = null;
        private Panel ViewRef = null;
        private Panel NoteRef = null;
        private REXWebBrowser WB = null;

        private bool FormIncremented = false;
        private bool FormAutoSized = false;

        private bool SetupControlFirst = true;
        private int SetupControlLastTabCounter = -1;
        private string LastLeyoutItemName = "";

        /// <summary>
        /// Pairs one SetupOptions bit with the name of the control it governs; the constructor
        /// widens the enum value through int into the long Option and leaves ObjectRef null and
        /// LongParam zero.
        /// </summary>
        private struct NamedControl
        {
            public string Name;
            public long Option;
            public Object ObjectRef;
            public long LongParam;
            public NamedControl(SetupOptions id, string control)
            {
                this.Name = control;
                this.Option = (int)id;
                ObjectRef = null;
                LongParam = 0;
            }
        }

        /// <summary>
        /// Ten bit-to-name pairs; List, the lowest bit, comes last, and the flags from
        /// ActivateControl upward have no entry.
        /// </summary>
        private NamedControl[] NamedControls = {
            new NamedControl(SetupOptions.TabView,NameTabView),
            new NamedControl(SetupOptions.TabDialog,NameTabDialog),
            new NamedControl(SetupOptions.TabNote,NameTabNote),
            new NamedControl(SetupOptions.DialogBottom,NameDialog),
            new NamedControl(SetupOptions.Status,NameStatus),
            new NamedControl(SetupOptions.ToolBar,NameToolBar),
            new NamedControl(SetupOptions.ToolBarInner,NameToolBarInner),
            new NamedControl(SetupOptions.Menu,NameMenu),
            new NamedControl(SetupOptions.ToolMenu,NameToolMenu),
            new NamedControl(SetupOptions.List,NameList)
        };

        /// <summary>
        /// Names of tool strip items treated as hidden; HideCommand keeps each name at most once,
        /// so a single Remove in ShowCommand is enough to unhide it. Matching is exact and
        /// case-sensitive.
        /// </summary>
        internal List<string> HideCommands = new List<string>();

        /// <summary>
        /// Each command is a single bit, but MapCommand matches exact values only, so a combination
        /// such as ToolBarOpen | ToolBarSave (3) maps to an empty name and is ignored by
        /// HideCommand, ShowCommand and FindHiddenCommand.
        /// </summary>
        [Flags]
        public enum CommandOptions : int
        {
            None = 0,
            // toolbar
            ToolBarOpen = 1,
            ToolBarSave = 2,
            ToolBarCalculate = 4,
            ToolBarHelp = 8,

            // menu bar
            ToolMenuFile = 16,
            ToolMenuFileOpen = 32,
            ToolMenuFileSave = 64,
            ToolMenuFileSaveAs = 128,
            ToolMenuFilePrint = 256,
            ToolMenuFileClose = 512,
            ToolMenuCalculation = 1024,
            ToolMenuCalculationRun = 2048,
            ToolMenuHelp = 4096,
            ToolMenuHelpRun = 8192,
            ToolMenuHelpAbout = 16384,

            // menu
            MenuFile = 32768,
            MenuFileOpen = 65536,
            MenuFileSave = 131072,
            MenuFileSaveAs = 262144,
            MenuFilePrint = 524288,
            MenuFileClose = 1048576,
            MenuCalculation = 2097152,
            MenuCalculationRun = 4194304,
            MenuHelp = 8388608,
            MenuHelpRun = 16777216,
            MenuHelpAbout = 33554432
        };

        /// <summary>
        /// Names added through AddToolStrip; duplicates are not filtered.
        /// </summary>
        internal List<string> ToolStrips = new List<string>();

        /// <summary>
        /// Registers the tool menu and toolbar strips by name; MainForm and MainControl are still
        /// null at this point and must be assigned by the caller.
        /// </summary>
        public REXUI()
        {
            DialogRef = null;
            ViewRef = null;
            NoteRef = null;

            AddToolStrip(NameToolMenu);
            AddToolStrip(NameToolBar);
        }

        /// <summary>
        /// Searches the whole MainForm tree for a control named Logo; returns null when no form is
        /// set or nothing matches, and throws InvalidCastException if the match is not a
        /// PictureBox.
        /// </summary>
        public PictureBox GetLogo()
        {
            if (MainForm!=null)
            {
                Control c = GetControl(MainForm, NameLogo);
                if (c!=null)
                {
                    return (PictureBox)c;
                }
            }
            return null;
        }

        public void SetLogo(Image LogoImage)
        {
            // When no logo is found the image is simply not applied.
            PictureBox c = GetLogo();
            if (c!=null)
            {
                c.Image = LogoImage;
            }
        }

        public Form MainForm 
        { 
            get { return FormRef; } 
            set { FormRef = value; } 
        }

        public REXExtensionControl MainControl 
        { 
            get { return ControlRef; } 
            set { ControlRef = value; } 
        }

        /**
         * hidden commands
         */

        public bool FindHiddenCommand(string Name)
        {
            // Linear scan with ordinal string equality; the first match ends the loop.
            Boolean Ret = false;
            foreach (string s in HideCommands)
            {
                if (s == Name)
                {
                    Ret = true;
                    break;
                }
            }
            return Ret;
        }

        public void HideCommand(string Name)
        {
            if (FindHiddenCommand(Name)==false)
            {
                HideCommands.Add(Name);
            }
        }

        public void HideCommand(CommandOptions command)
        {
            string c = MapCommand(command);
            if (!string.IsNullOrEmpty(c))
                HideCommand(c);
        }

        public void ShowCommand(string Name)
        {
            if (FindHiddenCommand(Name) == true)
            {
                HideCommands.Remove(Name);
            }
        }

        public void ShowCommand(CommandOptions command)
        {
            string c = MapCommand(command);
            if (!string.IsNullOrEmpty(c))
                ShowCommand(c);
        }

        /// <summary>
        /// Translates a single command bit into the Name of the tool strip or menu item it stands
        /// for; unknown or combined values give an empty string, which every caller treats as no
        /// command.
        /// </summary>
        private string MapCommand(CommandOptions command)
        {
            switch (command)
            {
                case CommandOptions.ToolBarOpen: return "ToolStripButtonOpen";
                case CommandOptions.ToolBarSave: return "ToolStripButtonSave";
                case CommandOptions.ToolBarCalculate: return "ToolStripButtonCalc";
                case CommandOptions.ToolBarHelp: return "ToolStripButtonHelp";

                case CommandOptions.ToolMenuFile: return "ToolStripButtonFile";
                case CommandOptions.ToolMenuFileOpen: return "ToolStripMenuItemOpen";
                case CommandOptions.ToolMenuFileSave: return "ToolStripMenuItemSave";
                case CommandOptions.ToolMenuFileSaveAs: return "ToolStripMenuItemSaveAs";
                case CommandOptions.ToolMenuFilePrint: return "ToolStripMenuItemPrint";
                case CommandOptions.ToolMenuFileClose: return "ToolStripMenuItemClose";

                case CommandOptions.ToolMenuCalculation: return "ToolStripButtonCalcDropDown";
                case CommandOptions.ToolMenuCalculationRun: return "ToolStripMenuItemCalc";

                case CommandOptions.ToolMenuHelp: return "ToolStripButtonHelpDropDown";
                case CommandOptions.ToolMenuHelpRun: return "ToolStripMenuItemHelp";
                case CommandOptions.ToolMenuHelpAbout: return "ToolStripMenuItemAbout";

                case CommandOptions.MenuFile: return "MenuItemFile";
                case CommandOptions.MenuFileOpen: return "MenuItemOpen";
                case CommandOptions.MenuFileSave: return "MenuItemSave";
                case CommandOptions.MenuFileSaveAs: return "MenuItemSaveAs";
                case CommandOptions.MenuFilePrint: return "MenuItemPrint";
                case CommandOptions.MenuFileClose: return "MenuItemClose";

                case CommandOptions.MenuCalculation: return "MenuItemCalculations";
                case CommandOptions.MenuCalculationRun: return "MenuItemCalc";

                case CommandOptions.MenuHelp: return "MenuItemHelp";
                case CommandOptions.MenuHelpRun: return "MenuItemHelpIndex";
                case CommandOptions.MenuHelpAbout: return "MenuItemAbout";

                default: return "";
            }
        }

        public bool FindHiddenCommand(CommandOptions command)
        {
            string c = MapCommand(command);
            // Returns false for unmapped values instead of searching the list for an empty name.
            return !string.IsNullOrEmpty(c) && FindHiddenCommand(c);
        }

        public void AddToolStrip(string Name)
        {
            ToolStrips.Add(Name);
        }

        /// <summary>
        /// Copies the tab control's selected index into the layout item only while the tab control
        /// is visible; if it is hidden or missing, the item keeps its previous ActiveTabPage.
        /// </summary>
        public void RememberControl(long Options, REXLayoutItem LayoutItem)
        {
            TabControl m_TabControl = (TabControl)GetControl(NameTabControl);
            if (m_TabControl==null)
            {
                return;
            }
            if (m_TabControl.Visible==true)
            {
                LayoutItem.ActiveTabPage = m_TabControl.SelectedIndex;
            }
        }

        #region setup dialog

        /// <summary>
        /// An item whose name is in the hidden list is hidden and its drop-down children are not
        /// visited. Otherwise, for ToolStripMenuItem only, each child is processed recursively, so
        /// nested submenus are handled at any depth; other item types are judged by their own name
        /// alone.
        /// </summary>
        private void HideSubMenuItems(ToolStripItem itm)
        {
            if (FindHiddenCommand(itm.Name) == true)
            {
                itm.Visible = false;
            }
            else if (itm is ToolStripMenuItem)
            {
                ToolStripMenuItem dropDownItem = (ToolStripMenuItem)itm;
                if (FindHiddenCommand(itm.Name) == true)
                {
                    itm.Visible = false;
                }
                else if (dropDownItem.DropDownItems != null && dropDownItem.DropDownItems.Count > 0)
                {
                    foreach (ToolStripItem item in dropDownItem.DropDownItems)
                    {
                        HideSubMenuItems(item);
                    }
                }
            }
        }
        #endregion

        #region setup control

        public void SetupControl(long Options)
        {
            SetupControl(Options, null);
        }

        /// <summary>
        /// Places the control inside the form's MainPanel, docked to fill it; if the form has no
        /// MainPanel the control is not added anywhere.
        /// </summary>
        internal void SetupForm(UserControl Control)
        {
            Control MainPanel = GetFormPanel();
            if (MainPanel!=null)
            {
                MainPanel.Controls.Add(Control);
                Control.Dock = DockStyle.Fill;
                Control.Update();
            }
        }

        /**
         *  Manage form size
         */
        internal void SetFormSize(Size AllControlsSize, Size BottomAllControlsSize, long Options)
        {
            // no tab control
            TabControl m_TabControl = (TabControl)GetControl(NameTabControl);
            // A missing tab control, inner tool strip container or content panel leaves the form
            // size unchanged; a control of the wrong type under those names throws on the cast
            // instead.
            if (m_TabControl == null)
            {
                return;
            }

            // no content panel
            ToolStripContainer RightContainerInner = (ToolStripContainer)GetControl(NameRightContainer);
            if (RightContainerInner == null)
            {
                return;
            }
            Control ContentPanel = RightContainerInner.ContentPanel;
            if (ContentPanel == null)
            {
                return;
            }

            // calc nr of visible panels
            int nr = 0;
            // nr counts how many of the three tab panels are requested in Options; it decides
            // which control serves as the reference for the available space.
            if ((Options & (long)SetupOptions.TabDialog) != 0)
            {
                nr+=1;
            }
            if ((Options & (long)SetupOptions.TabView) != 0)
            {
                nr+=1;
            }
            if ((Options & (long)SetupOptions.TabNote) != 0)
            {
                nr+=1;
            }

            int delta_x = 0;
            int delta_y = 0;

            // tab control
            if (nr > 1 && m_TabControl.Visible==true)
            {
                // With two or more panels and a visible tab control, the tab client area plus
                // twice its padding and two pixels is the reference. Example: content needs
                // 600x400, client area 500x350, padding (6,3): delta_x = 600-500+12+2 = 114,
                // delta_y = 400-350+6+2 = 58.
                delta_x = AllControlsSize.Width - m_TabControl.ClientRectangle.Width + m_TabControl.Padding.X * 2 + 2;
                delta_y = AllControlsSize.Height - m_TabControl.ClientRectangle.Height + m_TabControl.Padding.Y * 2 + 2;
            }
            // only one the right
            else
            {
                // With one or no tab option, or a hidden tab control, the content panel is the
                // reference: needing 600 wide in a 550 wide panel gives delta_x = 50, and a
                // negative delta shrinks the form.
                delta_x = AllControlsSize.Width - ContentPanel.Size.Width;
                delta_y = AllControlsSize.Height - ContentPanel.Size.Height;
            }

            if ((Options & (long)SetupOptions.DialogBottom) != 0)
            {
                SplitContainer bot_container = (SplitContainer)GetControl(NameHSplit);
                if (bot_container != null)
                {
                    // The bottom dialog's width only ever adds: needing 300 in a 350 wide Panel2
                    // gives 0, not -50, so the form is never narrowed for it. Height keeps its
                    // sign, so needing 100 in 80 adds 20 and needing 60 removes 20.
                    delta_x += BottomAllControlsSize.Width - bot_container.Panel2.Width > 0 ? BottomAllControlsSize.Width - bot_container.Panel2.Width : 0;
                    delta_y += BottomAllControlsSize.Height - bot_container.Panel2.Height;
                }
            }

            // Applies both deltas to the current outer size of FormRef, which must be set.
            FormRef.Size = new Size(FormRef.Size.Width + delta_x, FormRef.Size.Height + delta_y);
        }

        #endregion

        #region variable getters
        public HostToolbox GetToolbox()
        {
            // Throws InvalidCastException if the control named Toolbox is not a HostToolbox;
            // returns null if it is absent.
            return (HostToolbox)GetControl(NameToolbox);
        }

        public void HideAboutControls()
        {
            // The About link on the form is hidden at once; the menu entries and the two
            // separators are only added to the hidden list, so they take effect wherever that list
            // is applied, as in HideSubMenuItems.
            HideAboutLink();
            HideCommand(REXUI.CommandOptions.MenuHelpAbout);
            HideCommand(REXUI.CommandOptions.ToolMenuHelpAbout);
            HideCommand("toolStripSeparator9");
            HideCommand("toolStripSeparator13");
        }

        public void HideHelpLink()
        {
            Control c = GetHelpLink();
            if (c!=null)
            {
                c.Visible = false;
            }
        }

        public void HideAboutLink()
        {
            Control c = GetAboutLink();
            if (c != null)
            {
                c.Visible = false;
            }
        }

        public Control GetHelpLink()
        {
            // Help and About links are looked up under the form, not under the extension control.
            return GetControl(FormRef, "Help");
        }

        public Control GetAboutLink()
        {
            return GetControl(FormRef, "About");

        }

        public Control GetDialog()
        {
            // Returns the first direct child of DialogContainer through the empty-name branch of
            // GetControl; the container must exist, since its Controls collection is read without
            // a null check. Returns null if the container has no children.
            return GetControl(GetControl(NameDialog), "");
        }

        public Control GetNote()
        {
            return GetControl(GetControl(NameNote), "");
        }

        public WebBrowser GetNoteWebBrowser()
        {
            // Throws InvalidCastException if the note container's first child is not a WebBrowser.
            return (WebBrowser)GetNote();
        }

        public ImageList GetImageList(String TagName)
        {
            try
            {
                // Reads the main control's Components container through reflection and returns the
                // first ImageList whose Tag string equals TagName. The type test is exact, so
                // ImageList subclasses are skipped. Any exception, such as a null MainControl, a
                // missing Components property or a non-string Tag on some ImageList, ends the
                // search with null.
                IContainer iContainer = (IContainer)this.MainControl.GetType().InvokeMember("Components", BindingFlags.GetProperty, null, this.MainControl, null);
                if (iContainer != null)
                {
                    foreach (IComponent c in iContainer.Components)
                    {
                        if (c.GetType() == typeof(ImageList) && (string)((ImageList)c).Tag == TagName)
                        {
                            return (ImageList)c;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        public ImageList GetImageListLarge()
        {
            return GetImageList(NameListImageListLarge);
        }

        public ImageList GetImageListSmall()
        {
            return GetImageList(NameListImageListSmall);
        }

        public Control GetViewer()
        {
            // First direct child of ViewContainer; the container must exist, as in GetDialog.
            return GetControl((Panel)this.GetControl(NameView), "");
        }

        public MenuStrip GetMenu()
        {
            return (MenuStrip)GetControl(NameMenu);
        }

        public ToolStrip GetMenuBar()
        {
            return (ToolStrip)GetControl(NameToolMenu);
        }

        public ToolStrip GetToolBar()
        {
            return (ToolStrip)GetControl(NameToolBar);
        }

        public ToolStrip GetToolBarInner()
        {
            return (ToolStrip)GetControl(NameToolBarInner);
        }

        public StatusStrip GetStatus()
        {
            return (StatusStrip)GetControl(NameStatus);
        }

        public ToolStripProgressBar GetStatusProgress()
        {
            // Find searches status items recursively; indexing [0] throws IndexOutOfRangeException
            // when no item has the name, and a missing status strip throws NullReferenceException.
            // The same holds for the two label getters below.
            return (ToolStripProgressBar)GetStatus().Items.Find(NameStatusProgress, true)[0];
        }

        public ToolStripLabel GetStatusLabel()
        {
            return (ToolStripLabel)GetStatus().Items.Find(NameStatusLabel, true)[0];
        }

        public ToolStripLabel GetStatusHeaderLabel()
        {
            return (ToolStripLabel)GetStatus().Items.Find(NameStatusHeaderLabel, true)[0];
        }

        public Form GetForm()
        {
            return FormRef;
        }
        #endregion

        #region html note support

        public void LoadNoteUrl(String URL)
        {
            // One REXWebBrowser is created on first use and reused; each call sets the URL and the
            // current note WebBrowser before Start, so the target follows whatever the note
            // container holds at that moment.
            if (WB == null)
            {
                WB = new REXWebBrowser();
            }
            WB.URL = URL;
            WB.WB = GetNoteWebBrowser();
            WB.Start();
        }

        #endregion

        #region private methods
        private Control GetFormPanel()
        {
            // Recursive search of the form for MainPanel; the first match wins.
            Control[] Panels = FormRef.Controls.Find(REXUI.NameMainPanel,true);
            if (Panels != null && Panels.GetLength(0) > 0)
            {
                return Panels[0];
            }
            return null;
        }

        private Control GetControl(string Name)
        {
            // Routes name lookups through the extension control, so ControlRef must be set.
            return GetControl(ControlRef, Name);
        }

        private Control GetControl(Control Ctrl, string Name)
        {
            // A non-empty name searches all descendants and returns the first match; an empty name
            // returns the first direct child. Null when neither finds anything.
            if (Name != "")
            {
                Control[] Cont = Ctrl.Controls.Find(Name, true);
                if (Cont.GetLength(0) > 0)
                {
                    return Cont[0];
                }
            }
            else if (Ctrl.Controls.Count > 0)
            {
                return Ctrl.Controls[0];
            }
            
            return null;
        }

        private Control GetControl(Form Frm, string Name)
        {
            // Same rules for a Form; overload resolution picks this version for Form arguments
            // such as FormRef.
            if (Name != "")
            {
                Control[] Cont = Frm.Controls.Find(Name, true);
                if (Cont.GetLength(0) > 0)
                {
                    return Cont[0];
                }
            }
            else if (Frm.Controls.Count > 0)
            {
                return Frm.Controls[0];
            }

            return null;
        }

        private void SetControl(Control ControlFill)
        {
            SetControl(ControlRef, ControlFill);
        }
        
        private void SetControl(Control ControlParent, Control ControlFill)
        {
            SetControl(ControlParent, ControlFill, false);
        }

        private void SetControl(Control ControlParent, Control ControlFill, bool Clear)
        {
            // Both controls are made visible and the child docked to fill before the early return,
            // so an already added child is still refreshed. Contains checks direct children only;
            // when the child is new and Clear is true, the parent's existing children are removed
            // before it is added.
            if (ControlFill.Visible == false)
            {
                ControlFill.Visible = true;
            }
            if (ControlParent.Visible==false)
            {
                ControlParent.Visible = true;
            }
            if (ControlFill.Dock != DockStyle.Fill)
            {
                ControlFill.Dock = DockStyle.Fill;
            }
            if (ControlParent.Controls.Contains(ControlFill) == true)
            {
                return;
            }
            if (Clear)
            {
                ControlParent.Controls.Clear();
            }
            ControlParent.Controls.Add(ControlFill);
        }
        #endregion

    }
}
