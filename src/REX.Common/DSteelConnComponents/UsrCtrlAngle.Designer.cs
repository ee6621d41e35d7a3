namespace REX.DSteelConnComponents
{
	partial class UsrCtrlAngle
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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlAngle));
			this.TittleGroupBox = new System.Windows.Forms.GroupBox();
			this.boltsPosCheckBox = new System.Windows.Forms.CheckBox();
			this.profilePanel = new System.Windows.Forms.Panel();
			this.PositionComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
			this.PositionLabel = new System.Windows.Forms.Label();
			this.daIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.laIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.CentralCheckBox = new System.Windows.Forms.CheckBox();
			this.daEditBox = new REX.Controls.Forms.REXEditBox();
			this.laEditBox = new REX.Controls.Forms.REXEditBox();
			this.DistanceLabel = new System.Windows.Forms.Label();
			this.LengthLabel = new System.Windows.Forms.Label();
			this.ConnectedGroupBox = new System.Windows.Forms.GroupBox();
			this.cm66PositionComboBox = new REX.Common.Engine.Controls.ComboBoxImage();
			this.Conn2BeamLabel = new System.Windows.Forms.Label();
			this.Conn2MainLabel = new System.Windows.Forms.Label();
			this.Conn2BeamComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
			this.Conn2MainComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
			this.TittleGroupBox.SuspendLayout();
			this.ConnectedGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// TittleGroupBox
			// 
			this.TittleGroupBox.Controls.Add(this.boltsPosCheckBox);
			this.TittleGroupBox.Controls.Add(this.profilePanel);
			this.TittleGroupBox.Controls.Add(this.PositionComboBoxImage);
			this.TittleGroupBox.Controls.Add(this.PositionLabel);
			this.TittleGroupBox.Controls.Add(this.daIndexLabel);
			this.TittleGroupBox.Controls.Add(this.laIndexLabel);
			this.TittleGroupBox.Controls.Add(this.CentralCheckBox);
			this.TittleGroupBox.Controls.Add(this.daEditBox);
			this.TittleGroupBox.Controls.Add(this.laEditBox);
			this.TittleGroupBox.Controls.Add(this.DistanceLabel);
			this.TittleGroupBox.Controls.Add(this.LengthLabel);
			this.TittleGroupBox.Controls.Add(this.ConnectedGroupBox);
			resources.ApplyResources(this.TittleGroupBox, "TittleGroupBox");
			this.TittleGroupBox.Name = "TittleGroupBox";
			this.TittleGroupBox.TabStop = false;
			// 
			// boltsPosCheckBox
			// 
			resources.ApplyResources(this.boltsPosCheckBox, "boltsPosCheckBox");
			this.boltsPosCheckBox.Name = "boltsPosCheckBox";
			this.boltsPosCheckBox.UseVisualStyleBackColor = true;
			this.boltsPosCheckBox.CheckedChanged += new System.EventHandler(this.boltsPosCheckBox_CheckedChanged);
			// 
			// profilePanel
			// 
			resources.ApplyResources(this.profilePanel, "profilePanel");
			this.profilePanel.Name = "profilePanel";
			// 
			// PositionComboBoxImage
			// 
			this.PositionComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.PositionComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PositionComboBoxImage.FormattingEnabled = true;
			resources.ApplyResources(this.PositionComboBoxImage, "PositionComboBoxImage");
			this.PositionComboBoxImage.Items.AddRange(new object[] {
			resources.GetString("PositionComboBoxImage.Items"),
			resources.GetString("PositionComboBoxImage.Items1")});
			this.PositionComboBoxImage.Name = "PositionComboBoxImage";
			this.PositionComboBoxImage.SelectedIndexChanged += new System.EventHandler(this.PositionComboBoxImage_SelectedIndexChanged);
			// 
			// PositionLabel
			// 
			resources.ApplyResources(this.PositionLabel, "PositionLabel");
			this.PositionLabel.Name = "PositionLabel";
			// 
			// daIndexLabel
			// 
			this.daIndexLabel.IndexCoeff = 0.9;
			this.daIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.daIndexLabel, "daIndexLabel");
			this.daIndexLabel.Name = "daIndexLabel";
			// 
			// laIndexLabel
			// 
			this.laIndexLabel.IndexCoeff = 0.9;
			this.laIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.laIndexLabel, "laIndexLabel");
			this.laIndexLabel.Name = "laIndexLabel";
			// 
			// CentralCheckBox
			// 
			resources.ApplyResources(this.CentralCheckBox, "CentralCheckBox");
			this.CentralCheckBox.Name = "CentralCheckBox";
			this.CentralCheckBox.UseVisualStyleBackColor = true;
			this.CentralCheckBox.CheckedChanged += new System.EventHandler(this.CentralCheckBox_CheckedChanged);
			// 
			// daEditBox
			// 
			this.daEditBox.BackColor = System.Drawing.SystemColors.Window;
			this.daEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.daEditBox.Complex = false;
			this.daEditBox.ComplexSpaceSeparator = false;
			this.daEditBox.ComplexUnitOnEnd = false;
			this.daEditBox.CorrectValue = "";
			this.daEditBox.DataType = REX.Controls.Common.EControlType.Double;
			this.daEditBox.Epsilon = 0D;
			this.daEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.daEditBox, "daEditBox");
			this.daEditBox.MaxTokens = 0;
			this.daEditBox.MinTokens = 0;
			this.daEditBox.Name = "daEditBox";
			this.daEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowValue;
			this.daEditBox.OriginalTextOnEnter = true;
			this.daEditBox.RangeMax = 0D;
			this.daEditBox.RangeMin = 0D;
			this.daEditBox.RememberCorrect = true;
			this.daEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
			this.daEditBox.RoundingIncrement = 1E-08D;
			this.daEditBox.Separator = ".";
			// 
			// laEditBox
			// 
			this.laEditBox.BackColor = System.Drawing.SystemColors.Window;
			this.laEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
			this.laEditBox.Complex = false;
			this.laEditBox.ComplexSpaceSeparator = false;
			this.laEditBox.ComplexUnitOnEnd = false;
			this.laEditBox.CorrectValue = "";
			this.laEditBox.DataType = REX.Controls.Common.EControlType.Double;
			this.laEditBox.Epsilon = 0D;
			this.laEditBox.InvalidCharacters = "";
			resources.ApplyResources(this.laEditBox, "laEditBox");
			this.laEditBox.MaxTokens = 0;
			this.laEditBox.MinTokens = 0;
			this.laEditBox.Name = "laEditBox";
			this.laEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowValue;
			this.laEditBox.OriginalTextOnEnter = true;
			this.laEditBox.RangeMax = 0D;
			this.laEditBox.RangeMin = 0D;
			this.laEditBox.RememberCorrect = true;
			this.laEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
			this.laEditBox.RoundingIncrement = 1E-08D;
			this.laEditBox.Separator = ".";
			this.laEditBox.Leave += new System.EventHandler(this.laEditBox_Leave);
			// 
			// DistanceLabel
			// 
			resources.ApplyResources(this.DistanceLabel, "DistanceLabel");
			this.DistanceLabel.Name = "DistanceLabel";
			// 
			// LengthLabel
			// 
			resources.ApplyResources(this.LengthLabel, "LengthLabel");
			this.LengthLabel.Name = "LengthLabel";
			// 
			// ConnectedGroupBox
			// 
			this.ConnectedGroupBox.Controls.Add(this.cm66PositionComboBox);
			this.ConnectedGroupBox.Controls.Add(this.Conn2BeamLabel);
			this.ConnectedGroupBox.Controls.Add(this.Conn2MainLabel);
			this.ConnectedGroupBox.Controls.Add(this.Conn2BeamComboBoxImage);
			this.ConnectedGroupBox.Controls.Add(this.Conn2MainComboBoxImage);
			resources.ApplyResources(this.ConnectedGroupBox, "ConnectedGroupBox");
			this.ConnectedGroupBox.Name = "ConnectedGroupBox";
			this.ConnectedGroupBox.TabStop = false;
			// 
			// cm66PositionComboBox
			// 
			this.cm66PositionComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cm66PositionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cm66PositionComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.cm66PositionComboBox, "cm66PositionComboBox");
			this.cm66PositionComboBox.Name = "cm66PositionComboBox";
			this.cm66PositionComboBox.SelectedIndexChanged += new System.EventHandler(this.cm66PositionComboBox_SelectedIndexChanged);
			// 
			// Conn2BeamLabel
			// 
			resources.ApplyResources(this.Conn2BeamLabel, "Conn2BeamLabel");
			this.Conn2BeamLabel.Name = "Conn2BeamLabel";
			// 
			// Conn2MainLabel
			// 
			resources.ApplyResources(this.Conn2MainLabel, "Conn2MainLabel");
			this.Conn2MainLabel.Name = "Conn2MainLabel";
			// 
			// Conn2BeamComboBoxImage
			// 
			this.Conn2BeamComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.Conn2BeamComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Conn2BeamComboBoxImage.FormattingEnabled = true;
			resources.ApplyResources(this.Conn2BeamComboBoxImage, "Conn2BeamComboBoxImage");
			this.Conn2BeamComboBoxImage.Items.AddRange(new object[] {
			resources.GetString("Conn2BeamComboBoxImage.Items"),
			resources.GetString("Conn2BeamComboBoxImage.Items1")});
			this.Conn2BeamComboBoxImage.Name = "Conn2BeamComboBoxImage";
			this.Conn2BeamComboBoxImage.SelectedIndexChanged += new System.EventHandler(this.Conn2BeamComboBoxImage_SelectedIndexChanged);
			// 
			// Conn2MainComboBoxImage
			// 
			this.Conn2MainComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.Conn2MainComboBoxImage.DropDownHeight = 240;
			this.Conn2MainComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Conn2MainComboBoxImage.DropDownWidth = 57;
			this.Conn2MainComboBoxImage.FormattingEnabled = true;
			resources.ApplyResources(this.Conn2MainComboBoxImage, "Conn2MainComboBoxImage");
			this.Conn2MainComboBoxImage.Name = "Conn2MainComboBoxImage";
			this.Conn2MainComboBoxImage.SelectedIndexChanged += new System.EventHandler(this.Conn2MainComboBoxImage_SelectedIndexChanged);
			// 
			// UsrCtrlAngle
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TittleGroupBox);
			this.Name = "UsrCtrlAngle";
			this.VisibleChanged += new System.EventHandler(this.UsrCtrlAngle_VisibleChanged);
			this.TittleGroupBox.ResumeLayout(false);
			this.TittleGroupBox.PerformLayout();
			this.ConnectedGroupBox.ResumeLayout(false);
			this.ConnectedGroupBox.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox TittleGroupBox;
		private System.Windows.Forms.GroupBox ConnectedGroupBox;
		private System.Windows.Forms.Label DistanceLabel;
		private System.Windows.Forms.Label LengthLabel;
		private System.Windows.Forms.Label Conn2BeamLabel;
		private System.Windows.Forms.Label Conn2MainLabel;
		private REX.Common.Engine.Controls.ComboBoxImage Conn2BeamComboBoxImage;
		private REX.Common.Engine.Controls.ComboBoxImage Conn2MainComboBoxImage;
		private System.Windows.Forms.Label PositionLabel;
		private REX.Common.Engine.Controls.REXIndexLabel daIndexLabel;
		private REX.Common.Engine.Controls.REXIndexLabel laIndexLabel;
		private System.Windows.Forms.CheckBox CentralCheckBox;
		private REX.Controls.Forms.REXEditBox daEditBox;
		private REX.Controls.Forms.REXEditBox laEditBox;
		private REX.Common.Engine.Controls.ComboBoxImage PositionComboBoxImage;
		private System.Windows.Forms.Panel profilePanel;
		private System.Windows.Forms.CheckBox boltsPosCheckBox;
		private REX.Common.Engine.Controls.ComboBoxImage cm66PositionComboBox;
	}
}
