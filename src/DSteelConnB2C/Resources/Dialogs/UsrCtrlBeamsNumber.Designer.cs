namespace REX.DSteelConnB2C.Resources.Dialogs
{
	partial class UsrCtrlBeamsNumber
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox SidesNumberGroupBox;
		private System.Windows.Forms.CheckBox SymetricCheckBox;
		private System.Windows.Forms.RadioButton DoubleRadioButton;
		private System.Windows.Forms.RadioButton OneRadioButton;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UsrCtrlBeamsNumber ) );
			this.SidesNumberGroupBox = new System.Windows.Forms.GroupBox();
			this.SymetricCheckBox = new System.Windows.Forms.CheckBox();
			this.DoubleRadioButton = new System.Windows.Forms.RadioButton();
			this.OneRadioButton = new System.Windows.Forms.RadioButton();
			this.SidesNumberGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// SidesNumberGroupBox
			// 
			this.SidesNumberGroupBox.Controls.Add( this.SymetricCheckBox );
			this.SidesNumberGroupBox.Controls.Add( this.DoubleRadioButton );
			this.SidesNumberGroupBox.Controls.Add( this.OneRadioButton );
			resources.ApplyResources( this.SidesNumberGroupBox, "SidesNumberGroupBox" );
			this.SidesNumberGroupBox.Name = "SidesNumberGroupBox";
			this.SidesNumberGroupBox.TabStop = false;
			// 
			// SymetricCheckBox
			// 
			resources.ApplyResources( this.SymetricCheckBox, "SymetricCheckBox" );
			this.SymetricCheckBox.Name = "SymetricCheckBox";
			this.SymetricCheckBox.UseVisualStyleBackColor = true;
			this.SymetricCheckBox.CheckedChanged += new System.EventHandler( this.SymetricCheckBox_CheckedChanged );
			// 
			// DoubleRadioButton
			// 
			resources.ApplyResources( this.DoubleRadioButton, "DoubleRadioButton" );
			this.DoubleRadioButton.Name = "DoubleRadioButton";
			this.DoubleRadioButton.TabStop = true;
			this.DoubleRadioButton.UseVisualStyleBackColor = true;
			// 
			// OneRadioButton
			// 
			resources.ApplyResources( this.OneRadioButton, "OneRadioButton" );
			this.OneRadioButton.Name = "OneRadioButton";
			this.OneRadioButton.TabStop = true;
			this.OneRadioButton.UseVisualStyleBackColor = true;
			this.OneRadioButton.CheckedChanged += new System.EventHandler( this.OneRadioButton_CheckedChanged );
			// 
			// UsrCtrlBeamsNumber
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.SidesNumberGroupBox );
			this.Name = "UsrCtrlBeamsNumber";
			this.SidesNumberGroupBox.ResumeLayout( false );
			this.SidesNumberGroupBox.PerformLayout();
			this.ResumeLayout( false );
		}
		#endregion
	}
}
