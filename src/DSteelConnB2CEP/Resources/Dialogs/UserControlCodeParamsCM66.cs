/*
 * Shows and edits the CM66 settings: two radio pairs choose the bolt force distribution and the
 * column web check method, and an edit box holds the bolt friction coefficient. SetDialog_Common
 * copies ThisData.CM66Params into the controls, and SetData_Common copies the controls back into
 * it. Each radio button's Click handler also writes its choice straight into the same data. The
 * friction box is registered with DFM as a coefficient, so its value always goes through DFM in
 * both directions.
 */
using Autodesk.REX.Framework;
using REX.API.Common.REXData.Element;
using REX.Common;
using REX.Common.Config;
using REX.Common.Engine.Controls;
using REX.Common.Identification;
using REX.Controls.Common;
using static REX.DSteelConnB2CEP.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
  /// <summary>
  /// Settings panel for the CM66 bolt force distribution, column web check method and bolt friction
  /// coefficient, kept in step with ThisData.CM66Params.
  /// </summary>
  internal class UserControlCodeParamsCM66 : UserControlBaseClass
  {

    #region интерфейсная часть

    private IContainer components;
    /// <summary>
    /// Each radio pair sits in its own group box, so WinForms keeps the two buttons of one pair
    /// mutually exclusive without touching the other pair.
    /// </summary>
    private System.Windows.Forms.GroupBox MethodForceDistribiutonGroupBox;
    private System.Windows.Forms.RadioButton ElasticRadioButton;
    private System.Windows.Forms.RadioButton PlasticRadioButton;
    private System.Windows.Forms.GroupBox MethodVerifColumnWebGroupBox;
    private System.Windows.Forms.RadioButton NFCM66RadioButton;
    private System.Windows.Forms.RadioButton CTICMRadioButton;
    private System.Windows.Forms.GroupBox BoltsFrictionCoeff;
    private System.Windows.Forms.Label FricFactorLabel;
    /// <summary>
    /// Registered with DFM in the constructor; the code reads and writes its value through
    /// DFM.GetDataBase and DFM.SetDataBase, not through Text.
    /// </summary>
    private REX.Controls.Forms.REXEditBox FricFactorTextBox;

    public UserControlCodeParamsCM66(Common.REXExtension Ext)
      : base(Ext)
    {
      this.InitializeComponent();

      // Must come after InitializeComponent, which creates FricFactorTextBox.
      ThisExtension.DFM.AddUnitObject(FricFactorTextBox, EUnitType.Other_Coefficient, 1);

      // инициализация контроллера
      InitializeControl();
    }

    protected override void InitializeControl_Common()
    {

    }

    /// <summary>
    /// Every query is answered with null.
    /// </summary>
    protected override object Query_Common(string query, params object[] args)
    {
      return null;
    }

    /// <summary>
    /// An unchecked button counts as the other choice, so a pair with neither checked saves
    /// bolts_elastic and NF_CM66.
    /// </summary>
    protected override void SetData_Common()
    {
      // метод анализа болтового соединения
      if (this.PlasticRadioButton.Checked != false)
      {
        // Checked != false is the same test as Checked, so only the plastic button decides this
        // value and the elastic button's state is never read here.
        ThisData.CM66Params.analBolts = ParamCM66.AnalisysBolts.bolts_plastic;
      }
      else
      {
        ThisData.CM66Params.analBolts = ParamCM66.AnalisysBolts.bolts_elastic;
      }

      // метод проверки стенки колонны
      if (this.CTICMRadioButton.Checked != false)
      {
        ThisData.CM66Params.analWebColumn = ParamCM66.AnalisysWebColumn.CTICM;
      }
      else
      {
        ThisData.CM66Params.analWebColumn = ParamCM66.AnalisysWebColumn.NF_CM66;
      }

      // коофициент трения
      ThisData.CM66Params.coeff_friction = ThisExtension.DFM.GetDataBase(this.FricFactorTextBox);
    }

    protected override void SetDialog_Common()
    {
      // метод анализа болтового соединения
      this.PlasticRadioButton.Checked = (ThisData.CM66Params.analBolts == ParamCM66.AnalisysBolts.bolts_plastic);
      // The partner is set as the complement, so exactly one button of each pair is checked; any
      // stored value other than bolts_plastic shows as elastic.
      this.ElasticRadioButton.Checked = !(this.PlasticRadioButton.Checked);

      // метод проверки стенки колонны
      this.CTICMRadioButton.Checked = (ThisData.CM66Params.analWebColumn == ParamCM66.AnalisysWebColumn.CTICM);
      // Any stored value other than CTICM shows as NF_CM66.
      this.NFCM66RadioButton.Checked = !(this.CTICMRadioButton.Checked);

      // коофициент трения
      ThisExtension.DFM.SetDataBase(this.FricFactorTextBox, ThisData.CM66Params.coeff_friction);
    }

    /// <summary>
    /// The only layout step is passing the extension and this panel to REXTools.UpdateUnitName.
    /// </summary>
    protected override void SetLayout_Common()
    {
      REXTools.UpdateUnitName(base.ThisExtension, this);
    }

    /// <summary>
    /// Click rather than CheckedChanged, so the Checked changes made in SetDialog_Common never
    /// write back into the data.
    /// </summary>
    private void PlasticRadioButton_Click(object sender, EventArgs e)
    {
      ThisData.CM66Params.analBolts = ParamCM66.AnalisysBolts.bolts_plastic;
    }

    /// <summary>
    /// The data changes at the moment of the click, and a later SetData_Common then writes the same
    /// value again from the button state.
    /// </summary>
    private void ElasticRadioButton_Click(object sender, EventArgs e)
    {
      ThisData.CM66Params.analBolts = ParamCM66.AnalisysBolts.bolts_elastic;
    }

    private void CTICMRadioButton_Click(object sender, EventArgs e)
    {
      ThisData.CM66Params.analWebColumn = ParamCM66.AnalisysWebColumn.CTICM;
    }

    private void NFCM66RadioButton_Click(object sender, EventArgs e)
    {
      ThisData.CM66Params.analWebColumn = ParamCM66.AnalisysWebColumn.NF_CM66;
    }

    /// <summary>
    /// Releases the designer container when it is set, then lets the base class dispose the control
    /// and its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended on the panel and on each group box while children are added and
    /// resources applied, then resumed group by group and last for the panel. Sizes, positions and
    /// texts from the resource file are therefore laid out once.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlCodeParamsCM66));
      this.MethodForceDistribiutonGroupBox = new System.Windows.Forms.GroupBox();
      this.ElasticRadioButton = new System.Windows.Forms.RadioButton();
      this.PlasticRadioButton = new System.Windows.Forms.RadioButton();
      this.MethodVerifColumnWebGroupBox = new System.Windows.Forms.GroupBox();
      this.NFCM66RadioButton = new System.Windows.Forms.RadioButton();
      this.CTICMRadioButton = new System.Windows.Forms.RadioButton();
      this.BoltsFrictionCoeff = new System.Windows.Forms.GroupBox();
      this.FricFactorLabel = new System.Windows.Forms.Label();
      this.FricFactorTextBox = new REX.Controls.Forms.REXEditBox();
      this.MethodForceDistribiutonGroupBox.SuspendLayout();
      this.MethodVerifColumnWebGroupBox.SuspendLayout();
      this.BoltsFrictionCoeff.SuspendLayout();
      this.SuspendLayout();
      // 
      // MethodForceDistribiutonGroupBox
      // 
      this.MethodForceDistribiutonGroupBox.Controls.Add(this.ElasticRadioButton);
      this.MethodForceDistribiutonGroupBox.Controls.Add(this.PlasticRadioButton);
      this.MethodForceDistribiutonGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this.MethodForceDistribiutonGroupBox, "MethodForceDistribiutonGroupBox");
      this.MethodForceDistribiutonGroupBox.Name = "MethodForceDistribiutonGroupBox";
      this.MethodForceDistribiutonGroupBox.TabStop = false;
      // 
      // ElasticRadioButton
      // 
      resources.ApplyResources(this.ElasticRadioButton, "ElasticRadioButton");
      this.ElasticRadioButton.Name = "ElasticRadioButton";
      this.ElasticRadioButton.TabStop = true;
      this.ElasticRadioButton.UseVisualStyleBackColor = true;
      this.ElasticRadioButton.Click += new System.EventHandler(this.ElasticRadioButton_Click);
      // 
      // PlasticRadioButton
      // 
      resources.ApplyResources(this.PlasticRadioButton, "PlasticRadioButton");
      this.PlasticRadioButton.Name = "PlasticRadioButton";
      this.PlasticRadioButton.TabStop = true;
      this.PlasticRadioButton.UseVisualStyleBackColor = true;
      this.PlasticRadioButton.Click += new System.EventHandler(this.PlasticRadioButton_Click);
      // 
      // MethodVerifColumnWebGroupBox
      // 
      this.MethodVerifColumnWebGroupBox.Controls.Add(this.NFCM66RadioButton);
      this.MethodVerifColumnWebGroupBox.Controls.Add(this.CTICMRadioButton);
      this.MethodVerifColumnWebGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this.MethodVerifColumnWebGroupBox, "MethodVerifColumnWebGroupBox");
      this.MethodVerifColumnWebGroupBox.Name = "MethodVerifColumnWebGroupBox";
      this.MethodVerifColumnWebGroupBox.TabStop = false;
      // 
      // NFCM66RadioButton
      // 
      resources.ApplyResources(this.NFCM66RadioButton, "NFCM66RadioButton");
      this.NFCM66RadioButton.Name = "NFCM66RadioButton";
      this.NFCM66RadioButton.TabStop = true;
      this.NFCM66RadioButton.UseVisualStyleBackColor = true;
      this.NFCM66RadioButton.Click += new System.EventHandler(this.NFCM66RadioButton_Click);
      // 
      // CTICMRadioButton
      // 
      resources.ApplyResources(this.CTICMRadioButton, "CTICMRadioButton");
      this.CTICMRadioButton.Name = "CTICMRadioButton";
      this.CTICMRadioButton.TabStop = true;
      this.CTICMRadioButton.UseVisualStyleBackColor = true;
      this.CTICMRadioButton.Click += new System.EventHandler(this.CTICMRadioButton_Click);
      // 
      // BoltsFrictionCoeff
      // 
      this.BoltsFrictionCoeff.Controls.Add(this.FricFactorLabel);
      this.BoltsFrictionCoeff.Controls.Add(this.FricFactorTextBox);
      this.BoltsFrictionCoeff.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this.BoltsFrictionCoeff, "BoltsFrictionCoeff");
      this.BoltsFrictionCoeff.Name = "BoltsFrictionCoeff";
      this.BoltsFrictionCoeff.TabStop = false;
      // 
      // FricFactorLabel
      // 
      resources.ApplyResources(this.FricFactorLabel, "FricFactorLabel");
      this.FricFactorLabel.Name = "FricFactorLabel";
      // 
      // FricFactorTextBox
      // 
      this.FricFactorTextBox.BackColor = System.Drawing.Color.LightCoral;
      this.FricFactorTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.FricFactorTextBox.Complex = false;
      this.FricFactorTextBox.ComplexSeparator = "\x00A0";
      this.FricFactorTextBox.ComplexSpaceSeparator = false;
      this.FricFactorTextBox.ComplexUnitOnEnd = false;
      this.FricFactorTextBox.CorrectValue = "";
      this.FricFactorTextBox.DataType = REX.Controls.Common.EControlType.AngleType;
      this.FricFactorTextBox.Epsilon = 0D;
      this.FricFactorTextBox.InvalidCharacters = "";
      resources.ApplyResources(this.FricFactorTextBox, "FricFactorTextBox");
      this.FricFactorTextBox.MaxTokens = 0;
      this.FricFactorTextBox.MinTokens = 0;
      this.FricFactorTextBox.Name = "FricFactorTextBox";
      this.FricFactorTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Set;
      this.FricFactorTextBox.OriginalTextOnEnter = true;
      this.FricFactorTextBox.RangeMax = 0D;
      this.FricFactorTextBox.RangeMin = 0D;
      this.FricFactorTextBox.RememberCorrect = true;
      this.FricFactorTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
      this.FricFactorTextBox.RoundingIncrement = 0.01D;
      this.FricFactorTextBox.Separator = ",";
      // 
      // UserControlCodeParamsCM66
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.BoltsFrictionCoeff);
      this.Controls.Add(this.MethodVerifColumnWebGroupBox);
      this.Controls.Add(this.MethodForceDistribiutonGroupBox);
      this.Name = "UserControlCodeParamsCM66";
      this.MethodForceDistribiutonGroupBox.ResumeLayout(false);
      this.MethodForceDistribiutonGroupBox.PerformLayout();
      this.MethodVerifColumnWebGroupBox.ResumeLayout(false);
      this.MethodVerifColumnWebGroupBox.PerformLayout();
      this.BoltsFrictionCoeff.ResumeLayout(false);
      this.BoltsFrictionCoeff.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
