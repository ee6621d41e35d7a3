/*
 * Lets the user pick a beam span and choose, for each span, whether its left, middle and right
 * sections are drawn, plus one pulled-bars flag. Section flags live in one flat data array, three
 * per span, while the control keeps only the 1-based number of the span it shows. Switching spans
 * always writes the checkboxes back to the old span before loading the new one, and spinner
 * changes also redraw the drawing control. SetDialog must run before the spinner reacts, and
 * SetData stores the last edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine;
using REX.Common.Engine.Controls;
using REX.Common.Engine.Services;
using REX.Common.Engine.Production;
using REX.DReinfBeam.Resources.Images;


using System.Drawing.Imaging;
using REX.Controls.Forms;

namespace REX.DReinfBeam.Resources.Dialogs
{
    using Images = REX.DReinfBeam.Resources.Images.Images;
    public class UserControlGeomAsdSection : REXExtensionControl
    {
        /// <summary>
        /// Both flags gate the spinner handler through NoChanges, and Started alone gates viewer
        /// refreshes.
        /// </summary>
        bool Started;
        bool ChangesAllowed;
        Extension MyExt = null;
        Data MyData = null;
        int MySpanQnt = 0;
        /// <summary>
        /// 1-based span whose flags are in the checkboxes, 0 until SetDialog shows span 1.
        /// </summary>
        int MySpanNum = 0;

        private IContainer components = null;
        private GroupBox grpSpan;
        private Label lblSpanNum;
        private NumericUpDown numSpan;
        private GroupBox grpPullBar;
        private CheckBox chkDrawPulledBars;
        private CheckBox chkRight;
        private CheckBox chkMiddle;
        private CheckBox chkLeft;
        private REXPictureBox picSection;

        public UserControlGeomAsdSection(REXExtension Ext) : base(Ext)
        {
            Started = false;
            ChangesAllowed = false;
            InitializeComponent();
            //not on ribbon under _ASD_ contexual we need the ext and data
            MyExt = (Extension)this.ThisExtension;
            MyData = MyExt.Data;
        }

        /// <summary>
        /// Fill the dialog from the rebar model and show the first span.
        /// </summary>
        public void SetDialog()
        {
            // With Started false, setting numSpan.Value below neither saves flags nor redraws, and
            // RefreshViewer skips the refresh ShowSpan asks for.
            Started = false;
            InitializeControls();
            InitializeSections(MyData.GeomData.GeomNumberSpan);
           chkDrawPulledBars.Checked = MyData.Ident.AddPulledReinf;
           numSpan.Value = 1;
           ShowSpan(1, true);

            Started = true;
            ChangesAllowed = true;
        }

        /// <summary>
        /// Make layout adjustments depending on the chosen system of units.
        /// </summary>
        public void SetLayout()
        {
            // Update dialog labels and units.
            REXTools.UpdateUnitName(MyExt, this);
        }

        /// <summary>
        /// Copy the input data from the dialog to the rebar model.
        /// </summary>
        public void SetData()
        {
            // The shown span's flags exist only in the checkboxes until they are saved here.
            KeepCurrentSpanData();
            //add part of process before saving refresh now to ensure saved current dialog mod
            MyData.Ident.AddPulledReinf = chkDrawPulledBars.Checked;
        }

        public void SetSpanQuantity(int qnt)
        {
            // Only the spinner bound changes, and MySpanQnt keeps the count from
            // InitializeSections.
            numSpan.Maximum = qnt;
        }

        public int GetCurrentSpan()
        {
            // Converts to the 0-based index the viewer uses, so span 3 gives 2.
            return MySpanNum - 1;
        }

        public void SetCurrentSpanOnViewer(int viewerSpanNum)
        {
            // The viewer index is 0-based, and nothing happens if it is already the shown span.
            if (viewerSpanNum + 1 != MySpanNum)
            {
                KeepCurrentSpanData();
                // Blocks numSpan_ValueChanged so it does not save and redraw again, and no refresh
                // follows because the viewer already shows this span.
                ChangesAllowed = false;
                numSpan.Value = (viewerSpanNum + 1);
               ChangesAllowed = true;
                ShowSpan((viewerSpanNum + 1), false);
            }
        }

        private void InitializeControls()
        {
            picSection.Image = Images.BMP_beam_sections;
            numSpan.Minimum = 1;
            // The pulled-bar option is hidden when the run context is ASDFormwork.
            grpPullBar.Visible = ThisApplication.GetExtension().ExtensionContext.Control.RunContext != "ASDFormwork";
        }

        private void InitializeSections(int spanQnt)
        {
            MySpanQnt = spanQnt;
            numSpan.Maximum = spanQnt;
        }

        private void ShowSpan(bool forcerefresh)
        {
            ShowSpan((int)numSpan.Value, forcerefresh);
        }
        private void ShowSpan(int span, bool forcerefresh)
        {
            // Each span owns three flags (left, middle, right) at 3*(span-1)+0..2, so span 2 reads
            // indices 3, 4 and 5.
            int spintindex = span-1;
            chkLeft.Checked = MyData.Sections.SectionDraw[0+ 3 * spintindex];
            chkMiddle.Checked = MyData.Sections.SectionDraw[1+ 3 * spintindex];
            chkRight.Checked = MyData.Sections.SectionDraw[2+3 * spintindex];
            MySpanNum = span;
            if (forcerefresh) RefreshViewer();
        }

        private void KeepCurrentSpanData()
        {
            // Writes to the span still held in MySpanNum, so it must run before ShowSpan changes
            // it.
            int spintindex = MySpanNum - 1;
            MyData.Sections.SectionDraw[0 + 3 * spintindex] = chkLeft.Checked;
            MyData.Sections.SectionDraw[1 + 3 * spintindex] = chkMiddle.Checked;
            MyData.Sections.SectionDraw[2 + 3 * spintindex] = chkRight.Checked;
        }

        private void RefreshViewer()
        {
            if (Started)
            {
                UserControlDraw mydraw = MyExt.userControlDraw;
                mydraw.SetDialog();
                // The viewer gets the 0-based span, after SetDialog has reloaded its data.
                mydraw.SetLayout(6, MySpanNum-1);
                mydraw.Update();
            }
        }

        private bool NoChanges()
        {
            return (!Started || !ChangesAllowed);
        }

        private void numSpan_ValueChanged(object sender, EventArgs e)
        {
            if (NoChanges()) return;
            // The spinner already holds the new span while MySpanNum still names the old one, so
            // the old span's flags are saved before the new ones load.
            KeepCurrentSpanData();
            ShowSpan(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies text and layout from the resource file and wires the
        /// spinner's ValueChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserControlGeomAsdSection));
            this.grpSpan = new GroupBox();
            this.picSection = new REXPictureBox();
            this.chkRight = new CheckBox();
            this.chkMiddle = new CheckBox();
            this.chkLeft = new CheckBox();
            this.lblSpanNum = new Label();
            this.numSpan = new NumericUpDown();
            this.grpPullBar = new GroupBox();
            this.chkDrawPulledBars = new CheckBox();
            this.grpSpan.SuspendLayout();
            ((ISupportInitialize)(this.picSection)).BeginInit();
            ((ISupportInitialize)(this.numSpan)).BeginInit();
            this.grpPullBar.SuspendLayout();
            this.SuspendLayout();
            // grpSpan
            this.grpSpan.Controls.Add(this.picSection);
            this.grpSpan.Controls.Add(this.chkRight);
            this.grpSpan.Controls.Add(this.chkMiddle);
            this.grpSpan.Controls.Add(this.chkLeft);
            this.grpSpan.Controls.Add(this.lblSpanNum);
            this.grpSpan.Controls.Add(this.numSpan);
            resources.ApplyResources(this.grpSpan, "grpSpan");
            this.grpSpan.Name = "grpSpan";
            this.grpSpan.TabStop = false;
            // picSection
            this.picSection.BackColor = Color.Transparent;
            resources.ApplyResources(this.picSection, "picSection");
            this.picSection.Name = "picSection";
            this.picSection.TabStop = false;
            // chkRight
            resources.ApplyResources(this.chkRight, "chkRight");
            this.chkRight.Name = "chkRight";
            this.chkRight.UseVisualStyleBackColor = true;
            // chkMiddle
            resources.ApplyResources(this.chkMiddle, "chkMiddle");
            this.chkMiddle.Name = "chkMiddle";
            this.chkMiddle.UseVisualStyleBackColor = true;
            // chkLeft
            resources.ApplyResources(this.chkLeft, "chkLeft");
            this.chkLeft.Name = "chkLeft";
            this.chkLeft.UseVisualStyleBackColor = true;
            // lblSpanNum
            resources.ApplyResources(this.lblSpanNum, "lblSpanNum");
            this.lblSpanNum.Name = "lblSpanNum";
            // numSpan
            resources.ApplyResources(this.numSpan, "numSpan");
            this.numSpan.Name = "numSpan";
            this.numSpan.ValueChanged += new EventHandler(this.numSpan_ValueChanged);
            // grpPullBar
            this.grpPullBar.Controls.Add(this.chkDrawPulledBars);
            resources.ApplyResources(this.grpPullBar, "grpPullBar");
            this.grpPullBar.Name = "grpPullBar";
            this.grpPullBar.TabStop = false;
            // chkDrawPulledBars
            resources.ApplyResources(this.chkDrawPulledBars, "chkDrawPulledBars");
            this.chkDrawPulledBars.Name = "chkDrawPulledBars";
            this.chkDrawPulledBars.UseVisualStyleBackColor = true;
            // UserControlGeomAsdSection
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpPullBar);
            this.Controls.Add(this.grpSpan);
            this.Name = "UserControlGeomAsdSection";
            this.grpSpan.ResumeLayout(false);
            this.grpSpan.PerformLayout();
            ((ISupportInitialize)(this.picSection)).EndInit();
            ((ISupportInitialize)(this.numSpan)).EndInit();
            this.grpPullBar.ResumeLayout(false);
            this.grpPullBar.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
