namespace REX.Common.Robot.Components
{
    partial class UserControlRobotElemWithLabels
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlRobotElemWithLabels));
            this.usrCtrlProfileLabels = new UserCtrlProfileWithLabels();
            this.memberLabel = new System.Windows.Forms.Label();
            this.memberNoComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // usrCtrlProfileLabels
            // 
            resources.ApplyResources(this.usrCtrlProfileLabels, "usrCtrlProfileLabels");
            this.usrCtrlProfileLabels.BackColor = System.Drawing.SystemColors.Control;
            this.usrCtrlProfileLabels.Name = "usrCtrlProfileLabels";
            this.usrCtrlProfileLabels.ThisExtension = null;
            // 
            // memberLabel
            // 
            resources.ApplyResources(this.memberLabel, "memberLabel");
            this.memberLabel.Name = "memberLabel";
            this.memberLabel.UseWaitCursor = true;
            // 
            // memberNoComboBox
            // 
            resources.ApplyResources(this.memberNoComboBox, "memberNoComboBox");
            this.memberNoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.memberNoComboBox.FormattingEnabled = true;
            this.memberNoComboBox.Name = "memberNoComboBox";
            this.memberNoComboBox.SelectedIndexChanged += new System.EventHandler(this.memberNoComboBox_SelectedIndexChanged);
            // 
            // UserControlRobotElemWithLabels
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.memberNoComboBox);
            this.Controls.Add(this.usrCtrlProfileLabels);
            this.Controls.Add(this.memberLabel);
            this.Name = "UserControlRobotElemWithLabels";
            this.ResumeLayout(false);

        }
        #endregion

        public System.Windows.Forms.Label memberLabel;
        public UserCtrlProfileWithLabels usrCtrlProfileLabels;
        public System.Windows.Forms.ComboBox memberNoComboBox;


    }
}
