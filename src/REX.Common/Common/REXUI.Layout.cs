using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using REX.Controls.Forms.CREXToolbox;

namespace REX.Common
{
    /// <summary>
    /// Sets the main control up for one layout page: which of its named parts show (tabs, bottom
    /// dialog, status bar, menus, toolbars, list), where the page's dialog and view go, and which
    /// commands are hidden or disabled.
    /// </summary>
    public partial class REXUI
    {
        /// <summary>
        /// Hides the hidden commands in every menu and toolbar, before the first page is set up.
        /// </summary>
        internal void PreSetupControl()
        {
            foreach (ToolStrip Strip in GetCommandStrips())
            {
                foreach (ToolStripItem Item in Strip.Items)
                {
                    HideSubMenuItems(Item);
                }
                REXUISupport.HideToolStripSeparators(Strip);
            }
        }

        /// <summary>
        /// Sets the main control up for a page. Options are REXUI.SetupOptions bits: the tab bits
        /// name the pages of the page (dialog, view, note); with two or more the tab control shows
        /// them, with one its container fills the right part alone. DialogBottom puts the dialog
        /// under the right part instead of into a tab. Status, Menu, ToolBar, ToolBarInner,
        /// ToolMenu and List show those parts; FormFixed, VSplitFixed and HSplitFixed fix the
        /// window's border and splitters; DisableDocking keeps the toolbars where they are;
        /// AutoSizeForm sizes the window to the first page's dialog.
        /// </summary>
        public void SetupControl(long Options, REXLayoutItem LayoutItem)
        {
            if (ControlRef == null)
            {
                return;
            }

            if (SetupControlFirst)
            {
                for (int i = 0; i < NamedControls.Length; i++)
                {
                    NamedControls[i].ObjectRef = GetControl(NamedControls[i].Name);
                }
                DialogRef = GetControl(NameDialog) as Panel;
                ViewRef = GetControl(NameView) as Panel;
                NoteRef = GetControl(NameNote) as Panel;
                SetupControlFirst = false;
            }

            ControlRef.SuspendLayout();

            // the page's own dialog and view go into their containers
            if (LayoutItem != null)
            {
                if (LayoutItem.Dialog != null && DialogRef != null)
                {
                    SetControl(DialogRef, LayoutItem.Dialog, true);
                    // the page fills its container, so a page taller than its place scrolls itself
                    if (LayoutItem.Dialog is ScrollableControl Page)
                    {
                        Page.AutoScroll = true;
                    }
                }
                if (LayoutItem.View != null && ViewRef != null)
                {
                    SetControl(ViewRef, LayoutItem.View, true);
                }
            }

            SetupTabs(Options, LayoutItem);
            SetupBottom(Options);

            // the parts switched by a bit alone
            SetVisible(NameStatus, (Options & (long)SetupOptions.Status) != 0);
            SetVisible(NameMenu, (Options & (long)SetupOptions.Menu) != 0);
            SetVisible(NameToolBar, (Options & (long)SetupOptions.ToolBar) != 0);
            SetVisible(NameToolBarInner, (Options & (long)SetupOptions.ToolBarInner) != 0);
            SetVisible(NameToolMenu, (Options & (long)SetupOptions.ToolMenu) != 0);

            SplitContainer VSplit = GetControl(NameVSplit) as SplitContainer;
            if (VSplit != null)
            {
                VSplit.Panel1Collapsed = (Options & (long)SetupOptions.List) == 0;
                VSplit.IsSplitterFixed = (Options & (long)SetupOptions.VSplitFixed) != 0;
            }
            SplitContainer HSplit = GetControl(NameHSplit) as SplitContainer;
            if (HSplit != null)
            {
                HSplit.IsSplitterFixed = (Options & (long)SetupOptions.HSplitFixed) != 0;
            }

            if (FormRef != null && (Options & (long)SetupOptions.FormFixed) != 0)
            {
                FormRef.FormBorderStyle = FormBorderStyle.FixedDialog;
                FormRef.MaximizeBox = false;
            }

            foreach (ToolStrip Strip in GetCommandStrips())
            {
                if ((Options & (long)SetupOptions.DisableDocking) != 0)
                {
                    Strip.GripStyle = ToolStripGripStyle.Hidden;
                }
                // A copy: Mono moves the items of a strip too narrow into its overflow while they change.
                foreach (ToolStripItem Item in new List<ToolStripItem>(Strip.Items.Cast<ToolStripItem>()))
                {
                    EnableSubMenuItems(Item, LayoutItem != null ? LayoutItem.DisableCommands : null);
                }
            }

            ControlRef.ResumeLayout(true);

            if (FormRef != null && LayoutItem != null && LayoutItem.Dialog != null && !FormAutoSized && (Options & (long)SetupOptions.AutoSizeForm) != 0)
            {
                Size Bottom = (Options & (long)SetupOptions.DialogBottom) != 0 ? LayoutItem.Dialog.Size : Size.Empty;
                SetFormSize(LayoutItem.Dialog.Size, Bottom, Options);
                FormAutoSized = true;
            }

            if (LayoutItem != null && LayoutItem.Dialog != null && (Options & (long)SetupOptions.ActivateControl) != 0)
            {
                LayoutItem.Dialog.Focus();
            }

            SetupControlLastTabOptions = Options;
            LastLeyoutItemName = LayoutItem != null ? LayoutItem.Name : "";
        }

        /// <summary>
        /// The tab pages asked for, in the order dialog, view, note (the dialog only when it is not
        /// shown at the bottom), each with its container.
        /// </summary>
        private void SetupTabs(long Options, REXLayoutItem LayoutItem)
        {
            TabControl Tabs = GetControl(NameTabControl) as TabControl;
            Control Content = Tabs != null ? Tabs.Parent : (DialogRef != null ? DialogRef.Parent : null);

            List<KeyValuePair<string, Panel>> Wanted = new List<KeyValuePair<string, Panel>>();
            if ((Options & (long)SetupOptions.TabDialog) != 0 && (Options & (long)SetupOptions.DialogBottom) == 0 && DialogRef != null)
            {
                Wanted.Add(new KeyValuePair<string, Panel>(NameTabDialog, DialogRef));
            }
            if ((Options & (long)SetupOptions.TabView) != 0 && ViewRef != null)
            {
                Wanted.Add(new KeyValuePair<string, Panel>(NameTabView, ViewRef));
            }
            if ((Options & (long)SetupOptions.TabNote) != 0 && NoteRef != null)
            {
                Wanted.Add(new KeyValuePair<string, Panel>(NameTabNote, NoteRef));
            }

            // containers not asked for are hidden (the dialog may still go to the bottom)
            foreach (Panel Container in new Panel[] { DialogRef, ViewRef, NoteRef })
            {
                if (Container == null || Wanted.Exists(W => W.Value == Container))
                {
                    continue;
                }
                if (Container == DialogRef && (Options & (long)SetupOptions.DialogBottom) != 0)
                {
                    continue;
                }
                Container.Visible = false;
            }

            if (Wanted.Count > 1 && Tabs != null)
            {
                // the tab control shows one page per container
                foreach (NamedControl Named in NamedControls)
                {
                    TabPage Page = Named.ObjectRef as TabPage;
                    if (Page != null && !Wanted.Exists(W => W.Key == Named.Name) && Tabs.TabPages.Contains(Page))
                    {
                        Tabs.TabPages.Remove(Page);
                    }
                }
                for (int i = 0; i < Wanted.Count; i++)
                {
                    TabPage Page = GetNamedControl(Wanted[i].Key) as TabPage;
                    if (Page == null)
                    {
                        continue;
                    }
                    if (!Tabs.TabPages.Contains(Page))
                    {
                        Tabs.TabPages.Insert(System.Math.Min(i, Tabs.TabPages.Count), Page);
                    }
                    SetControl(Page, Wanted[i].Value);
                }
                SetControl(Content, Tabs);
                if (LayoutItem != null && LayoutItem.ActiveTabPage >= 0 && LayoutItem.ActiveTabPage < Tabs.TabPages.Count)
                {
                    Tabs.SelectedIndex = LayoutItem.ActiveTabPage;
                }
            }
            else
            {
                if (Tabs != null)
                {
                    Tabs.Visible = false;
                }
                if (Wanted.Count == 1 && Content != null)
                {
                    SetControl(Content, Wanted[0].Value);
                    Wanted[0].Value.BringToFront();
                }
            }
            SetupControlLastTabCounter = Wanted.Count;
        }

        /// <summary>
        /// The bottom part of the right side holds the dialog when DialogBottom is asked for.
        /// </summary>
        private void SetupBottom(long Options)
        {
            SplitContainer HSplit = GetControl(NameHSplit) as SplitContainer;
            if (HSplit == null)
            {
                return;
            }
            bool Bottom = (Options & (long)SetupOptions.DialogBottom) != 0 && DialogRef != null;
            if (Bottom)
            {
                SetControl(HSplit.Panel2, DialogRef);
            }
            HSplit.Panel2Collapsed = !Bottom;
        }

        private Control GetNamedControl(string Name)
        {
            foreach (NamedControl Named in NamedControls)
            {
                if (Named.Name == Name && Named.ObjectRef is Control)
                {
                    return (Control)Named.ObjectRef;
                }
            }
            return GetControl(Name);
        }

        private void SetVisible(string Name, bool Visible)
        {
            Control Part = GetNamedControl(Name);
            if (Part != null)
            {
                Part.Visible = Visible;
            }
        }

        /// <summary>
        /// The menus and toolbars whose items are commands: the tool menu and toolbar, the inner
        /// toolbar and the menu.
        /// </summary>
        private List<ToolStrip> GetCommandStrips()
        {
            List<ToolStrip> Strips = new List<ToolStrip>();
            List<string> Names = new List<string>(ToolStrips);
            Names.Add(NameToolBarInner);
            Names.Add(NameMenu);
            foreach (string Name in Names)
            {
                ToolStrip Strip = ControlRef != null ? GetControl(Name) as ToolStrip : null;
                if (Strip != null && !Strips.Contains(Strip))
                {
                    Strips.Add(Strip);
                }
            }
            return Strips;
        }

        /// <summary>
        /// A command is enabled unless the page disables it; drop-down items are walked through.
        /// </summary>
        private void EnableSubMenuItems(ToolStripItem Item, List<string> DisableCommands)
        {
            Item.Enabled = DisableCommands == null || !DisableCommands.Contains(Item.Name);
            ToolStripDropDownItem DropDown = Item as ToolStripDropDownItem;
            if (DropDown != null && DropDown.DropDownItems.Count > 0)
            {
                foreach (ToolStripItem SubItem in DropDown.DropDownItems)
                {
                    EnableSubMenuItems(SubItem, DisableCommands);
                }
            }
        }

        #region toolbox

        /// <summary>
        /// One toolbox tab per group and one item per page, in the order they were added; a page
        /// whose group is missing gets a tab of its group's name. An item shows the page's picture,
        /// or its index in the large list images.
        /// </summary>
        internal void SetupToolbox(List<REXLayoutItem> Groups, List<REXLayoutItem> Pages)
        {
            HostToolbox Box = ControlRef != null ? GetToolbox() : null;
            if (Box == null)
            {
                return;
            }
            Box.Categories.Clear();
            Dictionary<string, Toolbox.Tab> Tabs = new Dictionary<string, Toolbox.Tab>();
            foreach (REXLayoutItem Group in Groups)
            {
                if (Tabs.ContainsKey(Group.Name ?? ""))
                {
                    continue;
                }
                Toolbox.Tab Tab = new Toolbox.Tab { Name = Group.Name, Text = Group.Text, Tag = Group, Opened = true };
                Tabs.Add(Group.Name ?? "", Tab);
                Box.Categories.Add(Tab);
            }
            ImageList Images = GetImageListLarge();
            foreach (REXLayoutItem Page in Pages)
            {
                Toolbox.Tab Tab;
                if (!Tabs.TryGetValue(Page.Parent ?? "", out Tab))
                {
                    Tab = new Toolbox.Tab { Name = Page.Parent, Text = Page.Parent, Opened = true };
                    Tabs.Add(Page.Parent ?? "", Tab);
                    Box.Categories.Add(Tab);
                }
                Image Picture = Page.Image;
                if (Picture == null && Images != null && Page.ImageIndex >= 0 && Page.ImageIndex < Images.Images.Count)
                {
                    Picture = Images.Images[Page.ImageIndex];
                }
                Tab.Items.Add(new Toolbox.Item { Name = Page.Name, Text = Page.Text, Tooltip = Page.Text, Tag = Page, Image = Picture });
            }
        }

        /// <summary>
        /// Marks the page's item in the toolbox.
        /// </summary>
        internal void SelectToolboxItem(string Name)
        {
            HostToolbox Box = ControlRef != null ? GetToolbox() : null;
            if (Box == null || Name == null)
            {
                return;
            }
            foreach (Toolbox.Tab Tab in Box.Categories)
            {
                foreach (Toolbox.Item Item in Tab.Items)
                {
                    if (Item.Name == Name)
                    {
                        Item.Select();
                        return;
                    }
                }
            }
        }

        #endregion
    }
}
