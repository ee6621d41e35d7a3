/*
 * Implements an owner-drawn combo box whose rows show an optional image from its ImageList next to
 * their text, and the item type that holds each row's text, image index, bold flag, color and tag.
 * The constructor turns on fixed owner drawing, so every row is painted by OnDrawItem, which picks
 * a style from the item's runtime type. For Bitmap images, OnDrawItem scales the image to screen
 * DPI on each paint through ResizeBitmap. AdjustToCurrentResolution scales item and drop-down
 * heights by the vertical DPI factor, and each call multiplies the current values again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace REX.Common.Engine.Controls
{
    internal class ComboBoxImage : System.Windows.Forms.ComboBox
    {
        System.Windows.Forms.ImageList imgs = new System.Windows.Forms.ImageList();

        public ComboBoxImage()
        { 
            DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            // Without this, the list height snaps to whole items and ignores the DropDownHeight
            // scaled in AdjustToCurrentResolution.
            IntegralHeight = false;// To Allow Drop Down Scalling
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public System.Windows.Forms.ImageList ImageList
        {
            get { return imgs; }
            set { imgs = value; }
        }

        public enum DIR { DIR_X, DIR_Y };

        /// <summary>
        //get scale on x or y
        /// </summary>
        /// <param name="dir">X or Y direction</param>
        /// <returns>Scalling factor</returns>
        private static double GetDpiFactor(DIR dir)
        {
            // Stays 1.0 if dir matches neither case.
            double fac = 1.0;

            // A Graphics from the zero window handle reports the screen DPI, and 96 DPI is the
            // unscaled baseline, so 144 DPI gives a factor of 1.5.
            using (Graphics gfx = Graphics.FromHwnd(IntPtr.Zero))
            {
                switch (dir)
                {
                    case DIR.DIR_X: fac = gfx.DpiX / 96.0F; break;
                    case DIR.DIR_Y: fac = gfx.DpiY / 96.0F; break;
                }
            }
            return fac;
        }
        /// <summary>
        /// Use to scal ONLY Height of the drop down List
        /// </summary>
        public void AdjustToCurrentResolution()
        {
            double fac = GetDpiFactor(DIR.DIR_Y);

            // For example, an ItemHeight of 16 at factor 1.5 becomes 24, and the cast truncates
            // any fraction.
            ItemHeight = (int)(ItemHeight * fac);

            DrawMode = DrawMode.OwnerDrawVariable;
            DropDownHeight = (int)(DropDownHeight * fac);
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // An index of -1 means no item is selected, so the control's own Text is drawn in the
            // edit area.
            if (e.Index < 0)
                e.Graphics.DrawString(Text, e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left + imgs.ImageSize.Width, e.Bounds.Top);
            else if (Items[e.Index].GetType() == typeof(ImageComboItem))
            {
                ImageComboItem item = (ImageComboItem)Items[e.Index];
                // Transparent is the default set by ImageComboItem and means "use the control's
                // fore color".
                System.Drawing.Color fgcolor = (item.ForeColor != System.Drawing.Color.FromKnownColor(KnownColor.Transparent)) ? item.ForeColor : e.ForeColor;
                // Marked items are drawn bold.
                Font fnt = (item.Mark) ? new Font(e.Font, FontStyle.Bold) : e.Font;

                // -1 is the default for items built without an image index.
                if (item.ImageIndex != -1)
                {
                    // If the stored image is not a Bitmap, the else branch draws it at native size
                    // with ImageList.Draw.
                    Bitmap bmp = imgs.Images[item.ImageIndex] as Bitmap;
                    if (bmp != null)
                    {
                        // At 120 DPI a 16x16 list gives 20x20, because 16 × 1.25 is 20.
                        int Orgw = (int)(imgs.ImageSize.Height * GetDpiFactor(DIR.DIR_X));
                        int OrgH = (int)(imgs.ImageSize.Width * GetDpiFactor(DIR.DIR_Y));
                        // A new bitmap is made on every paint and disposed after drawing.
                        using (Bitmap bm = ResizeBitmap(bmp, Orgw, OrgH))
                            e.Graphics.DrawImage(bm, e.Bounds.Left, e.Bounds.Top + (int)(0.5 * (e.Bounds.Height - bm.Height)));
                    }
                    else
                    {
                        // The top offset of half the leftover height centres the image vertically
                        // in the row.
                        ImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top + (int)(0.5 * (e.Bounds.Height - imgs.ImageSize.Height)), item.ImageIndex);
                    }
                }
                {
                    // Text always starts at the unscaled image width, even for rows without an
                    // image, so all rows share one text column.
                    e.Graphics.DrawString(item.Text, fnt, new SolidBrush(fgcolor), e.Bounds.Left + imgs.ImageSize.Width, e.Bounds.Top);
                }
            }
            else
                e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left + imgs.ImageSize.Width, e.Bounds.Top);

            e.DrawFocusRectangle();
            // The base call raises the DrawItem event, so outside handlers still run after this
            // painting.
            base.OnDrawItem(e);
        }

        // Resize Current Image to new Size
        private Bitmap ResizeBitmap(Bitmap orginalBitmap, int newWidth, int newHeight)
        {
            // The caller owns and must dispose the returned bitmap, as OnDrawItem does with using.
            Bitmap bmp = new Bitmap(newWidth, newHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // These high-quality settings make the bicubic rescale smooth instead of blocky.
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;

                g.DrawImage(orginalBitmap, new System.Drawing.Rectangle (0, 0, newWidth, newHeight));
            }
            return bmp;
        }
    }
}

namespace REX.Common.Engine.Controls
{
    public class ImageComboItem
    {
        private bool mark;
        /// <summary>
        /// Transparent marks that no color was chosen.
        /// </summary>
        private System.Drawing.Color forecolor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Transparent);
        /// <summary>
        /// -1 means no image, and OnDrawItem skips drawing one.
        /// </summary>
        private int imageindex = -1;
        private object tag;
        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        private string text;

        public ImageComboItem()
        {

        }

        public ImageComboItem(string Text)
        {
            text = Text;
        }

        public ImageComboItem(int ImageIndex)
        {
            // An empty string makes an image-only item draw no text.
            text = "";
            imageindex = ImageIndex;
        }

        public ImageComboItem(string Text, int ImageIndex)
        {
            text = Text;
            imageindex = ImageIndex;
        }

        public ImageComboItem(string Text, int ImageIndex, bool Mark)
        {
            text = Text;
            imageindex = ImageIndex;
            mark = Mark;
        }

        public ImageComboItem(string Text, int ImageIndex, bool Mark, System.Drawing.Color ForeColor)
        {
            text = Text;
            imageindex = ImageIndex;
            mark = Mark;
            forecolor = ForeColor;
        }

        public ImageComboItem(string Text, int ImageIndex, bool Mark, System.Drawing.Color ForeColor, object Tag)
        {
            text = Text;
            imageindex = ImageIndex;
            mark = Mark;
            forecolor = ForeColor;
            tag = Tag;
        }

        public System.Drawing.Color ForeColor
        {
            get
            {
                return forecolor;
            }
            set
            {
                forecolor = value;
            }
        }

        public int ImageIndex
        {
            get
            {
                return imageindex;
            }
            set
            {
                imageindex = value;
            }
        }

        public bool Mark
        {
            get
            {
                return mark;
            }
            set
            {
                mark = value;
            }
        }

        public object Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        public override string ToString()
        {
            // Returns text so that any display relying on ToString shows the item's label.
            return text;
        }
    }
}
