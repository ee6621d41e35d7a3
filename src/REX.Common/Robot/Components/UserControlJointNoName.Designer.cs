namespace REX.Common.Robot.Components
{
    partial class UserControlJointNoName
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlJointNoName));
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameComboBox = new System.Windows.Forms.ComboBox();
            this.NumberComboBox = new System.Windows.Forms.ComboBox();
            this.NumberLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            resources.ApplyResources(this.NameLabel, "NameLabel");
            this.NameLabel.Name = "NameLabel";
            // 
            // NameComboBox
            // 
            resources.ApplyResources(this.NameComboBox, "NameComboBox");
            this.NameComboBox.FormattingEnabled = true;
            this.NameComboBox.Name = "NameComboBox";
            // 
            // NumberComboBox
            // 
            resources.ApplyResources(this.NumberComboBox, "NumberComboBox");
            this.NumberComboBox.FormattingEnabled = true;
            this.NumberComboBox.Name = "NumberComboBox";
            // 
            // NumberLabel
            // 
            resources.ApplyResources(this.NumberLabel, "NumberLabel");
            this.NumberLabel.Name = "NumberLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // UserControlRobotJointNoName
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameComboBox);
            this.Controls.Add(this.NumberComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NumberLabel);
            this.Name = "UserControlRobotJointNoName";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox NameComboBox;
        private System.Windows.Forms.ComboBox NumberComboBox;
        private System.Windows.Forms.Label NumberLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label NameLabel;

    }

}
