namespace REX.DSteelConnB2C.Resources.Dialogs
{
	partial class UsrCtrlComponentType
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox ConnectingElementGroupBox;
		private REX.Common.Engine.Controls.ComboBoxImage ElementsComboBoxImage;
		private System.Windows.Forms.Label TypeConnectionLabel;
		private System.Windows.Forms.ComboBox MaterialComboBox;
		private System.Windows.Forms.CheckBox StiffenerCheckBox;
		private System.Windows.Forms.CheckBox SeatsCheckBox;
		private System.Windows.Forms.CheckBox AngleCheckBox;
		private System.Windows.Forms.CheckBox PlateCheckBox;
		private System.Windows.Forms.CheckBox elemsMaterCheckBox;
		private System.Windows.Forms.Label infoLabel;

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UsrCtrlComponentType ) );
			this.ConnectingElementGroupBox = new System.Windows.Forms.GroupBox();
			this.infoLabel = new System.Windows.Forms.Label();
			this.StiffenerCheckBox = new System.Windows.Forms.CheckBox();
			this.SeatsCheckBox = new System.Windows.Forms.CheckBox();
			this.AngleCheckBox = new System.Windows.Forms.CheckBox();
			this.PlateCheckBox = new System.Windows.Forms.CheckBox();
			this.TypeConnectionLabel = new System.Windows.Forms.Label();
			this.ElementsComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
			this.MaterialComboBox = new System.Windows.Forms.ComboBox();
			this.elemsMaterCheckBox = new System.Windows.Forms.CheckBox();
			this.ConnectingElementGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ConnectingElementGroupBox
			// 
			this.ConnectingElementGroupBox.Controls.Add( this.infoLabel );
			this.ConnectingElementGroupBox.Controls.Add( this.StiffenerCheckBox );
			this.ConnectingElementGroupBox.Controls.Add( this.SeatsCheckBox );
			this.ConnectingElementGroupBox.Controls.Add( this.AngleCheckBox );
			this.ConnectingElementGroupBox.Controls.Add( this.PlateCheckBox );
			this.ConnectingElementGroupBox.Controls.Add( this.TypeConnectionLabel );
			this.ConnectingElementGroupBox.Controls.Add( this.ElementsComboBoxImage );
			resources.ApplyResources( this.ConnectingElementGroupBox, "ConnectingElementGroupBox" );
			this.ConnectingElementGroupBox.Name = "ConnectingElementGroupBox";
			this.ConnectingElementGroupBox.TabStop = false;
			// 
			// infoLabel
			// 
			resources.ApplyResources( this.infoLabel, "infoLabel" );
			this.infoLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.infoLabel.Name = "infoLabel";
			// 
			// StiffenerCheckBox
			// 
			resources.ApplyResources( this.StiffenerCheckBox, "StiffenerCheckBox" );
			this.StiffenerCheckBox.Name = "StiffenerCheckBox";
			this.StiffenerCheckBox.UseVisualStyleBackColor = true;
			this.StiffenerCheckBox.CheckedChanged += new System.EventHandler( this.StiffenerCheckBox_CheckedChanged );
			// 
			// SeatsCheckBox
			// 
			resources.ApplyResources( this.SeatsCheckBox, "SeatsCheckBox" );
			this.SeatsCheckBox.Name = "SeatsCheckBox";
			this.SeatsCheckBox.UseVisualStyleBackColor = true;
			this.SeatsCheckBox.CheckedChanged += new System.EventHandler( this.SeatsCheckBox_CheckedChanged );
			// 
			// AngleCheckBox
			// 
			resources.ApplyResources( this.AngleCheckBox, "AngleCheckBox" );
			this.AngleCheckBox.Name = "AngleCheckBox";
			this.AngleCheckBox.UseVisualStyleBackColor = true;
			this.AngleCheckBox.CheckedChanged += new System.EventHandler( this.AngleCheckBox_CheckedChanged );
			// 
			// PlateCheckBox
			// 
			resources.ApplyResources( this.PlateCheckBox, "PlateCheckBox" );
			this.PlateCheckBox.Name = "PlateCheckBox";
			this.PlateCheckBox.UseVisualStyleBackColor = true;
			this.PlateCheckBox.CheckedChanged += new System.EventHandler( this.PlateCheckBox_CheckedChanged );
			// 
			// TypeConnectionLabel
			// 
			resources.ApplyResources( this.TypeConnectionLabel, "TypeConnectionLabel" );
			this.TypeConnectionLabel.Name = "TypeConnectionLabel";
			// 
			// ElementsComboBoxImage
			// 
			this.ElementsComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ElementsComboBoxImage.DropDownHeight = 240;
			this.ElementsComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ElementsComboBoxImage.FormattingEnabled = true;
			resources.ApplyResources( this.ElementsComboBoxImage, "ElementsComboBoxImage" );
			this.ElementsComboBoxImage.Name = "ElementsComboBoxImage";
			this.ElementsComboBoxImage.SelectedIndexChanged += new System.EventHandler( this.ElementsComboBoxImage_SelectedIndexChanged );
			// 
			// MaterialComboBox
			// 
			this.MaterialComboBox.FormattingEnabled = true;
			resources.ApplyResources( this.MaterialComboBox, "MaterialComboBox" );
			this.MaterialComboBox.Name = "MaterialComboBox";
			// 
			// elemsMaterCheckBox
			// 
			resources.ApplyResources( this.elemsMaterCheckBox, "elemsMaterCheckBox" );
			this.elemsMaterCheckBox.Name = "elemsMaterCheckBox";
			this.elemsMaterCheckBox.UseVisualStyleBackColor = true;
			// 
			// UsrCtrlComponentType
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.elemsMaterCheckBox );
			this.Controls.Add( this.MaterialComboBox );
			this.Controls.Add( this.ConnectingElementGroupBox );
			this.Name = "UsrCtrlComponentType";
			this.ConnectingElementGroupBox.ResumeLayout( false );
			this.ConnectingElementGroupBox.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion
	}
}
