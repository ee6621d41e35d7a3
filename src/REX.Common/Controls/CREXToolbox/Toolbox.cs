using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace REX.Controls.Forms.CREXToolbox
{
    /// <summary>
    /// Side toolbox: tabs (categories) of items drawn one under the other. Clicking a tab header opens
    /// or closes the tab; clicking an item selects it and raises SelectItem, which the window uses to
    /// show the page of that item. With ShowPointer each open tab starts with a "Pointer" row, whose
    /// selection raises SelectItem with no item.
    /// </summary>
    public class Toolbox : ScrollableControl
    {
        /// <summary>
        /// How a tab header is coloured and underlined: None flat, Top with a gradient from the top
        /// colour to the bottom one.
        /// </summary>
        public enum ColorStyle
        {
            None,
            Top
        }

        /// <summary>
        /// A category of the toolbox with its items. Opened tabs show their items.
        /// </summary>
        public class Tab
        {
            public Tab()
            {
                Items = new ItemCollection(this);
            }

            public string Name { get; set; }

            public string Text { get; set; }

            public object Tag { get; set; }

            public bool Opened
            {
                get { return opened; }
                set { opened = value; Owner?.Invalidate(); }
            }
            private bool opened;

            /// <summary>
            /// Whether the user may delete the tab. The toolbox offers no deletion of its own.
            /// </summary>
            public bool AllowDelete { get; set; } = true;

            public ItemCollection Items { get; private set; }

            internal Toolbox Owner { get; set; }

            /// <summary>
            /// Key SelectedCategory uses: the name, or the text for an unnamed tab.
            /// </summary>
            internal string Key
            {
                get { return string.IsNullOrEmpty(Name) ? (Text ?? "") : Name; }
            }

            public override string ToString()
            {
                return Text ?? "";
            }
        }

        /// <summary>
        /// An entry of a tab: text, tooltip and an optional image, drawn with TransparentColor left
        /// out unless it is Color.Empty.
        /// </summary>
        public class Item
        {
            public string Name { get; set; }

            public string Text { get; set; }

            public object Tag { get; set; }

            public string Tooltip { get; set; }

            public Image Image { get; set; }

            public Color TransparentColor { get; set; } = Color.Empty;

            internal Tab Owner { get; set; }

            /// <summary>
            /// Selects the item in its toolbox and raises the toolbox's SelectItem. An item that is
            /// in no toolbox is left as it is.
            /// </summary>
            public void Select()
            {
                if (Owner != null && Owner.Owner != null)
                    Owner.Owner.Select(this);
            }

            public override string ToString()
            {
                return Text ?? "";
            }
        }

        /// <summary>
        /// Items of a tab; adding an item makes the tab its owner.
        /// </summary>
        public class ItemCollection : Collection<Item>
        {
            private readonly Tab owner;

            internal ItemCollection(Tab owner)
            {
                this.owner = owner;
            }

            public void AddRange(Item[] items)
            {
                foreach (Item item in items)
                    Add(item);
            }

            protected override void InsertItem(int index, Item item)
            {
                item.Owner = owner;
                base.InsertItem(index, item);
                owner.Owner?.ItemsChanged();
            }

            protected override void SetItem(int index, Item item)
            {
                this[index].Owner = null;
                item.Owner = owner;
                base.SetItem(index, item);
                owner.Owner?.ItemsChanged();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Owner = null;
                base.RemoveItem(index);
                owner.Owner?.ItemsChanged();
            }

            protected override void ClearItems()
            {
                foreach (Item item in this)
                    item.Owner = null;
                base.ClearItems();
                owner.Owner?.ItemsChanged();
            }
        }

        /// <summary>
        /// Tabs of a toolbox; adding a tab makes the toolbox its owner.
        /// </summary>
        public class TabCollection : Collection<Tab>
        {
            private readonly Toolbox owner;

            internal TabCollection(Toolbox owner)
            {
                this.owner = owner;
            }

            public void AddRange(Tab[] tabs)
            {
                foreach (Tab tab in tabs)
                    Add(tab);
            }

            protected override void InsertItem(int index, Tab tab)
            {
                tab.Owner = owner;
                base.InsertItem(index, tab);
                owner.ItemsChanged();
            }

            protected override void SetItem(int index, Tab tab)
            {
                this[index].Owner = null;
                tab.Owner = owner;
                base.SetItem(index, tab);
                owner.ItemsChanged();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Owner = null;
                base.RemoveItem(index);
                owner.ItemsChanged();
            }

            protected override void ClearItems()
            {
                foreach (Tab tab in this)
                    tab.Owner = null;
                base.ClearItems();
                owner.ItemsChanged();
            }
        }

        /// <summary>
        /// One drawn row: a tab header (Item null, Pointer false), the pointer row of a tab, or an
        /// item.
        /// </summary>
        private class Row
        {
            public Rectangle Bounds;
            public Tab Tab;
            public Item Item;
            public bool Pointer;
        }

        private readonly ToolTip toolTip = new ToolTip();
        private readonly List<Row> rows = new List<Row>();
        private Row hoverRow;
        private Item selectedItem;
        private Tab pointerTab;
        private bool showAll;
        private bool showPointer = true;
        private int itemHeight = 24;
        private int tabHeight = 22;
        private string selectedCategory = "";

        /// <summary>
        /// createGeneral: start with one tab named "General".
        /// </summary>
        public Toolbox(bool createGeneral)
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            AutoScroll = true;
            Categories = new TabCollection(this);
            TabFont = new Font(Font, FontStyle.Bold);
            if (createGeneral)
                Categories.Add(new Tab { Name = "General", Text = "General", Opened = true });
        }

        #region events

        /// <summary>
        /// Raised when an item (or the pointer, with no item) is selected.
        /// </summary>
        public event EventHandler<ItemSelectionEventArgs> SelectItem;

        #endregion

        #region content

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabCollection Categories { get; private set; }

        /// <summary>
        /// Items of the selected category: the tab whose name (or text) is SelectedCategory, else
        /// the first tab. A toolbox without tabs gets a "General" one.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ItemCollection Items
        {
            get
            {
                foreach (Tab tab in Categories)
                {
                    if (tab.Key == selectedCategory)
                        return tab.Items;
                }
                if (Categories.Count == 0)
                    Categories.Add(new Tab { Name = "General", Text = "General", Opened = true });
                return Categories[0].Items;
            }
        }

        /// <summary>
        /// Name (or text) of the tab of the last selected item or header.
        /// </summary>
        public string SelectedCategory
        {
            get { return selectedCategory; }
            set { selectedCategory = value ?? ""; Invalidate(); }
        }

        #endregion

        #region behaviour

        /// <summary>
        /// Every tab shows its items, open or not, and headers do not close.
        /// </summary>
        public bool ShowAll
        {
            get { return showAll; }
            set { showAll = value; ItemsChanged(); }
        }

        public bool ShowPointer
        {
            get { return showPointer; }
            set { showPointer = value; ItemsChanged(); }
        }

        /// <summary>
        /// Whether tabs may be renamed or removed by the user; the toolbox offers no such action.
        /// </summary>
        public bool AllowTabsActions { get; set; }

        /// <summary>
        /// Whether items may be selected. Without it clicks on items do nothing.
        /// </summary>
        public bool AllowToolboxItems { get; set; } = true;

        /// <summary>
        /// Whether a right click offers a menu for items; the toolbox has none.
        /// </summary>
        public bool ShowItemMenu { get; set; }

        /// <summary>
        /// Whether a right click offers a menu for tabs; the toolbox has none.
        /// </summary>
        public bool ShowTabMenu { get; set; }

        #endregion

        #region appearance

        public int ItemHeight
        {
            get { return itemHeight; }
            set { itemHeight = Math.Max(1, value); ItemsChanged(); }
        }

        public int TabHeight
        {
            get { return tabHeight; }
            set { tabHeight = Math.Max(1, value); ItemsChanged(); }
        }

        public Font TabFont { get; set; }

        /// <summary>
        /// Draws an open/closed mark before each tab text.
        /// </summary>
        public bool DrawCollapsedIcon { get; set; } = true;

        /// <summary>
        /// Indents the items under their tab header.
        /// </summary>
        public bool DrawTabLevel { get; set; } = true;

        /// <summary>
        /// Underline of the tab headers, in TabSelectBorderColor; None for no line.
        /// </summary>
        public ColorStyle DrawTabUnderline { get; set; } = ColorStyle.Top;

        public ColorStyle TabColorStyle { get; set; } = ColorStyle.Top;

        public Color BackColorGradientStart { get; set; } = Color.Empty;

        public Color BackColorGradientEnd { get; set; } = Color.Empty;

        public Color BorderColor { get; set; } = Color.Empty;

        public Color ItemHoverColor { get; set; } = Color.LightBlue;

        public Color ItemHoverColorBottom { get; set; } = Color.LightBlue;

        public Color ItemSelectBorderColor { get; set; } = Color.Blue;

        public Color ItemSelectColor { get; set; } = Color.LightSteelBlue;

        public Color ItemSelectColorBottom { get; set; } = Color.LightSteelBlue;

        public Color ItemSelectHoverColor { get; set; } = Color.PaleTurquoise;

        public Color ItemSelectHoverColorBottom { get; set; } = Color.PaleTurquoise;

        public Color TabSelectBorderColor { get; set; } = Color.Blue;

        public Color TabSelectColor { get; set; } = Color.Lavender;

        public Color TabSelectColorBottom { get; set; } = Color.Lavender;

        #endregion

        #region selection

        /// <summary>
        /// Makes item the selected one, opens its tab and raises SelectItem; null selects the
        /// pointer of the selected category.
        /// </summary>
        internal void Select(Item item)
        {
            selectedItem = item;
            pointerTab = null;
            if (item != null && item.Owner != null)
            {
                selectedCategory = item.Owner.Key;
                if (!item.Owner.Opened)
                    item.Owner.Opened = true;
            }
            ItemsChanged();
            SelectItem?.Invoke(this, new ItemSelectionEventArgs(item));
        }

        #endregion

        #region layout and drawing

        internal void ItemsChanged()
        {
            LayoutRows();
            Invalidate();
        }

        private void LayoutRows()
        {
            rows.Clear();
            int y = 0;
            int width = ClientSize.Width;
            foreach (Tab tab in Categories)
            {
                // the pages of no group go without a header
                if (!string.IsNullOrEmpty(tab.Text))
                {
                    rows.Add(new Row { Tab = tab, Bounds = new Rectangle(0, y, width, tabHeight) });
                    y += tabHeight;
                }
                if (!(showAll || tab.Opened))
                    continue;
                if (showPointer)
                {
                    rows.Add(new Row { Tab = tab, Pointer = true, Bounds = new Rectangle(0, y, width, itemHeight) });
                    y += itemHeight;
                }
                foreach (Item item in tab.Items)
                {
                    rows.Add(new Row { Tab = tab, Item = item, Bounds = new Rectangle(0, y, width, itemHeight) });
                    y += itemHeight;
                }
            }
            AutoScrollMinSize = new Size(0, y);
        }

        private Row RowAt(Point clientPoint)
        {
            Point p = new Point(clientPoint.X - AutoScrollPosition.X, clientPoint.Y - AutoScrollPosition.Y);
            foreach (Row row in rows)
            {
                if (row.Bounds.Contains(p))
                    return row;
            }
            return null;
        }

        private bool IsSelected(Row row)
        {
            if (row.Pointer)
                return selectedItem == null && (pointerTab == row.Tab || (pointerTab == null && row.Tab.Key == selectedCategory));
            return row.Item != null && row.Item == selectedItem;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutRows();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Row row = RowAt(e.Location);
            if (row == hoverRow)
                return;
            hoverRow = row;
            string tip = row != null && row.Item != null ? row.Item.Tooltip : null;
            toolTip.SetToolTip(this, tip ?? "");
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hoverRow = null;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
                return;
            Row row = RowAt(e.Location);
            if (row == null)
                return;
            if (row.Item == null && !row.Pointer)
            {
                // A header click opens or closes the tab; with ShowAll tabs stay open.
                if (!showAll)
                    row.Tab.Opened = !row.Tab.Opened;
                ItemsChanged();
                return;
            }
            if (!AllowToolboxItems)
                return;
            if (row.Pointer)
            {
                selectedCategory = row.Tab.Key;
                Select(null);
                pointerTab = row.Tab;
                Invalidate();
            }
            else
            {
                Select(row.Item);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle client = ClientRectangle;
            if (client.Width <= 0 || client.Height <= 0)
                return;

            if (!BackColorGradientStart.IsEmpty && !BackColorGradientEnd.IsEmpty)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(client, BackColorGradientStart, BackColorGradientEnd, LinearGradientMode.Vertical))
                    g.FillRectangle(brush, client);
            }
            else
            {
                using (SolidBrush brush = new SolidBrush(BackColor))
                    g.FillRectangle(brush, client);
            }

            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (Row row in rows)
            {
                if (row.Item == null && !row.Pointer)
                    DrawTab(g, row);
                else
                    DrawItem(g, row);
            }
            g.ResetTransform();

            if (!BorderColor.IsEmpty)
            {
                using (Pen pen = new Pen(BorderColor))
                    g.DrawRectangle(pen, 0, 0, client.Width - 1, client.Height - 1);
            }
        }

        private void DrawTab(Graphics g, Row row)
        {
            Rectangle r = row.Bounds;
            bool selected = row.Tab.Key == selectedCategory;
            if (selected)
            {
                FillBox(g, r, TabSelectColor, TabColorStyle == ColorStyle.Top ? TabSelectColorBottom : TabSelectColor);
                if (!TabSelectBorderColor.IsEmpty && TabSelectBorderColor.A > 0)
                {
                    using (Pen pen = new Pen(TabSelectBorderColor))
                        g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
            }
            if (DrawTabUnderline != ColorStyle.None && !TabSelectBorderColor.IsEmpty)
            {
                using (Pen pen = new Pen(TabSelectBorderColor))
                    g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
            }

            int x = r.X + 4;
            if (DrawCollapsedIcon)
            {
                bool open = showAll || row.Tab.Opened;
                string mark = open ? "-" : "+";
                TextRenderer.DrawText(g, mark, TabFont ?? Font, new Rectangle(x, r.Y, 12, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                x += 14;
            }
            TextRenderer.DrawText(g, row.Tab.Text ?? "", TabFont ?? Font, new Rectangle(x, r.Y, r.Right - x, r.Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        private void DrawItem(Graphics g, Row row)
        {
            Rectangle r = row.Bounds;
            int indent = DrawTabLevel ? 8 : 2;
            Rectangle box = new Rectangle(r.X + indent, r.Y + 1, r.Width - indent - 2, r.Height - 2);
            bool selected = IsSelected(row);
            bool hover = row == hoverRow;
            if (selected || hover)
            {
                Color top = selected ? (hover ? ItemSelectHoverColor : ItemSelectColor) : ItemHoverColor;
                Color bottom = selected ? (hover ? ItemSelectHoverColorBottom : ItemSelectColorBottom) : ItemHoverColorBottom;
                FillBox(g, box, top, bottom);
                if (selected && !ItemSelectBorderColor.IsEmpty)
                {
                    using (Pen pen = new Pen(ItemSelectBorderColor))
                        g.DrawRectangle(pen, box.X, box.Y, box.Width - 1, box.Height - 1);
                }
            }

            int x = box.X + 3;
            Image image = row.Item != null ? row.Item.Image : null;
            if (image != null)
            {
                // Scaled down to the row, keeping its proportions; never enlarged.
                int side = Math.Min(box.Height - 2, Math.Max(image.Width, image.Height));
                double scale = (double)side / Math.Max(image.Width, image.Height);
                int w = Math.Max(1, (int)(image.Width * scale));
                int h = Math.Max(1, (int)(image.Height * scale));
                Rectangle target = new Rectangle(x, box.Y + (box.Height - h) / 2, w, h);
                if (!row.Item.TransparentColor.IsEmpty)
                {
                    using (ImageAttributes attributes = new ImageAttributes())
                    {
                        attributes.SetColorKey(row.Item.TransparentColor, row.Item.TransparentColor);
                        g.DrawImage(image, target, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                    }
                }
                else
                {
                    g.DrawImage(image, target);
                }
                x += side + 4;
            }
            string text = row.Pointer ? "Pointer" : row.Item.Text ?? "";
            TextRenderer.DrawText(g, text, Font, new Rectangle(x, box.Y, box.Right - x, box.Height), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        private static void FillBox(Graphics g, Rectangle r, Color top, Color bottom)
        {
            if (r.Width <= 0 || r.Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(r, top, bottom, LinearGradientMode.Vertical))
                g.FillRectangle(brush, r);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
