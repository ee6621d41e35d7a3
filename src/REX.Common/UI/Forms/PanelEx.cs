/*
 * Panel that paints either its normal background or a vertical gradient from the system control
 * colour to the system window colour. When BorderStyle is FixedSingle, it then draws a solid
 * border of BorderColor and BorderWidth on all four sides. The border is drawn through the window
 * device context rather than the paint Graphics, so it covers the full window rectangle. The three
 * properties only store their values, and a change shows at the panel's next repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace REX.UI.Forms
{
    class PanelEx : Panel
    {
        #region Constructors

        public PanelEx()
        {
            gradientFill = false;

            base.SetStyle(ControlStyles.DoubleBuffer, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            // ResizeRedraw repaints the whole panel on every resize, so the gradient and border
            // are redrawn at the new size.
            base.SetStyle(ControlStyles.ResizeRedraw, true);
            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        #endregion

        #region Propriedades

        private Color _borderColor = Color.Black;
        private int _borderWidth = 1;

        public int BorderWidth
        {
            get { return _borderWidth; }
            set { _borderWidth = value; }
        }

        public System.Drawing.Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        private bool gradientFill;

        public bool GradientFill
        {
            get { return gradientFill; }
            set { gradientFill = value; }
        }
        #endregion

        #region DllImports
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hwnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
        #endregion

        #region Eventos
        protected override void OnPaint(PaintEventArgs e)
        {
            if (gradientFill)
            {
                // The fill spans (0,0) to Width-1 by Height-1, so a 200 by 100 panel gets a 199 by
                // 99 rectangle.
                Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
                Brush brush = new LinearGradientBrush(r, SystemColors.Control, SystemColors.Window, LinearGradientMode.Vertical);
                e.Graphics.FillRectangle(brush, r);
            }
            else
            {
                base.OnPaint(e);
            }

            if (this.BorderStyle == BorderStyle.FixedSingle)
            {
                // The window DC covers the whole window, so the border rectangle starts at its
                // top-left corner. G is disposed before ReleaseDC hands the DC back, and each
                // GetWindowDC here is paired with one ReleaseDC.
                IntPtr Hnd = GetWindowDC(base.Handle);
                Graphics G = Graphics.FromHdc(Hnd);
                ControlPaint.DrawBorder(G, new Rectangle(0, 0, this.Width, this.Height), _borderColor, _borderWidth, ButtonBorderStyle.Solid, _borderColor, _borderWidth, ButtonBorderStyle.Solid, _borderColor, _borderWidth, ButtonBorderStyle.Solid, _borderColor, _borderWidth, ButtonBorderStyle.Solid);
                G.Dispose();
                ReleaseDC(base.Handle, Hnd);
            }
        } 
        #endregion
    }
}
