using System.Drawing;
using System.Windows.Forms;

namespace DrawControl
{
    /// <summary>
    /// One rectangle of the control's shared bitmaps. It holds references, not copies: the control
    /// and every region point to the same three bitmaps.
    /// </summary>
    internal class PictureBoxDraw
    {
        private Bitmap m_BackBmp;                                 /// Backgound image
        private Bitmap m_ActBmp;                                  /// Active image
        private Bitmap m_SelBmp;                                  /// Selected image

        private bool m_Active;                                    /// Mouse over status
        private bool m_Selection;                                 /// Selection status

        public int X;                                             /// X position
        public int Top;                                           /// Y position
        public int Width;                                         /// Region width
        public int Height;                                        /// Region height
        public int Tag;                                           /// Region index

        /// <summary>
        /// Gets the mouse over status
        /// </summary>
        public bool Active
        {
            get { return m_Active; }
            set { m_Active = value; }
        }

        /// <summary>
        /// Gets the selection state
        /// </summary>
        public bool Selection
        {
            get { return m_Selection; }
            set { m_Selection = value; }
        }

        public PictureBoxDraw()
        {
        }

        /// <summary>
        /// Initializes drawing object with normal and active images
        /// </summary>
        public PictureBoxDraw(Bitmap ActBit, Bitmap BackBit, Bitmap SelBit)
        {
            m_ActBmp = ActBit;
            m_BackBmp = BackBit;
            m_SelBmp = SelBit;
        }

        public void Actualize()
        {
            m_Active = false;
        }

        /// <summary>
        /// propagates changes to all other regions
        /// </summary>
        /// <remarks>
        /// Pointers to external bitmaps must be updated in all objects
        /// </remarks>
        public void SetNewBmp(Bitmap BackBit, Bitmap ActBit, Bitmap SelBit)
        {
            // The old bitmaps are shared with the control and the other regions, so once this runs
            // none of them may be drawn again.
            if (m_BackBmp != null) m_BackBmp.Dispose();
            if (m_ActBmp != null) m_ActBmp.Dispose();
            if (m_SelBmp != null) m_SelBmp.Dispose();

            m_ActBmp = ActBit;
            m_BackBmp = BackBit;
            m_SelBmp = SelBit;
        }

        /// <summary>
        /// Paints a drawing control
        /// </summary>
        public void OnPaint(Graphics objGraphics)
        {
            // Source and destination rectangles are the same, so the bitmaps must line up with the
            // control pixel for pixel. For example, X=10, Top=20, 30x40 copies bitmap pixels
            // 10..39, 20..59.
            Rectangle RecGo = new Rectangle(X, Top, Width, Height);

            // Active wins over Selection, which is why the control clears Active when it selects a
            // region.
            if (m_Active)
                objGraphics.DrawImage(m_ActBmp, RecGo, X, Top, Width, Height, GraphicsUnit.Pixel);
            else
            {
                if (m_Selection)
                {
                    objGraphics.DrawImage(m_SelBmp, RecGo, X, Top, Width, Height, GraphicsUnit.Pixel);
                }
                else
                {
                    objGraphics.DrawImage(m_BackBmp, RecGo, X, Top, Width, Height, GraphicsUnit.Pixel);
                }
            }
        }

        public void OnMouseEnter(Graphics objGraphics)
        {
            m_Active = true;
            OnPaint(objGraphics);
        }

        /// <summary>
        /// Check if coordinates belong to a region
        /// </summary>
        /// <param name="x">coordinate X</param>
        /// <param name="y">coordinate Y</param>
        public bool IfMeFocus(int x, int y)
        {
            // The comparisons are strict, so border pixels do not count. With X=10 and Width=30,
            // only x from 11 to 39 hits.
            if ((x > X) && (x < (X + Width)) && (y > Top) && (y < (Top + Height)))
                return true;
            else
                return false;
        }
    }
}
