namespace REX.AWoodWall.Resources.Dialogs
{
  partial class uctrlWallAssembly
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctrlWallAssembly));
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.cmbWallAssemblies = new System.Windows.Forms.ComboBox();
      this.label5 = new System.Windows.Forms.Label();
      this.txtCalculationHeight = new REX.Controls.Forms.REXEditBox();
      this.label2 = new System.Windows.Forms.Label();
      this.txtHeight = new REX.Controls.Forms.REXEditBox();
      this.label4 = new System.Windows.Forms.Label();
      this.txtLength = new REX.Controls.Forms.REXEditBox();
      this.label3 = new System.Windows.Forms.Label();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.cmbWallAssemblies);
      this.groupBox2.Controls.Add(this.label5);
      this.groupBox2.Controls.Add(this.txtCalculationHeight);
      this.groupBox2.Controls.Add(this.label2);
      this.groupBox2.Controls.Add(this.txtHeight);
      this.groupBox2.Controls.Add(this.label4);
      this.groupBox2.Controls.Add(this.txtLength);
      this.groupBox2.Controls.Add(this.label3);
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      this.groupBox2.Tag = "Wall assembly selection";
      // 
      // cmbWallAssemblies
      // 
      this.cmbWallAssemblies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbWallAssemblies.FormattingEnabled = true;
      resources.ApplyResources(this.cmbWallAssemblies, "cmbWallAssemblies");
      this.cmbWallAssemblies.Name = "cmbWallAssemblies";
      this.cmbWallAssemblies.SelectedIndexChanged += new System.EventHandler(this.cmbWallAssemblies_SelectedIndexChanged);
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      this.label5.Tag = "Wall Assembly";
      // 
      // txtCalculationHeight
      // 
      this.txtCalculationHeight.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.txtCalculationHeight.CorrectValue = "";
      this.txtCalculationHeight.DataType = REX.Controls.Common.EControlType.e1DecimalPositive;
      this.txtCalculationHeight.Epsilon = 0D;
      this.txtCalculationHeight.InvalidCharacters = "";
      resources.ApplyResources(this.txtCalculationHeight, "txtCalculationHeight");
      this.txtCalculationHeight.Name = "txtCalculationHeight";
      this.txtCalculationHeight.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
      this.txtCalculationHeight.RangeMax = 0D;
      this.txtCalculationHeight.RangeMin = 0D;
      this.txtCalculationHeight.RememberCorrect = false;
      this.txtCalculationHeight.RoundingFractional = REX.Controls.Common.EFractialRound.Normal;
      this.txtCalculationHeight.RoundingIncrement = 0.01D;
      this.txtCalculationHeight.Separator = ",";
      this.txtCalculationHeight.Tag = "UC_StructureDim";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      this.label2.Tag = "Calculation height";
      // 
      // txtHeight
      // 
      this.txtHeight.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.txtHeight.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.txtHeight.CorrectValue = "";
      this.txtHeight.DataType = REX.Controls.Common.EControlType.e1DecimalPositive;
      resources.ApplyResources(this.txtHeight, "txtHeight");
      this.txtHeight.Epsilon = 0D;
      this.txtHeight.InvalidCharacters = "";
      this.txtHeight.Name = "txtHeight";
      this.txtHeight.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
      this.txtHeight.RangeMax = 0D;
      this.txtHeight.RangeMin = 0D;
      this.txtHeight.RememberCorrect = false;
      this.txtHeight.RoundingFractional = REX.Controls.Common.EFractialRound.Normal;
      this.txtHeight.RoundingIncrement = 0.01D;
      this.txtHeight.Separator = ",";
      this.txtHeight.Tag = "UC_StructureDim";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      this.label4.Tag = "Height";
      // 
      // txtLength
      // 
      this.txtLength.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
      this.txtLength.ColorBackgroundStandard = System.Drawing.Color.LightGray;
      this.txtLength.CorrectValue = "";
      this.txtLength.DataType = REX.Controls.Common.EControlType.e1DecimalPositive;
      resources.ApplyResources(this.txtLength, "txtLength");
      this.txtLength.Epsilon = 0D;
      this.txtLength.InvalidCharacters = "";
      this.txtLength.Name = "txtLength";
      this.txtLength.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
      this.txtLength.RangeMax = 0D;
      this.txtLength.RangeMin = 0D;
      this.txtLength.RememberCorrect = false;
      this.txtLength.RoundingFractional = REX.Controls.Common.EFractialRound.Normal;
      this.txtLength.RoundingIncrement = 0.01D;
      this.txtLength.Separator = ",";
      this.txtLength.Tag = "UC_StructureDim";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // uctrlWallAssembly
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox2);
      this.Name = "uctrlWallAssembly";
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private REX.Controls.Forms.REXEditBox txtHeight;
    private REX.Controls.Forms.REXEditBox txtLength;
    private System.Windows.Forms.Label label5;
    private REX.Controls.Forms.REXEditBox txtCalculationHeight;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox cmbWallAssemblies;
  }
}
