/*
 * A Windows Forms control that lists the current floor's frontages and highlights the one the user
 * picks. The Ec5Floor setter fills the list, and selecting an entry runs the handler. The handler
 * recolours the floor's walls, stores the chosen index on the floor, shows that frontage's length
 * and redraws the view.
 */
using System;
using REX.Common;
using System.Drawing;


namespace REX.AWoodWall.Resources.Dialogs
{
    internal class uctrlFrontage : System.Windows.Forms.UserControl
    {
        #region Member Variables
        private Extension _Extension;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstFrontages;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        #endregion
       

        #region Initialization
        public uctrlFrontage(REXExtension ext)
        {
            // The host extension is cast once here, and both members below use its CurrentFloor
            // and View.
            _Extension = (Extension)ext;
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion

        #region Member Properties

        public Floor Ec5Floor
        {
            set
            {
                lstFrontages.Items.Clear();
                // The "0" entry stands for no frontage: parsing it gives -1, so the handler shows
                // "<length>" and tints nothing.
                lstFrontages.Items.Add("0");

                // Entries are numbered from one, so three frontages add "1", "2" and "3".
                for (int ec5f = 0; ec5f < _Extension.CurrentFloor.Frontages.Count; ec5f++)
                {
                    lstFrontages.Items.Add((ec5f + 1).ToString());
                }

            }
        }

        #endregion

        #region Event Handlers
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every wall is reset to white first, so only the newly chosen frontage stays tinted.
            for (int iWing = 0; iWing < _Extension.CurrentFloor.WallAssemblies.Count; iWing++)
            {
                _Extension.CurrentFloor.WallAssemblies[iWing].ModulateColor = Color.FromArgb(255, 255, 255);
            }

            // The list is Sorted, so strings come in text order ("10" before "2"). Parsing the
            // text keeps the mapping right where the index would not: "10" gives 9. With no
            // selection, as when the list is refilled, no frontage is selected.
            int iNo = lstFrontages.SelectedIndex < 0 ? -1 : int.Parse(lstFrontages.Text) - 1;
            // Records the selection on the floor, where -1 means none.
            _Extension.CurrentFloor._FrontageIdx = iNo;

            if (iNo == -1)
            {
                label2.Text = "<length>";
            }
            else
            {
                AssemblyGroup frontage = _Extension.CurrentFloor.Frontages[iNo];

                for (int iWing = 0; iWing < frontage.WallAssemblies.Count;iWing++ )
                {
                    frontage.WallAssemblies[iWing].ModulateColor = Color.FromArgb(100, 100, 225);                    
                }
                
                label2.Text = _Extension.CurrentFloor.Frontages[iNo].Length().ToString();
            }

            // Redraws so the colour changes become visible.
            _Extension.View.Draw();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Sorted is set true below, which is why the handler parses the entry text rather than
        /// using its index.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctrlFrontage));
            this.label1 = new System.Windows.Forms.Label();
            this.lstFrontages = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Tag = "Frontage";
            // 
            // lstFrontages
            // 
            this.lstFrontages.FormattingEnabled = true;
            resources.ApplyResources(this.lstFrontages, "lstFrontages");
            this.lstFrontages.Name = "lstFrontages";
            this.lstFrontages.Sorted = true;
            this.lstFrontages.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Tag = "Frontage length";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstFrontages);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "Frontage";
            // 
            // uctrlFrontage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "uctrlFrontage";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
       
    }
}
