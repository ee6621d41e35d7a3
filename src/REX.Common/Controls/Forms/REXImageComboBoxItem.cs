using System.Drawing;

namespace REX.Controls.Forms
{
    /// <summary>
    /// Item of a REXImageComboBox: an image, given directly or by its index in the combo's
    /// ImageList (-1 for none), or else a text; with the tooltip shown for it. A hidden item stays
    /// selectable but takes no room in the list.
    /// </summary>
    public class REXImageComboBoxItem
    {
        public REXImageComboBoxItem(Image image)
        {
            Image = image;
        }

        public Image Image { get; set; }

        public int ImageIndex { get; set; } = -1;

        public string Text { get; set; } = "";

        public string Tooltip { get; set; } = "";

        public bool VisibleOnList { get; set; } = true;

        /// <summary>
        /// Text colour; Transparent leaves the combo's own colour.
        /// </summary>
        public Color ForegroundColor { get; set; } = Color.Transparent;

        /// <summary>
        /// A marked item's text is drawn bold.
        /// </summary>
        public bool Mark { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
