/*
 * A WinForms control that divides one picture into rectangular regions and shows hover and
 * selection by copying rectangles from full-size layer bitmaps. The control keeps three bitmaps of
 * its own size: background, active (hover) and selected. Every PictureBoxDraw region holds
 * references to those same bitmaps and, when painted, copies its rectangle from one of them at the
 * same coordinates. Mouse move and click handlers flip each region's Active and Selection flags
 * and repaint the regions straight away. Regions are matched by Tag, so several rectangles sharing
 * a Tag behave as one logical region. SaveState and ReloadSave snapshot and restore the three
 * layers, and SetBufor with Frozen shows a fixed copy of the background.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrawControl
{
    internal class MultiPictBox : UserControl
    {
        /// <summary>
        /// Regions in hit-test order: the first region in the list containing the mouse point
        /// handles the click or hover.
        /// </summary>
        private List<PictureBoxDraw> m_PBDList;

        /// <summary>
        /// Layers are created at the control's current size and shared by reference with every
        /// region, so replacing one means regions must receive the new object (see ReloadSave).
        /// </summary>
        private Bitmap m_BackBmp;
        private Bitmap m_ActBmp;
        private Bitmap m_SelBmp;

        /// <summary>
        /// Snapshot copies made by SaveState; ReloadSave copies from them, so the snapshots survive
        /// repeated reloads.
        /// </summary>
        private Bitmap m_BackBmpSave;
        private Bitmap m_ActBmpSave;
        private Bitmap m_SelBmpSave;

        /// <summary>
        /// Image painted while Frozen is true; it is only assigned in SetBufor, so SetBufor must
        /// run before Frozen is set.
        /// </summary>
        private Bitmap m_Bufor;
        /// <summary>
        /// Tag of the region currently under the mouse, or -1 when none is.
        /// </summary>
        private int m_ActRegNr;
        /// <summary>
        /// Tag of the selected region, or -1 before any selection; compared against clicked tags to
        /// tell a new selection from a repeated click.
        /// </summary>
        private int m_SelRegNr;

        private List<Bitmap> m_BackImageList;

        private Color m_BColor;
        private Color m_AColor;
        private Color m_SColor;

        /// <summary>
        /// When false, OnPaint draws only the background and the mouse handlers ignore regions.
        /// </summary>
        public bool m_IfRegions;
        public bool m_frozen;

        private System.ComponentModel.IContainer components;

        #region DELEGATES
        /// <summary>
        /// Receives the Tag of the clicked region, not its list position.
        /// </summary>
        public delegate void MouseClickSel(int indeks);
        #endregion
        #region EVENTS
        /// <summary>
        /// Raised on every click inside a region, including a repeated click on the already
        /// selected one.
        /// </summary>
        public event MouseClickSel EventMouseClick;
        #endregion
        #region PROPERTIES
        public Bitmap BackBmp
        {
            get { return m_BackBmp; }
        }

        public Bitmap ActBmp
        {
            get { return m_ActBmp; }
        }

        public Bitmap SelBmp
        {
            get { return m_SelBmp; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public Color BackGroundColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// Fill colours are used only when Initialize or ClearBmp clear the layers; changing them
        /// alone repaints nothing.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public Color BColor { get { return m_BColor; } set { m_BColor = value; } }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public Color AColor { get { return m_AColor; } set { m_AColor = value; } }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public Color SColor { get { return m_SColor; } set { m_SColor = value; } }

        public List<PictureBoxDraw> PBDList
        {
            get { return m_PBDList; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool IfRegions
        {
            get { return m_IfRegions; }
            set { m_IfRegions = value; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool Frozen
        {
            get { return m_frozen; }
            set { m_frozen = value; }
        }
        #endregion

        public MultiPictBox()
        {
            InitializeComponent();
            m_PBDList = new List<PictureBoxDraw>();
            m_BColor = Color.White;
            m_AColor = Color.White;
            m_SColor = Color.White;
            // The size here is whatever InitializeComponent applied; Initialize recreates the
            // layers at the size current when it is called.
            m_BackBmp = new Bitmap(this.Width, this.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            m_ActBmp = new Bitmap(this.Width, this.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            m_SelBmp = new Bitmap(this.Width, this.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            m_BackImageList = new List<Bitmap>();
            m_IfRegions = true;
            m_frozen = false;
            // -1 marks no selected and no hovered region.
            m_SelRegNr = -1;
            m_ActRegNr = -1;
        }

        private void MultiPictBox_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Tag becomes the list position, e.g. the third region added gets Tag 2; the region shares
        /// the current layer bitmaps.
        /// </summary>
        public PictureBoxDraw addRegion(int x, int y, int width, int height)
        {
            m_PBDList.Add(new PictureBoxDraw(m_ActBmp, m_BackBmp, m_SelBmp));
            m_PBDList[m_PBDList.Count - 1].Width = width;
            m_PBDList[m_PBDList.Count - 1].Height = height;
            m_PBDList[m_PBDList.Count - 1].X = x;
            m_PBDList[m_PBDList.Count - 1].Top = y;
            m_PBDList[m_PBDList.Count - 1].Tag = m_PBDList.Count - 1;
            return m_PBDList[m_PBDList.Count - 1];
        }

        /// <summary>
        /// The caller picks the Tag, so duplicates are allowed; e.g. two calls with indeks 5 give
        /// two rectangles that highlight and select together.
        /// </summary>
        public PictureBoxDraw addRegion(int indeks, int x, int y, int width, int height)
        {
            m_PBDList.Add(new PictureBoxDraw(m_ActBmp, m_BackBmp, m_SelBmp));
            m_PBDList[m_PBDList.Count - 1].Width = width;
            m_PBDList[m_PBDList.Count - 1].Height = height;
            m_PBDList[m_PBDList.Count - 1].X = x;
            m_PBDList[m_PBDList.Count - 1].Top = y;
            m_PBDList[m_PBDList.Count - 1].Tag = indeks;
            return m_PBDList[m_PBDList.Count - 1];
        }

        /// <summary>
        /// Rebuilds all three layers at the control's current size, fills them with their colours
        /// and snapshots them.
        /// </summary>
        public void Initialize()
        {
            // Regions hold references to the bitmaps disposed next, so they are dropped first and
            // must be added again after this call.
            ClearRegions();
            if (m_ActBmp != null) m_ActBmp.Dispose();
            if (m_BackBmp != null) m_BackBmp.Dispose();
            if (m_SelBmp != null) m_SelBmp.Dispose();

            m_BackBmp = new Bitmap(this.Width, this.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            m_ActBmp = new Bitmap(this.Width, this.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            m_SelBmp = new Bitmap(this.Width, this.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            Graphics gr = Graphics.FromImage(m_BackBmp);
            gr.Clear(m_BColor);

            gr.Dispose();
            gr = Graphics.FromImage(m_ActBmp);
            gr.Clear(m_AColor);

            gr.Dispose();
            gr = Graphics.FromImage(m_SelBmp);
            gr.Clear(m_SColor);

            gr.Dispose();
            // Saving here lets ReloadSave restore the blank layers.
            SaveState();
        }

        /// <summary>
        /// Stores the three colours, then runs the full rebuild.
        /// </summary>
        public void Initialize(Color ColorBack, Color ColorAct, Color ColorSel)
        {
            m_AColor = ColorAct;
            m_BColor = ColorBack;
            m_SColor = ColorSel;

            Initialize();
        }

        /// <summary>
        /// Regions draw onto a Graphics of their own from CreateGraphics, after the background has
        /// been drawn onto the paint Graphics.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            Graphics gr = e.Graphics;
            this.SuspendLayout();
            if (!m_frozen)
            {
                // The whole background layer is stretched to the control's size.
                gr.DrawImage(m_BackBmp, 0, 0, this.Width, this.Height);
                if (m_IfRegions)
                {
                    // First pass draws every region in the image matching its state.
                    foreach (PictureBoxDraw mb in m_PBDList)
                    {
                        using (Graphics g = this.CreateGraphics()) mb.OnPaint(g);
                    }

                    // Hovered regions are drawn again over the first pass.
                    foreach (PictureBoxDraw mbact in m_PBDList)
                    {
                        if (mbact.Active)
                        {
                            using (Graphics g = this.CreateGraphics()) mbact.OnPaint(g);
                        }
                    }

                    // Selected regions are drawn last, so they cover overlapping regions; a region
                    // that is both active still shows the active image, since PictureBoxDraw
                    // checks Active first.
                    foreach (PictureBoxDraw mbsel in m_PBDList)
                    {
                        if (mbsel.Selection)
                        {
                            using (Graphics g = this.CreateGraphics()) mbsel.OnPaint(g);
                        }
                    }
                }
            }
            else
            {
                // Frozen mode shows only the buffered copy and leaves regions undrawn.
                gr.DrawImage(m_Bufor, 0, 0, this.Width, this.Height);
            }

            this.ResumeLayout();
        }

        public void ClearRegions()
        {
            if (m_PBDList != null) m_PBDList.Clear();
        }

        /// <summary>
        /// Refills the existing layers in place, unlike Initialize, so regions keep valid
        /// references and the snapshots stay unchanged.
        /// </summary>
        public void ClearBmp()
        {
            Graphics gr = Graphics.FromImage(m_BackBmp);
            gr.Clear(m_BColor);

            gr.Dispose();
            gr = Graphics.FromImage(m_ActBmp);
            gr.Clear(m_AColor);

            gr.Dispose();
            gr = Graphics.FromImage(m_SelBmp);
            gr.Clear(m_SColor);

            gr.Dispose();
        }

        /// <summary>
        /// Disposes the live layers, their snapshots and any background images, then drops all
        /// regions; SaveState must have run first, since the snapshot fields are disposed with no
        /// null check.
        /// </summary>
        public void ClearMe()
        {
            m_ActBmp.Dispose();
            m_ActBmpSave.Dispose();
            m_BackBmp.Dispose();
            m_BackBmpSave.Dispose();
            m_SelBmp.Dispose();
            m_SelBmpSave.Dispose();
            foreach (Bitmap bit in m_BackImageList)
            {
                bit.Dispose();
            }
            m_BackImageList.Clear();
            ClearRegions();
        }

        /// <summary>
        /// Copies each live layer into a new snapshot bitmap after disposing the previous snapshot.
        /// </summary>
        public void SaveState()
        {
            if (m_BackBmpSave != null) m_BackBmpSave.Dispose();
            if (m_ActBmpSave != null) m_ActBmpSave.Dispose();
            if (m_SelBmpSave != null) m_SelBmpSave.Dispose();

            m_BackBmpSave = new Bitmap(m_BackBmp);
            m_ActBmpSave = new Bitmap(m_ActBmp);
            m_SelBmpSave = new Bitmap(m_SelBmp);
        }

        /// <summary>
        /// Replaces the live layers with fresh copies of the snapshots; nothing is repainted here,
        /// so the caller has to trigger a repaint.
        /// </summary>
        public void ReloadSave()
        {
            if (m_BackBmp != null) m_BackBmp.Dispose();
            if (m_ActBmp != null) m_ActBmp.Dispose();
            if (m_SelBmp != null) m_SelBmp.Dispose();

            m_BackBmp = new Bitmap(m_BackBmpSave);
            m_ActBmp = new Bitmap(m_ActBmpSave);
            m_SelBmp = new Bitmap(m_SelBmpSave);

            //Update all regions
            foreach (PictureBoxDraw pBuff in m_PBDList)
            {
                // Each region gets the new bitmaps, because it still references the ones just
                // replaced.
                pBuff.SetNewBmp(m_BackBmp, m_ActBmp, m_SelBmp);
            }
        }

        /// <summary>
        /// Redraws every region whose Tag equals indeks in its current state, over whatever was
        /// drawn there.
        /// </summary>
        public void Bring2Front(int indeks)
        {
            foreach (PictureBoxDraw mb in m_PBDList)
            {
                if (System.Convert.ToInt16(mb.Tag) == indeks)
                {
                    mb.OnPaint(this.CreateGraphics());
                }
            }
        }

        /// <summary>
        /// Sets the selection by code, like a click but without raising EventMouseClick.
        /// </summary>
        public void ChangeSelectRegion(int indeks)
        {
            // Set every region to unactive
            foreach (PictureBoxDraw mb in m_PBDList)
            {
                if (mb.Selection)
                {
                    mb.Selection = false;
                    mb.OnPaint(this.CreateGraphics());
                }
            }
            //Actualize proper one
            foreach (PictureBoxDraw mb in m_PBDList)
            {
                // Every rectangle sharing the Tag is selected; Active is cleared so the selected
                // image shows instead of the hover one.
                if (mb.Tag == indeks)
                {
                    mb.Selection = true;
                    mb.Active = false;
                    mb.OnPaint(this.CreateGraphics());
                }
            }
            // Stored even when no region has this Tag.
            m_SelRegNr = indeks;
        }

        /// <summary>
        /// Sets the hover state by code, like a mouse move onto that Tag.
        /// </summary>
        public void ChangeActiveRegion(int indeks)
        {
            // Set every region to unactive
            foreach (PictureBoxDraw mb in m_PBDList)
            {
                // Each region is repainted, not only the one that was active, which restores all
                // of them to their background or selected image.
                if (mb.Active) mb.Active = false;
                mb.OnPaint(this.CreateGraphics());
            }
            // Selected regions are redrawn after the reset so they stay on top of neighbours.
            foreach (PictureBoxDraw mb in m_PBDList)
            {
                if (mb.Selection)
                {
                    mb.OnPaint(this.CreateGraphics());
                }
            }

            //Actualize proper one
            foreach (PictureBoxDraw mb in m_PBDList)
            {
                // Every rectangle with the Tag becomes active and is drawn with the active image.
                if (mb.Tag == indeks)
                {
                    mb.Active = true;
                    mb.OnPaint(this.CreateGraphics());
                }
            }

            m_ActRegNr = indeks;
        }

        /// <summary>
        /// Freezes a copy of the current background, so later changes to the background layer do
        /// not appear while Frozen is true.
        /// </summary>
        public void SetBufor()
        {
            if (m_Bufor != null) m_Bufor.Dispose();

            m_Bufor = new Bitmap(m_BackBmp);
        }

        private void m_Curtain_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawImage(m_Bufor, 0, 0, this.Width, this.Height);
        }

        /// <summary>
        /// Handles the first region, in list order, whose interior contains the click.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (m_IfRegions)
            {
                foreach (PictureBoxDraw mb in m_PBDList)
                {
                    // The hit test excludes the borders, e.g. for X=10 and Width=20 only x from 11
                    // to 29 counts.
                    if (mb.IfMeFocus(e.X, e.Y))
                    {
                        // A click on a different Tag moves the selection; a click on the selected
                        // Tag only drops its hover look.
                        if (mb.Tag != m_SelRegNr)
                        {
                            // Set every region to unactive
                            foreach (PictureBoxDraw mb1 in m_PBDList)
                            {
                                if (mb1.Selection)
                                {
                                    mb1.Selection = false;
                                    mb1.OnPaint(this.CreateGraphics());
                                }
                            }
                            //Actualize proper one
                            foreach (PictureBoxDraw mb1 in m_PBDList)
                            {
                                // Every rectangle sharing the clicked Tag is selected, with Active
                                // cleared so the selected image is what shows.
                                if (mb1.Tag == mb.Tag)
                                {
                                    mb1.Selection = true;
                                    mb1.Active = false;
                                    mb1.OnPaint(this.CreateGraphics());
                                }
                            }
                            // Recorded so the next click on this Tag takes the else branch.
                            m_SelRegNr = mb.Tag;
                        }
                        else
                        {
                            // The clicked region is already selected; clearing Active and
                            // repainting swaps its hover image back to the selected image.
                            foreach (PictureBoxDraw mb1 in m_PBDList)
                            {
                                if (mb1.Selection)
                                {
                                    mb1.Active = false;
                                    mb1.OnPaint(this.CreateGraphics());
                                }
                            }
                        }
                        // The event fires after repainting, with the region's Tag.
                        EventMouseClick?.Invoke(mb.Tag);
                        // Stops at the first hit, so overlapping regions later in the list never
                        // receive the click.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the hover highlight to the Tag under the cursor, or clears it when the cursor is
        /// over no region.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool ifChanged = false;
            if (m_IfRegions)
            {
                foreach (PictureBoxDraw mb in m_PBDList)
                {
                    if (mb.IfMeFocus(e.X, e.Y))
                    {
                        ifChanged = true;
                        // The same Tag is still hovered, so nothing is repainted; this keeps
                        // repaints from happening on every mouse move inside one region.
                        if (mb.Tag == m_ActRegNr)
                            break;
                        // Set every region to unactive
                        foreach (PictureBoxDraw mbUnact in m_PBDList)
                        {
                            // Every region is repainted to drop the old highlight before the new
                            // one is drawn.
                            if (mbUnact.Active) mbUnact.Active = false;
                            mbUnact.OnPaint(this.CreateGraphics());
                        }

                        //Actualize selected region 
                        foreach (PictureBoxDraw mbActualize in m_PBDList)
                        {
                            if (mbActualize.Selection)
                            {
                                mbActualize.OnPaint(this.CreateGraphics());
                            }
                        }

                        //Actualize proper one 
                        foreach (PictureBoxDraw mbSelected in m_PBDList)
                        {
                            if (mbSelected.Tag == mb.Tag)
                            {
                                mbSelected.Active = true;
                                mbSelected.OnPaint(this.CreateGraphics());
                            }
                        }

                        m_ActRegNr = mb.Tag;
                        break;
                    }
                }

                // Runs only when the cursor left all regions while one was hovered, so moves over
                // empty areas cost nothing once the highlight is gone.
                if (!ifChanged && m_ActRegNr != -1)
                {
                    foreach (PictureBoxDraw mbRes in m_PBDList)
                    {
                        mbRes.Active = false;
                        mbRes.OnPaint(this.CreateGraphics());
                    }
                    //Actualize selected
                    foreach (PictureBoxDraw mbactSel in m_PBDList)
                    {
                        if (mbactSel.Selection)
                        {
                            mbactSel.OnPaint(this.CreateGraphics());
                        }
                    }
                    m_ActRegNr = -1;
                }
            }
        }

        /// <summary>
        /// Clears the hover highlight on all regions, redraws the selected ones and resets the
        /// hovered Tag to -1.
        /// </summary>
        public void Leave_MPB()
        {
            // Set every region to unactive
            foreach (PictureBoxDraw mb in m_PBDList)
            {
                mb.Active = false;
                mb.OnPaint(this.CreateGraphics());
            }
            //Actualize selected
            foreach (PictureBoxDraw mb in m_PBDList)
            {
                if (mb.Selection)
                {
                    mb.OnPaint(this.CreateGraphics());
                }
            }

            m_ActRegNr = -1;
        }

        /// <summary>
        /// Wired to MouseLeave in InitializeComponent; it does nothing when regions are off.
        /// </summary>
        private void MultiPictBox_MouseLeave(object sender, System.EventArgs e)
        {
            if (m_IfRegions)
            {
                this.Leave_MPB();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiPictBox));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MultiPictBox";
            this.Load += new System.EventHandler(this.MultiPictBox_Load);
            this.MouseLeave += new System.EventHandler(this.MultiPictBox_MouseLeave);
            this.ResumeLayout(false);
        }
    }
}
