/*
 * Lets the user pick one of seven stud groups from a drop-down list and publishes the matching
 * studs to the owning extension. Each selection clears and refills a shared stud list from the
 * extension's current wall assembly, using the stud type that matches the chosen text. It then
 * stores that text and list on the extension and shows the picture for the group.
 * SetCurrentWallAssembly resets the choice to the first group and repeats the same lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using REX.Common;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.AWoodWall.Resources.Dialogs
{
	/// <summary>
	/// Summary description for uctrlStudSelect.
	/// </summary>
	internal class uctrlStudSelect : REXExtensionControl
	{
        /// <summary>
        /// The owning extension cast to its concrete type; it supplies the current wall assembly
        /// and receives the chosen group and studs.
        /// </summary>
        private Extension   _Extension;

        #region Constructor
		public uctrlStudSelect(REXExtension Ext) : base(Ext)
		{
            // The cast throws if the extension passed in is not an Extension, so the control can
            // only be built by that extension.
            _Extension      = (Extension)Ext;

            InitializeComponent();

            // The position of each text in the list must match the image index used in
            // comboBox1_SelectedIndexChanged. For example, the fifth text, tbStudType5, pairs with
            // image 4.
            comboBox1.Items.Clear();
            comboBox1.Items.Add(Strings.Texts.tbStudType1);
            comboBox1.Items.Add(Strings.Texts.tbStudType2);
            comboBox1.Items.Add(Strings.Texts.tbStudType3);
            comboBox1.Items.Add(Strings.Texts.tbStudType4);
            comboBox1.Items.Add(Strings.Texts.tbStudType5);
            comboBox1.Items.Add(Strings.Texts.tbStudType6);
            comboBox1.Items.Add(Strings.Texts.tbStudType7);

            comboBox1.Text = Strings.Texts.tbStudType1;
		}
        #endregion

        #region Fields
        /// <summary>
        /// the list of stud depending on the studs type 
        /// </summary>
        protected List<Stud> _ActiveStuds = new List<Stud>();
        #endregion

        #region Event(s)

        /// <summary>
        /// Runs on every change of selection. Refreshing the studs before storing them on the
        /// extension means the extension never holds the previous group's list contents under the
        /// new group name.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            FindStuds(comboBox1.Text);
            _Extension.CurrentStudsGroup = comboBox1.Text;
            // The extension receives this control's list object itself rather than a copy. The
            // next FindStuds call clears and refills that same object, unless the wall assembly's
            // FindStuds replaces it through ref.
            _Extension.CurrentStuds = _ActiveStuds;

            // If the text matches none of the seven entries, the picture keeps its previous image.
            if (comboBox1.Text == Strings.Texts.tbStudType1)
            {
                studPicture.Image = imageList1.Images[0];
            }
            else if (comboBox1.Text == Strings.Texts.tbStudType2)
            {
                studPicture.Image = imageList1.Images[1];
            }
            else if (comboBox1.Text == Strings.Texts.tbStudType3)
            {
                studPicture.Image = imageList1.Images[2];
            }
            else if (comboBox1.Text == Strings.Texts.tbStudType4)
            {
                studPicture.Image = imageList1.Images[3];
            }
            else if (comboBox1.Text == Strings.Texts.tbStudType5)
            {
                studPicture.Image = imageList1.Images[4];
            }
            else if (comboBox1.Text == Strings.Texts.tbStudType6)
            {
                studPicture.Image = imageList1.Images[5];
            }
            else if (comboBox1.Text == Strings.Texts.tbStudType7)
            {
                studPicture.Image = imageList1.Images[6];
            }
        }
        #endregion

        #region Method(s)

        /// <summary>
        /// Maps a group text to a stud type and asks the current wall assembly to fill
        /// _ActiveStuds.
        /// </summary>
        private void FindStuds(string studs)
        {
            // The list is emptied first, so it stays empty when there is no wall assembly or the
            // text matches no group.
            _ActiveStuds.Clear();
            if (_Extension.CurrentWallAssembly != null)
            {
                if (studs == Strings.Texts.tbStudType1)
                {
                    _Extension.CurrentWallAssembly.FindStuds(Stud.StudType.Left, ref _ActiveStuds);
                }
                else if (studs == Strings.Texts.tbStudType2)
                {
                    _Extension.CurrentWallAssembly.FindStuds(Stud.StudType.Right, ref _ActiveStuds);
                }
                else if (studs == Strings.Texts.tbStudType3)
                {
                    _Extension.CurrentWallAssembly.FindStuds(Stud.StudType.Top, ref _ActiveStuds);
                }
                else if (studs == Strings.Texts.tbStudType4)
                {
                    _Extension.CurrentWallAssembly.FindStuds(Stud.StudType.Bottom, ref _ActiveStuds);
                }
                else if (studs == Strings.Texts.tbStudType5)
                {
                    _Extension.CurrentWallAssembly.FindStuds(Stud.StudType.Main, ref _ActiveStuds);
                }
                else if (studs == Strings.Texts.tbStudType6)
                {
                    _Extension.CurrentWallAssembly.FindStuds(Stud.StudType.Intermediate, ref _ActiveStuds);
                }
                else if (studs == Strings.Texts.tbStudType7)
                {
                    _Extension.CurrentWallAssembly.FindStuds(Stud.StudType.Horizontal, ref _ActiveStuds);
                }
            }
        }

        /// <summary>
        /// Set the current wall assembly
        /// </summary>
        /// <param name="wallAssembly"></param>
        public void SetCurrentWallAssembly(WallAssembly wallAssembly)
        {
            // A null argument leaves the selection, the stud list and the extension unchanged. The
            // lookup below reads the extension's CurrentWallAssembly, not this argument.
            if (wallAssembly != null)
            {
                comboBox1.SelectedIndex = 0;

                // The refresh is repeated here instead of relying on the change handler, so the
                // extension is updated even when index 0 was already selected.
                FindStuds(comboBox1.Text);
                _Extension.CurrentStudsGroup = comboBox1.Text;
                _Extension.CurrentStuds = _ActiveStuds;
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Disposing the components container also releases imageList1, which was created with that
        /// container.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctrlStudSelect));
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.studPicture = new REX.Controls.Forms.REXPictureBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.studPicture);
            this.groupBox4.Controls.Add(this.comboBox1);
            this.groupBox4.Controls.Add(this.label15);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "Stud selection";
            // 
            // studPicture
            // 
            this.studPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.studPicture, "studPicture");
            this.studPicture.Name = "studPicture";
            this.studPicture.TabStop = false;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.label15.Tag = "Stud";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "a.gif");
            this.imageList1.Images.SetKeyName(1, "b.gif");
            this.imageList1.Images.SetKeyName(2, "c.gif");
            this.imageList1.Images.SetKeyName(3, "d.gif");
            this.imageList1.Images.SetKeyName(4, "e.gif");
            this.imageList1.Images.SetKeyName(5, "f.gif");
            this.imageList1.Images.SetKeyName(6, "g.gif");
            // 
            // uctrlStudSelect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Name = "uctrlStudSelect";
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studPicture)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Fields(s)
		private System.ComponentModel.IContainer    components;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBox1;
        private REX.Controls.Forms.REXPictureBox studPicture;
        private System.Windows.Forms.ImageList imageList1;
		#endregion
}
}
