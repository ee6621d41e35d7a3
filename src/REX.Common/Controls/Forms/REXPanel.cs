using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace REX.Controls.Forms
{
    /// <summary>
    /// Panel with a border of its own colour and width (drawn for any BorderStyle but None) and an
    /// optional vertical gradient from BackColor at the top to the control colour at the bottom.
    /// </summary>
    public class REXPanel : Panel
    {
        private BorderStyle borderStyle = BorderStyle.None;
        private Color borderColor = SystemColors.ControlDark;
        private int borderWidth = 1;
        private bool gradientFill = true;

        public REXPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// Kept here rather than in the base panel, so the system border is never drawn and the
        /// panel draws its own.
        /// </summary>
        [DefaultValue(BorderStyle.None)]
        public new BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        [DefaultValue(1)]
        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; Invalidate(); }
        }

        [DefaultValue(true)]
        public bool GradientFill
        {
            get { return gradientFill; }
            set { gradientFill = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            if (gradientFill && r.Width > 0 && r.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(r, BackColor, SystemColors.Control, LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(brush, r);
            }
            else
            {
                base.OnPaintBackground(e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderStyle == BorderStyle.None || borderWidth <= 0 || borderColor.IsEmpty)
                return;
            // The pen is inset by half its width, so the whole line lies inside the panel.
            using (Pen pen = new Pen(borderColor, borderWidth))
            {
                pen.Alignment = PenAlignment.Inset;
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }
    }
}
