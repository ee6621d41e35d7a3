namespace REX.DSteelConnB2G.Resources.Dialogs {
	partial class UsrCtrlSelectElement {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlSelectElement));
			this.pictureBox = new REX.Controls.Forms.REXPictureBox();
			this.jointNoNamePanel = new System.Windows.Forms.Panel();
			this.SherPlaneGroupBox = new System.Windows.Forms.GroupBox();
			this.UnthreadedRadioButton = new System.Windows.Forms.RadioButton();
			this.ThreadedRadioButton = new System.Windows.Forms.RadioButton();
			this.ShearPlaneCheckBox = new System.Windows.Forms.CheckBox();
			this.ctrlComponentType = new REX.DSteelConnB2G.Resources.Dialogs.UsrCtrlComponentType();
			this.ctrlBeamsNumber = new REX.DSteelConnB2G.Resources.Dialogs.UsrCtrlBeamsNumber();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SherPlaneGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			// 
			// jointNoNamePanel
			// 
			resources.ApplyResources(this.jointNoNamePanel, "jointNoNamePanel");
			this.jointNoNamePanel.Name = "jointNoNamePanel";
			// 
			// SherPlaneGroupBox
			// 
			this.SherPlaneGroupBox.Controls.Add(this.UnthreadedRadioButton);
			this.SherPlaneGroupBox.Controls.Add(this.ThreadedRadioButton);
			resources.ApplyResources(this.SherPlaneGroupBox, "SherPlaneGroupBox");
			this.SherPlaneGroupBox.Name = "SherPlaneGroupBox";
			this.SherPlaneGroupBox.TabStop = false;
			// 
			// UnthreadedRadioButton
			// 
			resources.ApplyResources(this.UnthreadedRadioButton, "UnthreadedRadioButton");
			this.UnthreadedRadioButton.Name = "UnthreadedRadioButton";
			this.UnthreadedRadioButton.TabStop = true;
			this.UnthreadedRadioButton.UseVisualStyleBackColor = true;
			this.UnthreadedRadioButton.CheckedChanged += new System.EventHandler(this.UnthreadedRadioButton_CheckedChanged);
			// 
			// ThreadedRadioButton
			// 
			resources.ApplyResources(this.ThreadedRadioButton, "ThreadedRadioButton");
			this.ThreadedRadioButton.Name = "ThreadedRadioButton";
			this.ThreadedRadioButton.TabStop = true;
			this.ThreadedRadioButton.UseVisualStyleBackColor = true;
			this.ThreadedRadioButton.CheckedChanged += new System.EventHandler(this.ThreadedRadioButton_CheckedChanged);
			// 
			// ShearPlaneCheckBox
			// 
			resources.ApplyResources(this.ShearPlaneCheckBox, "ShearPlaneCheckBox");
			this.ShearPlaneCheckBox.Name = "ShearPlaneCheckBox";
			this.ShearPlaneCheckBox.UseVisualStyleBackColor = true;
			this.ShearPlaneCheckBox.CheckedChanged += new System.EventHandler(this.ShearPlaneCheckBox_CheckedChanged);
			// 
			// ctrlComponentType
			// 
			resources.ApplyResources(this.ctrlComponentType, "ctrlComponentType");
			this.ctrlComponentType.Name = "ctrlComponentType";
			this.ctrlComponentType.ThisExtension = null;
			// 
			// ctrlBeamsNumber
			// 
			resources.ApplyResources(this.ctrlBeamsNumber, "ctrlBeamsNumber");
			this.ctrlBeamsNumber.Name = "ctrlBeamsNumber";
			this.ctrlBeamsNumber.ThisExtension = null;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.ShearPlaneCheckBox);
			this.Controls.Add(this.SherPlaneGroupBox);
			this.Controls.Add(this.jointNoNamePanel);
			this.Controls.Add(this.ctrlComponentType);
			this.Controls.Add(this.ctrlBeamsNumber);
			this.Controls.Add(this.pictureBox);
			this.Name = "UsrCtrlSelectElement";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.SherPlaneGroupBox.ResumeLayout(false);
			this.SherPlaneGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private REX.Controls.Forms.REXPictureBox pictureBox; 

		public REX.Common.Robot.Components.UserControlJointNoName m_UsrCtrlRobotJointNoName;

		internal DSteelConnB2G.Resources.Dialogs.UsrCtrlBeamsNumber ctrlBeamsNumber;
		internal DSteelConnB2G.Resources.Dialogs.UsrCtrlComponentType ctrlComponentType;
		private System.Windows.Forms.Panel jointNoNamePanel;
		private System.Windows.Forms.GroupBox SherPlaneGroupBox;
		private System.Windows.Forms.CheckBox ShearPlaneCheckBox;
		private System.Windows.Forms.RadioButton UnthreadedRadioButton;
		private System.Windows.Forms.RadioButton ThreadedRadioButton;
	}
}
