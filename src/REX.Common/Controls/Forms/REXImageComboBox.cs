/*
 * Draws a drop-down-list combo box whose REXImageComboBoxItem entries appear as a centred image,
 * taken from the item's Image or from ImageList by ImageIndex, or as centred text, and shows each
 * item's Tooltip. OnMeasureItem sizes each row from its image height, or gives it zero height to
 * hide it, and OnDrawItem paints it. Two fields share the tooltip state: controlToolTip marks the
 * tooltip shown under the closed box on mouse enter, and indexToolTip marks the list row whose
 * tooltip is shown while dropped down. Setting ToolTipVisible to false hides either one and clears
 * both.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace REX.Controls.Forms
{
    [ToolboxItem(true), ToolboxBitmap(typeof(REXImageComboBox), "REXImageComboBox.Icon.bmp")]
    public class REXImageComboBox : ComboBox
    {
        #region Members

        /// <summary>
        /// Non-null while the under-box tooltip is showing, so repeated MouseEnter events do not
        /// show it again.
        /// </summary>
        private Control controlToolTip = null;
        private Control topParent = null;
        private ImageList imgs = new ImageList();
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Index of the list row whose tooltip is showing, -1 for none; OnDrawItem compares against
        /// it so a row's tooltip is shown once per highlight change, not on every redraw.
        /// </summary>
        private int indexToolTip = -1;

        #endregion

        #region Constructor

        public REXImageComboBox()
            : base()
        {
            // OwnerDrawVariable makes OnMeasureItem run per item, which lets rows differ in
            // height, including zero.
            DrawMode = DrawMode.OwnerDrawVariable;
            DropDownStyle = ComboBoxStyle.DropDownList;

            IntegralHeight = false;
            ItemHeight = 55;
            Size = new Size(82, 61);

            DropDownWidth = 57;
            DropDownHeight = 300;

            this.VisibleChanged += new EventHandler(this.REXImageComboBox_VisibleChanged);
            this.MouseEnter += new EventHandler(this.REXImageComboBox_MouseEnter);
            this.MouseLeave += new EventHandler(this.REXImageComboBox_MouseLeave);
            this.Leave += new EventHandler(this.REXImageComboBox_Leave);
            this.DropDownClosed += new EventHandler(REXImageComboBox_DropDownClosed);
            this.Disposed += new EventHandler(this.REXImageComboBox_Disposed);
            this.Enter += new EventHandler(this.REXImageComboBox_Enter);
        }

        private void REXImageComboBox_Enter(object sender, EventArgs e)
        {
            // Starts from the control width and grows to the widest image plus 2 pixels, e.g. an
            // 82-pixel box with a 100-pixel image gives 102; text-only items never widen it.
            DropDownWidth = Width;

            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i] is REXImageComboBoxItem)
                {
                    REXImageComboBoxItem item = (REXImageComboBoxItem)Items[i];

                    int width = 0;
                    if (item.Image != null)
                    {
                        width = item.Image.Width + 2;
                    }
                    else if (item.ImageIndex != -1)
                    {
                        width = this.ImageList.Images[item.ImageIndex].Width + 2;
                    }

                    if (DropDownWidth < width) DropDownWidth = width;
                }
            }
        }

        private void REXImageComboBox_Disposed(object sender, EventArgs e)
        {
            this.toolTip.Dispose();
            this.toolTip = null;
        }

        private void REXImageComboBox_DropDownClosed(object sender, EventArgs e)
        {
            this.ToolTipVisible = false;
        }

        private void REXImageComboBox_MouseEnter(object sender, EventArgs e)
        {
            this.ToolTipVisible = true;
        }

        private void REXImageComboBox_MouseLeave(object sender, EventArgs e)
        {
            this.ToolTipVisible = false;
        }

        private void REXImageComboBox_Leave(object sender, EventArgs e)
        {
            this.ToolTipVisible = false;
        }

        private void REXImageComboBox_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                this.ToolTipVisible = false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Follows Parent links recursively and returns the outermost ancestor, or ctrl itself when
        /// it has no parent.
        /// </summary>
        private Control TopLevelParent(Control ctrl)
        {
            if (ctrl.Parent != null)
                return TopLevelParent(ctrl.Parent);
            else
                return ctrl;
        }

        private bool ToolTipVisible
        {
            set
            {
                if (value == true)
                {
                    // Shown only when nothing is showing and the box is enabled, centred
                    // horizontally just below the control; controlToolTip is set even when the
                    // selection is not a REXImageComboBoxItem, so a later hide still runs.
                    if (controlToolTip == null && Enabled == true)
                    {
                        if (SelectedItem is REXImageComboBoxItem)
                        {
                            toolTip.Show(((REXImageComboBoxItem)SelectedItem).Tooltip, this, Width / 2, Height + 1);
                        }

                        controlToolTip = this;
                    }
                }
                else
                {
                    // A row tooltip from OnDrawItem was shown on this control, so it is hidden on
                    // this when controlToolTip is null; clearing both markers lets the next hover
                    // or highlight show a tooltip again.
                    if (controlToolTip != null || indexToolTip != -1)
                    {
                        if (controlToolTip != null)
                            toolTip.Hide(controlToolTip);
                        else
                            toolTip.Hide(this);

                        controlToolTip = null;
                        indexToolTip = -1;
                    }
                }
            }
        }
        #endregion

        #region Public Properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ImageList ImageList { get => imgs; set => imgs = value; }
        #endregion

        #region ComboBox Overrides

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);

            // Other items, and items with neither Image nor ImageIndex, keep the height the base
            // call set; a 48-pixel image gives 50.
            if (e.Index > -1 && Items[e.Index] is REXImageComboBoxItem)
            {
                REXImageComboBoxItem item = (REXImageComboBoxItem)Items[e.Index];
                if (!item.VisibleOnList)
                {
                    e.ItemHeight = 0;
                    return;
                }
                else if (item.Image != null)
                {
                    e.ItemHeight = item.Image.Height + 2;
                    return;
                }
                else if (item.ImageIndex != -1)
                {
                    e.ItemHeight = this.ImageList.Images[item.ImageIndex].Height + 2;
                }

            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            REXImageComboBoxItem item = null;

            if (e.Index > -1 && Items[e.Index] is REXImageComboBoxItem)
            {
                item = (REXImageComboBoxItem)Items[e.Index];
            }

            // A highlighted row counts as selected only while the control has focus, so it is
            // otherwise painted with BackColor.
            bool selected = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) && Focused;

            e.DrawFocusRectangle();

            // Items hidden from the list are still drawn in the edit portion, so a hidden item can
            // remain the visible selection.
            if (item != null && !item.VisibleOnList && (e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit) return;

            if (selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(this.BackColor), e.Bounds);
            }

            // Placed right of the box at the row's offset below the control, and only while
            // dropped down.
            if (selected && indexToolTip != e.Index && item != null && DroppedDown)
            {
                indexToolTip = e.Index;
                toolTip.Show(item.Tooltip, this, Width + 1, Height + e.Bounds.Top + 1);
            }

            // With no item (index -1) the control Text is drawn, shifted right by the ImageList
            // image width.
            if (e.Index < 0)
            {
                e.Graphics.DrawString(Text, e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left + ImageList.ImageSize.Width, e.Bounds.Top);
                return;
            }

            // Transparent means no colour chosen yet: highlight text when selected, then the
            // item's ForegroundColor, then e.ForeColor; a colour equal to BackColor falls back to
            // ForeColor so the text stays visible.
            Color ForeColorToUse = selected ? SystemColors.HighlightText : Color.Transparent;

            if (item != null)
            {
                if (ForeColorToUse == Color.Transparent) ForeColorToUse = item.ForegroundColor;
                if (ForeColorToUse == Color.Transparent) ForeColorToUse = e.ForeColor;
                if (ForeColorToUse == this.BackColor) ForeColorToUse = this.ForeColor;

                // Mark makes the text bold; the font is used only by the text-only branch.
                Font fontToUse = item.Mark ? new Font(e.Font, FontStyle.Bold) : e.Font;

                int x = e.Bounds.Left;
                int y = e.Bounds.Top;

                if (item.Image != null)
                {
                    // Centres horizontally by half the spare width, e.g. bounds 82 and image 48
                    // move x by 17; y stays at the row top.
                    if (e.Bounds.Width > item.Image.Width) x += (e.Bounds.Width - item.Image.Width) / 2;
                    e.Graphics.DrawImage(item.Image, x, y, item.Image.Width, item.Image.Height);
                }
                else if (item.ImageIndex != -1)
                {
                    if (e.Bounds.Width > this.ImageList.Images[item.ImageIndex].Width)
                        x += (e.Bounds.Width - this.ImageList.Images[item.ImageIndex].Width) / 2;
                    this.ImageList.Draw(e.Graphics, x, y, item.ImageIndex);
                }
                else
                {
                    StringFormat s = new StringFormat();
                    s.Alignment = StringAlignment.Center;
                    s.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(item.Text, fontToUse, new SolidBrush(ForeColorToUse), e.Bounds, s);
                }
                return;
            }


            // Plain items use the same colour fallback without ForegroundColor and draw their
            // ToString() centred.
            if (ForeColorToUse == Color.Transparent) ForeColorToUse = e.ForeColor;

            if (ForeColorToUse == this.BackColor) ForeColorToUse = this.ForeColor;

            StringFormat centredFormat = new StringFormat();
            centredFormat.Alignment = StringAlignment.Center;
            centredFormat.Alignment = StringAlignment.Center;
            centredFormat.LineAlignment = StringAlignment.Center;

            e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(ForeColorToUse), e.Bounds, centredFormat);
        }

        #endregion

    }
}
