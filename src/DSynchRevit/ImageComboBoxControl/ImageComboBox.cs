/*
 * Shows combo box entries with an optional image at their left edge by drawing each row itself.
 * The constructor switches the control to owner drawing, after which OnDrawItem paints the rows,
 * taking images from the ImageList held in the field, which SetImages can replace. Text always
 * starts one image width from the left, whether or not an image is drawn, so all rows line up.
 */
namespace ImageComboBoxControl
{
    using System.Windows.Forms;

    using REX.Common.Engine.Controls;

    /// <summary>
    /// ImageComboBox component
    /// </summary>
    internal class ImageComboBox : ComboBox
    {
        /// <summary>
        /// A new ImageList has the default 16 by 16 image size, so text is offset by 16 pixels even
        /// before SetImages supplies another list.
        /// </summary>
        private ImageList imageList = new ImageList();

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageComboBox"/> class.
        /// </summary>
        public ImageComboBox()
        {
            // Without owner drawing the base control paints the items itself and OnDrawItem below
            // is not called. Fixed means every row has the same height.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }
        #endregion Construction

        #region Properties
        /// <summary>
        /// Gets REX icons
        /// </summary>
        /// <returns>Icon list</returns>
        public ImageList GetImages()
        {
            return this.imageList;
        }

        /// <summary>
        /// Sets REX icons
        /// </summary>
        /// <param name="images">Icon list</param>
        public void SetImages(ImageList images)
        {
            this.imageList = images;
        }
        #endregion Properties

        #region Overrides
        /// <summary>
        /// Draws icon on left-side of each ComboBox letter
        /// </summary>
        /// <param name="e">Direct <see cref="DrawItemEventArgs"/></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // An index below zero means no list item is being drawn, for example the edit portion
            // with nothing selected, so the control's Text is drawn instead.
            if (e.Index < 0)
            {
                e.Graphics.DrawString(this.Text, e.Font, new System.Drawing.SolidBrush(e.ForeColor), e.Bounds.Left + this.imageList.ImageSize.Width, e.Bounds.Top);
            }
            else
            {
                // This is an exact type match, so instances of classes derived from ImageComboItem
                // fail it and are drawn through ToString below.
                if (this.Items[e.Index].GetType() == typeof(ImageComboItem))
                {
                    ImageComboItem item = (ImageComboItem)this.Items[e.Index];
                    // Transparent stands for "no colour set" and falls back to the colour in e.
                    // Mark selects a bold copy of the event font.
                    System.Drawing.Color currentItemColor = item.ForeColor != System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Transparent) ? item.ForeColor : e.ForeColor;
                    System.Drawing.Font currentItemFont = item.Mark ? new System.Drawing.Font(e.Font, System.Drawing.FontStyle.Bold) : e.Font;

                    // An item with an image shows the image followed by its text.
                    if (item.ImageIndex != -1)
                    {
                        // An ImageIndex of -1 means no image; any other index is drawn from the
                        // list at the row's top-left corner.
                        this.GetImages().Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, item.ImageIndex);
                        e.Graphics.DrawString(item.Text, currentItemFont, new System.Drawing.SolidBrush(currentItemColor), e.Bounds.Left + this.imageList.ImageSize.Width, e.Bounds.Top);
                    }
                    else
                    {
                        e.Graphics.DrawString(item.Text, currentItemFont, new System.Drawing.SolidBrush(currentItemColor), e.Bounds.Left + this.imageList.ImageSize.Width, e.Bounds.Top);
                    }
                }
                else
                {
                    // Plain items use the event's own font and colour but keep the same
                    // image-width offset, so their text lines up with image items.
                    e.Graphics.DrawString(this.Items[e.Index].ToString(), e.Font, new System.Drawing.SolidBrush(e.ForeColor), e.Bounds.Left + this.imageList.ImageSize.Width, e.Bounds.Top);
                }
            }

            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
        #endregion Overrides
    }
}
