using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Common
{
    /// <summary>
    /// One entry of an extension's layout: a group (a tab of the toolbox) or a page (an item of a
    /// group) with its dialog and view. Options are REXUI.SetupOptions bits added to the layout's
    /// constant options while the page is shown (for example TabDialog or TabNote).
    /// </summary>
    public class REXLayoutItem
    {
        public enum LayoutType
        {
            Group,
            Page,
            LAYOUT_CONTROL = Page,
            LAYOUT_TREE_MENU = Group, LAYOUT_STANDARD = Page,
            MainForm = Page,
            Control = Page,
            Dialog = Page,
            LYT_DIALOG = Page,
            LLForm = Page,
            // The tie joint's name.
            keDialog = Page,
            // The content generator's pages.
            MENU_ITEM = Page,
            // The RC design transfer's pages.
            Module = Page,
            // The content mapper's pages.
            UserControl = Page,
            // The RC column's pages.
            eDEDICATED = Page,
        }

        public REXLayoutItem(LayoutType Type, string Name, string Parent, string Text)
            : this(Type, Name, Parent, Text, 0, null, null, null)
        {
        }

        /// <summary>
        /// Image is the page's picture, or its index in the list images (an int).
        /// </summary>
        public REXLayoutItem(LayoutType Type, string Name, string Parent, string Text, long Options, Control Dialog, Control View, object Image)
        {
            this.Type = Type;
            this.Name = Name;
            this.Parent = Parent;
            this.Text = Text;
            this.Options = Options;
            this.Dialog = Dialog;
            this.View = View;
            if (Image is Image)
            {
                this.Image = (Image)Image;
            }
            else if (Image is int)
            {
                this.ImageIndex = (int)Image;
            }
            else
            {
                this.ImageIndex = -1;
            }
            Visible = true;
            DisableCommands = new List<string>();
        }

        public LayoutType Type { get; set; }

        /// <summary>
        /// The key of the entry in the layout.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The name of the group a page belongs to.
        /// </summary>
        public string Parent { get; set; }

        public string Text { get; set; }

        /// <summary>The page's text under the name the splice joint uses.</summary>
        public string Description { get => Text; set => Text = value; }

        public long Options { get; set; }

        public Control Dialog { get; set; }

        public Control View { get; set; }

        public Image Image { get; set; }

        public int ImageIndex { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Commands (menu and toolbar item names) disabled while the page is shown.
        /// </summary>
        public List<string> DisableCommands { get; private set; }

        /// <summary>
        /// The tab shown when the page was left, shown again when it comes back.
        /// </summary>
        public int ActiveTabPage { get; set; }

        public object Tag { get; set; }
    }
}
