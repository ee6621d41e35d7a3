/*
 * Edits the stiffener part of a steel connection: horizontal column stiffeners, vertical beam
 * stiffeners at brackets, and one additional column web reinforcement (none, three diagonal
 * variants or a plate), each with thickness and material. SetDialog_Common copies ThisData into
 * the controls and SetData_Common copies the controls back, while the change handlers write into
 * ThisData at once and then redraw. SetProperPicture layers resource bitmaps, chosen by knee type,
 * bracket types, the bolted flag and the reinforcement, into one preview and then refreshes the
 * welds panel. The type combo's item position is the key shared by the image list, the selection
 * handler and SetData_Common. Most methods use ThisData without a null check; only
 * SetProperPicture tests it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;
using REX.Controls.Common;
using REX.Controls.Forms;
using static REX.DSteelConnB2CEP.Data;
using REX.DSteelConnB2CEP.Properties;
using static REX.Common.Engine.Controls.REXTools;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
  using Resources = global::REX.DSteelConnB2CEP.Properties.Resources;

  /// <summary>
  /// Settings panel for column and beam stiffeners and column web reinforcement. It keeps ThisData,
  /// the edits and the layered preview picture in step.
  /// </summary>
  internal class UserControlStiffeners : UserControlBaseClass
  {
    #region Designer

    /// <summary>
    /// Container for non-control components. The image list is created with it, so disposing it in
    /// Dispose releases the list too.
    /// </summary>
    private IContainer components;
    private GroupBox horStiffGroup;
    private GroupBox additionalGroup;
    /// <summary>
    /// Upper horizontal column stiffener thickness, read into HorClmn.upThick. Its lower bound in
    /// InitializeControl_Common allows zero.
    /// </summary>
    private REXEditBox horColStiffUpThickEdit;
    private REXEditBox horColStiffDownThickEdit;
    /// <summary>
    /// Receives a new bitmap from SetProperPicture, sized to this box's width and height at the
    /// moment of drawing.
    /// </summary>
    private REXPictureBox pictureBox;
    private CheckBox bilateralCheck;
    /// <summary>
    /// Thickness edit shared by the diagonal and plate reinforcement. Which stored field it maps to
    /// depends on the current reinforcement type.
    /// </summary>
    private REXEditBox webStiffThickEdit;
    private Label webStiffThickLabel;
    /// <summary>
    /// The plate height and width edits map to Plate.Dimens.dimY and dimX and are enabled only for
    /// the plate type.
    /// </summary>
    private REXEditBox plateHeightEdit;
    private REXEditBox plateWidthEdit;
    private Label plateHeightLabel;
    private Label plateWidthLabel;
    private GroupBox verStiffGroup;
    /// <summary>
    /// Beam stiffener thicknesses, editable per side only where that side has a bracket and the
    /// stiffener flag is set.
    /// </summary>
    private REXEditBox verBeamStiffUpThickEdit;
    private REXEditBox verBeamStiffDownThickEdit;
    private Label addWebStiffTypeLabel;
    /// <summary>
    /// Owner-drawn combo whose item position is the type key read by the selection handler and by
    /// SetData_Common. The plate item is added only for some joint codes.
    /// </summary>
    private ComboBoxImage addWebStiffTypeCombo;
    private Label horColStiffDownThickLabel;
    private Label horColStiffUpThickLabel;
    private Label verBeamStiffDownThickLabel;
    private Label verBeamStiffUpThickLabel;
    /// <summary>
    /// Horizontal column stiffener flag. Its handler also runs directly from SetDialog_Common with
    /// null EventArgs.
    /// </summary>
    private CheckBox horColStiffCheck;
    private CheckBox verBeamStiffCheck;
    /// <summary>
    /// Rebuilt by AddWebStiffTypeComboInitialize for each knee type and each bolted or welded
    /// variant. ImageComboItem positions index into it.
    /// </summary>
    private ImageList addWebStiffTypeImageList;
    private CheckBox verColStiffCheck;
    private Label verColStiffUpThickLabel;
    private Label verColStiffUpThickLabel2;
    private Label verColStiffUpThickLabel3;
    private REXEditBox verColStiffUpThickEdit;
    private Label verColStiffDownThickLabel;
    private Label verColStiffDownThickLabel2;
    private Label verColStiffDownThickLabel3;
    private REXEditBox verColStiffDownThickEdit;
    /// <summary>
    /// The Tag of each material combo holds the index last applied by SetComponentMaterials or
    /// restored by SetDialog_Common.
    /// </summary>
    private ComboBox horColStiffMaterial;
    private Label horColStiffMaterialLabel;
    private ComboBox webStiffMaterial;
    private Label webStiffMaterialLabel;
    private ComboBox verBeamStiffMaterial;
    private Label verBeamStiffMaterialLabel;
    /// <summary>
    /// The index labels are enabled and disabled together with the edit they caption.
    /// </summary>
    private REXIndexLabel thdIndexLabel;
    private REXIndexLabel thuIndexLabel;
    private REXIndexLabel tvdIndexLabel;
    private REXIndexLabel tvuIndexLabel;
    private REXIndexLabel taIndexLabel;
    private REXIndexLabel waIndexLabel;
    private REXIndexLabel haIndexLabel;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // components is assigned first in InitializeComponent, so it is null only if that method
      // never ran.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Designer layout: texts, positions and sizes come from the resource file through
    /// ApplyResources, and the check box, type combo and VisibleChanged handlers are attached here.
    /// The edits' range limits stay at zero here; DFM sets the minimum values in
    /// InitializeControl_Common.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new global::System.ComponentModel.Container();
      global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::REX.DSteelConnB2CEP.Resources.Dialogs.UserControlStiffeners));
      this.horStiffGroup = new global::System.Windows.Forms.GroupBox();
      this.thdIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
      this.thuIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
      this.horColStiffMaterial = new global::System.Windows.Forms.ComboBox();
      this.horColStiffMaterialLabel = new global::System.Windows.Forms.Label();
      this.horColStiffCheck = new global::System.Windows.Forms.CheckBox();
      this.horColStiffUpThickEdit = new global::REX.Controls.Forms.REXEditBox();
      this.horColStiffDownThickEdit = new global::REX.Controls.Forms.REXEditBox();
      this.horColStiffDownThickLabel = new global::System.Windows.Forms.Label();
      this.horColStiffUpThickLabel = new global::System.Windows.Forms.Label();
      this.additionalGroup = new global::System.Windows.Forms.GroupBox();
      this.taIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
      this.waIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
      this.haIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
      this.webStiffMaterial = new global::System.Windows.Forms.ComboBox();
      this.webStiffMaterialLabel = new global::System.Windows.Forms.Label();
      this.addWebStiffTypeCombo = new global::REX.Common.Engine.Controls.ComboBoxImage();
      this.addWebStiffTypeLabel = new global::System.Windows.Forms.Label();
      this.bilateralCheck = new global::System.Windows.Forms.CheckBox();
      this.webStiffThickEdit = new global::REX.Controls.Forms.REXEditBox();
      this.webStiffThickLabel = new global::System.Windows.Forms.Label();
      this.plateHeightEdit = new global::REX.Controls.Forms.REXEditBox();
      this.plateWidthEdit = new global::REX.Controls.Forms.REXEditBox();
      this.plateHeightLabel = new global::System.Windows.Forms.Label();
      this.plateWidthLabel = new global::System.Windows.Forms.Label();
      this.verStiffGroup = new global::System.Windows.Forms.GroupBox();
      this.tvdIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
      this.tvuIndexLabel = new global::REX.Common.Engine.Controls.REXIndexLabel();
      this.verBeamStiffMaterial = new global::System.Windows.Forms.ComboBox();
      this.verBeamStiffMaterialLabel = new global::System.Windows.Forms.Label();
      this.verBeamStiffCheck = new global::System.Windows.Forms.CheckBox();
      this.verBeamStiffUpThickEdit = new global::REX.Controls.Forms.REXEditBox();
      this.verBeamStiffDownThickEdit = new global::REX.Controls.Forms.REXEditBox();
      this.verBeamStiffDownThickLabel = new global::System.Windows.Forms.Label();
      this.verBeamStiffUpThickLabel = new global::System.Windows.Forms.Label();
      this.addWebStiffTypeImageList = new global::System.Windows.Forms.ImageList(this.components);
      this.pictureBox = new global::REX.Controls.Forms.REXPictureBox();
      this.verColStiffCheck = new global::System.Windows.Forms.CheckBox();
      this.verColStiffUpThickLabel = new global::System.Windows.Forms.Label();
      this.verColStiffUpThickLabel2 = new global::System.Windows.Forms.Label();
      this.verColStiffUpThickLabel3 = new global::System.Windows.Forms.Label();
      this.verColStiffUpThickEdit = new global::REX.Controls.Forms.REXEditBox();
      this.verColStiffDownThickLabel = new global::System.Windows.Forms.Label();
      this.verColStiffDownThickLabel2 = new global::System.Windows.Forms.Label();
      this.verColStiffDownThickLabel3 = new global::System.Windows.Forms.Label();
      this.verColStiffDownThickEdit = new global::REX.Controls.Forms.REXEditBox();
      this.horStiffGroup.SuspendLayout();
      this.additionalGroup.SuspendLayout();
      this.verStiffGroup.SuspendLayout();
      ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // horStiffGroup
      // 
      this.horStiffGroup.Controls.Add(this.thdIndexLabel);
      this.horStiffGroup.Controls.Add(this.thuIndexLabel);
      this.horStiffGroup.Controls.Add(this.horColStiffMaterial);
      this.horStiffGroup.Controls.Add(this.horColStiffMaterialLabel);
      this.horStiffGroup.Controls.Add(this.horColStiffCheck);
      this.horStiffGroup.Controls.Add(this.horColStiffUpThickEdit);
      this.horStiffGroup.Controls.Add(this.horColStiffDownThickEdit);
      this.horStiffGroup.Controls.Add(this.horColStiffDownThickLabel);
      this.horStiffGroup.Controls.Add(this.horColStiffUpThickLabel);
      resources.ApplyResources(this.horStiffGroup, "horStiffGroup");
      this.horStiffGroup.Name = "horStiffGroup";
      this.horStiffGroup.TabStop = false;
      // 
      // thdIndexLabel
      // 
      this.thdIndexLabel.IndexCoeff = ((double)(0.9D));
      this.thdIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.thdIndexLabel, "thdIndexLabel");
      this.thdIndexLabel.Name = "thdIndexLabel";
      // 
      // thuIndexLabel
      // 
      this.thuIndexLabel.IndexCoeff = 0.9;
      this.thuIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.thuIndexLabel, "thuIndexLabel");
      this.thuIndexLabel.Name = "thuIndexLabel";
      // 
      // horColStiffMaterial
      // 
      this.horColStiffMaterial.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.horColStiffMaterial, "horColStiffMaterial");
      this.horColStiffMaterial.FormattingEnabled = true;
      this.horColStiffMaterial.Name = "horColStiffMaterial";
      // 
      // horColStiffMaterialLabel
      // 
      resources.ApplyResources(this.horColStiffMaterialLabel, "horColStiffMaterialLabel");
      this.horColStiffMaterialLabel.Name = "horColStiffMaterialLabel";
      // 
      // horColStiffCheck
      // 
      resources.ApplyResources(this.horColStiffCheck, "horColStiffCheck");
      this.horColStiffCheck.Name = "horColStiffCheck";
      this.horColStiffCheck.UseVisualStyleBackColor = true;
      this.horColStiffCheck.CheckedChanged += new global::System.EventHandler(this.horColStiffCheck_CheckedChanged);
      // 
      // horColStiffUpThickEdit
      // 
      this.horColStiffUpThickEdit.BackColor = global::System.Drawing.SystemColors.Window;
      this.horColStiffUpThickEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
      this.horColStiffUpThickEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
      this.horColStiffUpThickEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
      this.horColStiffUpThickEdit.Complex = false;
      this.horColStiffUpThickEdit.ComplexSeparator = "\u00A0";
      this.horColStiffUpThickEdit.ComplexSpaceSeparator = false;
      this.horColStiffUpThickEdit.ComplexUnitOnEnd = false;
      this.horColStiffUpThickEdit.CorrectValue = "";
      this.horColStiffUpThickEdit.DataType = global::REX.Controls.Common.EControlType.Number;
      this.horColStiffUpThickEdit.Epsilon = ((double)(0D));
      this.horColStiffUpThickEdit.InvalidCharacters = "";
      resources.ApplyResources(this.horColStiffUpThickEdit, "horColStiffUpThickEdit");
      this.horColStiffUpThickEdit.MaxTokens = 0;
      this.horColStiffUpThickEdit.MinTokens = 0;
      this.horColStiffUpThickEdit.Name = "horColStiffUpThickEdit";
      this.horColStiffUpThickEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.OriginalText;
      this.horColStiffUpThickEdit.OriginalTextOnEnter = true;
      this.horColStiffUpThickEdit.RangeMax = ((double)(0D));
      this.horColStiffUpThickEdit.RangeMin = ((double)(0D));
      this.horColStiffUpThickEdit.RememberCorrect = true;
      this.horColStiffUpThickEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.None;
      this.horColStiffUpThickEdit.RoundingIncrement = 0.01D;
      this.horColStiffUpThickEdit.Separator = ",";
      this.horColStiffUpThickEdit.Tag = "UC_SectionDim";
      // 
      // horColStiffDownThickEdit
      // 
      this.horColStiffDownThickEdit.BackColor = global::System.Drawing.SystemColors.Window;
      this.horColStiffDownThickEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
      this.horColStiffDownThickEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
      this.horColStiffDownThickEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
      this.horColStiffDownThickEdit.Complex = false;
      this.horColStiffDownThickEdit.ComplexSeparator = "\u00A0";
      this.horColStiffDownThickEdit.ComplexSpaceSeparator = false;
      this.horColStiffDownThickEdit.ComplexUnitOnEnd = false;
      this.horColStiffDownThickEdit.CorrectValue = "";
      this.horColStiffDownThickEdit.DataType = global::REX.Controls.Common.EControlType.Number;
      this.horColStiffDownThickEdit.Epsilon = ((double)(0D));
      this.horColStiffDownThickEdit.InvalidCharacters = "";
      resources.ApplyResources(this.horColStiffDownThickEdit, "horColStiffDownThickEdit");
      this.horColStiffDownThickEdit.MaxTokens = 0;
      this.horColStiffDownThickEdit.MinTokens = 0;
      this.horColStiffDownThickEdit.Name = "horColStiffDownThickEdit";
      this.horColStiffDownThickEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.OriginalText;
      this.horColStiffDownThickEdit.OriginalTextOnEnter = true;
      this.horColStiffDownThickEdit.RangeMax = ((double)(0D));
      this.horColStiffDownThickEdit.RangeMin = ((double)(0D));
      this.horColStiffDownThickEdit.RememberCorrect = true;
      this.horColStiffDownThickEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.None;
      this.horColStiffDownThickEdit.RoundingIncrement = 0.01D;
      this.horColStiffDownThickEdit.Separator = ",";
      this.horColStiffDownThickEdit.Tag = "UC_SectionDim";
      // 
      // horColStiffDownThickLabel
      // 
      resources.ApplyResources(this.horColStiffDownThickLabel, "horColStiffDownThickLabel");
      this.horColStiffDownThickLabel.Name = "horColStiffDownThickLabel";
      // 
      // horColStiffUpThickLabel
      // 
      resources.ApplyResources(this.horColStiffUpThickLabel, "horColStiffUpThickLabel");
      this.horColStiffUpThickLabel.Name = "horColStiffUpThickLabel";
      // 
      // additionalGroup
      // 
      this.additionalGroup.Controls.Add(this.taIndexLabel);
      this.additionalGroup.Controls.Add(this.waIndexLabel);
      this.additionalGroup.Controls.Add(this.haIndexLabel);
      this.additionalGroup.Controls.Add(this.webStiffMaterial);
      this.additionalGroup.Controls.Add(this.webStiffMaterialLabel);
      this.additionalGroup.Controls.Add(this.addWebStiffTypeCombo);
      this.additionalGroup.Controls.Add(this.addWebStiffTypeLabel);
      this.additionalGroup.Controls.Add(this.bilateralCheck);
      this.additionalGroup.Controls.Add(this.webStiffThickEdit);
      this.additionalGroup.Controls.Add(this.webStiffThickLabel);
      this.additionalGroup.Controls.Add(this.plateHeightEdit);
      this.additionalGroup.Controls.Add(this.plateWidthEdit);
      this.additionalGroup.Controls.Add(this.plateHeightLabel);
      this.additionalGroup.Controls.Add(this.plateWidthLabel);
      this.additionalGroup.ForeColor = global::System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this.additionalGroup, "additionalGroup");
      this.additionalGroup.Name = "additionalGroup";
      this.additionalGroup.TabStop = false;
      // 
      // taIndexLabel
      // 
      this.taIndexLabel.IndexCoeff = ((double)(0.9D));
      this.taIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.taIndexLabel, "taIndexLabel");
      this.taIndexLabel.Name = "taIndexLabel";
      // 
      // waIndexLabel
      // 
      this.waIndexLabel.IndexCoeff = 0.9;
      this.waIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.waIndexLabel, "waIndexLabel");
      this.waIndexLabel.Name = "waIndexLabel";
      // 
      // haIndexLabel
      // 
      this.haIndexLabel.IndexCoeff = 0.9;
      this.haIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.haIndexLabel, "haIndexLabel");
      this.haIndexLabel.Name = "haIndexLabel";
      // 
      // webStiffMaterial
      // 
      this.webStiffMaterial.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.webStiffMaterial, "webStiffMaterial");
      this.webStiffMaterial.FormattingEnabled = true;
      this.webStiffMaterial.Name = "webStiffMaterial";
      // 
      // webStiffMaterialLabel
      // 
      resources.ApplyResources(this.webStiffMaterialLabel, "webStiffMaterialLabel");
      this.webStiffMaterialLabel.Name = "webStiffMaterialLabel";
      // 
      // addWebStiffTypeCombo
      // 
      this.addWebStiffTypeCombo.DrawMode = global::System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.addWebStiffTypeCombo.DropDownHeight = 300;
      this.addWebStiffTypeCombo.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.addWebStiffTypeCombo.DropDownWidth = 57;
      this.addWebStiffTypeCombo.FormattingEnabled = true;
      resources.ApplyResources(this.addWebStiffTypeCombo, "addWebStiffTypeCombo");
      this.addWebStiffTypeCombo.Name = "addWebStiffTypeCombo";
      this.addWebStiffTypeCombo.SelectedIndexChanged += new global::System.EventHandler(this.addWebStiffTypeCombo_SelectedIndexChanged);
      // 
      // addWebStiffTypeLabel
      // 
      resources.ApplyResources(this.addWebStiffTypeLabel, "addWebStiffTypeLabel");
      this.addWebStiffTypeLabel.Name = "addWebStiffTypeLabel";
      // 
      // bilateralCheck
      // 
      resources.ApplyResources(this.bilateralCheck, "bilateralCheck");
      this.bilateralCheck.Name = "bilateralCheck";
      this.bilateralCheck.UseVisualStyleBackColor = true;
      this.bilateralCheck.CheckedChanged += new global::System.EventHandler(this.bilateralCheck_CheckedChanged);
      // 
      // webStiffThickEdit
      // 
      this.webStiffThickEdit.BackColor = global::System.Drawing.SystemColors.Window;
      this.webStiffThickEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
      this.webStiffThickEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
      this.webStiffThickEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
      this.webStiffThickEdit.Complex = false;
      this.webStiffThickEdit.ComplexSeparator = "\u00A0";
      this.webStiffThickEdit.ComplexSpaceSeparator = false;
      this.webStiffThickEdit.ComplexUnitOnEnd = false;
      this.webStiffThickEdit.CorrectValue = "";
      this.webStiffThickEdit.DataType = global::REX.Controls.Common.EControlType.Number;
      this.webStiffThickEdit.Epsilon = ((double)(0D));
      this.webStiffThickEdit.InvalidCharacters = "";
      resources.ApplyResources(this.webStiffThickEdit, "webStiffThickEdit");
      this.webStiffThickEdit.MaxTokens = 0;
      this.webStiffThickEdit.MinTokens = 0;
      this.webStiffThickEdit.Name = "webStiffThickEdit";
      this.webStiffThickEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.OriginalText;
      this.webStiffThickEdit.OriginalTextOnEnter = true;
      this.webStiffThickEdit.RangeMax = ((double)(0D));
      this.webStiffThickEdit.RangeMin = ((double)(0D));
      this.webStiffThickEdit.RememberCorrect = true;
      this.webStiffThickEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.None;
      this.webStiffThickEdit.RoundingIncrement = 0.01D;
      this.webStiffThickEdit.Separator = ",";
      this.webStiffThickEdit.Tag = "UC_SectionDim";
      // 
      // webStiffThickLabel
      // 
      resources.ApplyResources(this.webStiffThickLabel, "webStiffThickLabel");
      this.webStiffThickLabel.Name = "webStiffThickLabel";
      // 
      // plateHeightEdit
      // 
      this.plateHeightEdit.BackColor = global::System.Drawing.SystemColors.Window;
      this.plateHeightEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
      this.plateHeightEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
      this.plateHeightEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
      this.plateHeightEdit.Complex = false;
      this.plateHeightEdit.ComplexSeparator = "\u00A0";
      this.plateHeightEdit.ComplexSpaceSeparator = false;
      this.plateHeightEdit.ComplexUnitOnEnd = false;
      this.plateHeightEdit.CorrectValue = "";
      this.plateHeightEdit.DataType = global::REX.Controls.Common.EControlType.Number;
      this.plateHeightEdit.Epsilon = ((double)(0D));
      this.plateHeightEdit.InvalidCharacters = "";
      resources.ApplyResources(this.plateHeightEdit, "plateHeightEdit");
      this.plateHeightEdit.MaxTokens = 0;
      this.plateHeightEdit.MinTokens = 0;
      this.plateHeightEdit.Name = "plateHeightEdit";
      this.plateHeightEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.OriginalText;
      this.plateHeightEdit.OriginalTextOnEnter = true;
      this.plateHeightEdit.RangeMax = ((double)(0D));
      this.plateHeightEdit.RangeMin = ((double)(0D));
      this.plateHeightEdit.RememberCorrect = true;
      this.plateHeightEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.None;
      this.plateHeightEdit.RoundingIncrement = 0.01D;
      this.plateHeightEdit.Separator = ",";
      this.plateHeightEdit.Tag = "UC_SectionDim";
      // 
      // plateWidthEdit
      // 
      this.plateWidthEdit.BackColor = global::System.Drawing.SystemColors.Window;
      this.plateWidthEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
      this.plateWidthEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
      this.plateWidthEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
      this.plateWidthEdit.Complex = false;
      this.plateWidthEdit.ComplexSeparator = "\u00A0";
      this.plateWidthEdit.ComplexSpaceSeparator = false;
      this.plateWidthEdit.ComplexUnitOnEnd = false;
      this.plateWidthEdit.CorrectValue = "";
      this.plateWidthEdit.DataType = global::REX.Controls.Common.EControlType.Number;
      this.plateWidthEdit.Epsilon = ((double)(0D));
      this.plateWidthEdit.InvalidCharacters = "";
      resources.ApplyResources(this.plateWidthEdit, "plateWidthEdit");
      this.plateWidthEdit.MaxTokens = 0;
      this.plateWidthEdit.MinTokens = 0;
      this.plateWidthEdit.Name = "plateWidthEdit";
      this.plateWidthEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.OriginalText;
      this.plateWidthEdit.OriginalTextOnEnter = true;
      this.plateWidthEdit.RangeMax = ((double)(0D));
      this.plateWidthEdit.RangeMin = ((double)(0D));
      this.plateWidthEdit.RememberCorrect = true;
      this.plateWidthEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.None;
      this.plateWidthEdit.RoundingIncrement = 0.01D;
      this.plateWidthEdit.Separator = ",";
      this.plateWidthEdit.Tag = "UC_SectionDim";
      // 
      // plateHeightLabel
      // 
      resources.ApplyResources(this.plateHeightLabel, "plateHeightLabel");
      this.plateHeightLabel.Name = "plateHeightLabel";
      // 
      // plateWidthLabel
      // 
      resources.ApplyResources(this.plateWidthLabel, "plateWidthLabel");
      this.plateWidthLabel.Name = "plateWidthLabel";
      // 
      // verStiffGroup
      // 
      this.verStiffGroup.Controls.Add(this.tvdIndexLabel);
      this.verStiffGroup.Controls.Add(this.tvuIndexLabel);
      this.verStiffGroup.Controls.Add(this.verBeamStiffMaterial);
      this.verStiffGroup.Controls.Add(this.verBeamStiffMaterialLabel);
      this.verStiffGroup.Controls.Add(this.verBeamStiffCheck);
      this.verStiffGroup.Controls.Add(this.verBeamStiffUpThickEdit);
      this.verStiffGroup.Controls.Add(this.verBeamStiffDownThickEdit);
      this.verStiffGroup.Controls.Add(this.verBeamStiffDownThickLabel);
      this.verStiffGroup.Controls.Add(this.verBeamStiffUpThickLabel);
      resources.ApplyResources(this.verStiffGroup, "verStiffGroup");
      this.verStiffGroup.Name = "verStiffGroup";
      this.verStiffGroup.TabStop = false;
      // 
      // tvdIndexLabel
      // 
      this.tvdIndexLabel.IndexCoeff = ((double)(0.9D));
      this.tvdIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.tvdIndexLabel, "tvdIndexLabel");
      this.tvdIndexLabel.Name = "tvdIndexLabel";
      // 
      // tvuIndexLabel
      // 
      this.tvuIndexLabel.IndexCoeff = 0.9;
      this.tvuIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.tvuIndexLabel, "tvuIndexLabel");
      this.tvuIndexLabel.Name = "tvuIndexLabel";
      // 
      // verBeamStiffMaterial
      // 
      this.verBeamStiffMaterial.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.verBeamStiffMaterial, "verBeamStiffMaterial");
      this.verBeamStiffMaterial.FormattingEnabled = true;
      this.verBeamStiffMaterial.Name = "verBeamStiffMaterial";
      // 
      // verBeamStiffMaterialLabel
      // 
      resources.ApplyResources(this.verBeamStiffMaterialLabel, "verBeamStiffMaterialLabel");
      this.verBeamStiffMaterialLabel.Name = "verBeamStiffMaterialLabel";
      // 
      // verBeamStiffCheck
      // 
      resources.ApplyResources(this.verBeamStiffCheck, "verBeamStiffCheck");
      this.verBeamStiffCheck.Name = "verBeamStiffCheck";
      this.verBeamStiffCheck.UseVisualStyleBackColor = true;
      this.verBeamStiffCheck.CheckedChanged += new global::System.EventHandler(this.verColStiffCheck_CheckedChanged);
      // 
      // verBeamStiffUpThickEdit
      // 
      this.verBeamStiffUpThickEdit.BackColor = global::System.Drawing.SystemColors.Window;
      this.verBeamStiffUpThickEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
      this.verBeamStiffUpThickEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
      this.verBeamStiffUpThickEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
      this.verBeamStiffUpThickEdit.Complex = false;
      this.verBeamStiffUpThickEdit.ComplexSeparator = "\u00A0";
      this.verBeamStiffUpThickEdit.ComplexSpaceSeparator = false;
      this.verBeamStiffUpThickEdit.ComplexUnitOnEnd = false;
      this.verBeamStiffUpThickEdit.CorrectValue = "";
      this.verBeamStiffUpThickEdit.DataType = global::REX.Controls.Common.EControlType.Number;
      this.verBeamStiffUpThickEdit.Epsilon = ((double)(0D));
      this.verBeamStiffUpThickEdit.InvalidCharacters = "";
      resources.ApplyResources(this.verBeamStiffUpThickEdit, "verBeamStiffUpThickEdit");
      this.verBeamStiffUpThickEdit.MaxTokens = 0;
      this.verBeamStiffUpThickEdit.MinTokens = 0;
      this.verBeamStiffUpThickEdit.Name = "verBeamStiffUpThickEdit";
      this.verBeamStiffUpThickEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.OriginalText;
      this.verBeamStiffUpThickEdit.OriginalTextOnEnter = true;
      this.verBeamStiffUpThickEdit.RangeMax = ((double)(0D));
      this.verBeamStiffUpThickEdit.RangeMin = ((double)(0D));
      this.verBeamStiffUpThickEdit.RememberCorrect = true;
      this.verBeamStiffUpThickEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.None;
      this.verBeamStiffUpThickEdit.RoundingIncrement = 0.01D;
      this.verBeamStiffUpThickEdit.Separator = ",";
      this.verBeamStiffUpThickEdit.Tag = "UC_SectionDim";
      // 
      // verBeamStiffDownThickEdit
      // 
      this.verBeamStiffDownThickEdit.BackColor = global::System.Drawing.SystemColors.Window;
      this.verBeamStiffDownThickEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
      this.verBeamStiffDownThickEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
      this.verBeamStiffDownThickEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
      this.verBeamStiffDownThickEdit.Complex = false;
      this.verBeamStiffDownThickEdit.ComplexSeparator = "\u00A0";
      this.verBeamStiffDownThickEdit.ComplexSpaceSeparator = false;
      this.verBeamStiffDownThickEdit.ComplexUnitOnEnd = false;
      this.verBeamStiffDownThickEdit.CorrectValue = "";
      this.verBeamStiffDownThickEdit.DataType = global::REX.Controls.Common.EControlType.Number;
      this.verBeamStiffDownThickEdit.Epsilon = ((double)(0D));
      this.verBeamStiffDownThickEdit.InvalidCharacters = "";
      resources.ApplyResources(this.verBeamStiffDownThickEdit, "verBeamStiffDownThickEdit");
      this.verBeamStiffDownThickEdit.MaxTokens = 0;
      this.verBeamStiffDownThickEdit.MinTokens = 0;
      this.verBeamStiffDownThickEdit.Name = "verBeamStiffDownThickEdit";
      this.verBeamStiffDownThickEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.OriginalText;
      this.verBeamStiffDownThickEdit.OriginalTextOnEnter = true;
      this.verBeamStiffDownThickEdit.RangeMax = ((double)(0D));
      this.verBeamStiffDownThickEdit.RangeMin = ((double)(0D));
      this.verBeamStiffDownThickEdit.RememberCorrect = true;
      this.verBeamStiffDownThickEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.None;
      this.verBeamStiffDownThickEdit.RoundingIncrement = 0.01D;
      this.verBeamStiffDownThickEdit.Separator = ",";
      this.verBeamStiffDownThickEdit.Tag = "UC_SectionDim";
      // 
      // verBeamStiffDownThickLabel
      // 
      resources.ApplyResources(this.verBeamStiffDownThickLabel, "verBeamStiffDownThickLabel");
      this.verBeamStiffDownThickLabel.Name = "verBeamStiffDownThickLabel";
      // 
      // verBeamStiffUpThickLabel
      // 
      resources.ApplyResources(this.verBeamStiffUpThickLabel, "verBeamStiffUpThickLabel");
      this.verBeamStiffUpThickLabel.Name = "verBeamStiffUpThickLabel";
      // 
      // addWebStiffTypeImageList
      // 
      this.addWebStiffTypeImageList.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth24Bit;
      resources.ApplyResources(this.addWebStiffTypeImageList, "addWebStiffTypeImageList");
      this.addWebStiffTypeImageList.TransparentColor = global::System.Drawing.Color.Transparent;
      // 
      // pictureBox
      // 
      this.pictureBox.BackColor = global::System.Drawing.Color.White;
      resources.ApplyResources(this.pictureBox, "pictureBox");
      this.pictureBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.TabStop = false;
      // 
      // verColStiffCheck
      // 
      resources.ApplyResources(this.verColStiffCheck, "verColStiffCheck");
      this.verColStiffCheck.Name = "verColStiffCheck";
      this.verColStiffCheck.UseVisualStyleBackColor = true;
      this.verColStiffCheck.CheckedChanged += new global::System.EventHandler(this.verColStiffCheck_CheckedChanged);
      // 
      // verColStiffUpThickLabel
      // 
      resources.ApplyResources(this.verColStiffUpThickLabel, "verColStiffUpThickLabel");
      this.verColStiffUpThickLabel.Name = "verColStiffUpThickLabel";
      // 
      // verColStiffUpThickLabel2
      // 
      resources.ApplyResources(this.verColStiffUpThickLabel2, "verColStiffUpThickLabel2");
      this.verColStiffUpThickLabel2.Name = "verColStiffUpThickLabel2";
      // 
      // verColStiffUpThickLabel3
      // 
      resources.ApplyResources(this.verColStiffUpThickLabel3, "verColStiffUpThickLabel3");
      this.verColStiffUpThickLabel3.Name = "verColStiffUpThickLabel3";
      // 
      // verColStiffUpThickEdit
      // 
      this.verColStiffUpThickEdit.BackColor = global::System.Drawing.SystemColors.Window;
      this.verColStiffUpThickEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
      this.verColStiffUpThickEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
      this.verColStiffUpThickEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
      this.verColStiffUpThickEdit.Complex = false;
      this.verColStiffUpThickEdit.ComplexSeparator = "\u00A0";
      this.verColStiffUpThickEdit.ComplexSpaceSeparator = false;
      this.verColStiffUpThickEdit.ComplexUnitOnEnd = false;
      this.verColStiffUpThickEdit.CorrectValue = "";
      this.verColStiffUpThickEdit.DataType = global::REX.Controls.Common.EControlType.Number;
      this.verColStiffUpThickEdit.Epsilon = ((double)(0D));
      this.verColStiffUpThickEdit.InvalidCharacters = "";
      resources.ApplyResources(this.verColStiffUpThickEdit, "verColStiffUpThickEdit");
      this.verColStiffUpThickEdit.MaxTokens = 0;
      this.verColStiffUpThickEdit.MinTokens = 0;
      this.verColStiffUpThickEdit.Name = "verColStiffUpThickEdit";
      this.verColStiffUpThickEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.OriginalText;
      this.verColStiffUpThickEdit.OriginalTextOnEnter = true;
      this.verColStiffUpThickEdit.RangeMax = ((double)(0D));
      this.verColStiffUpThickEdit.RangeMin = ((double)(0D));
      this.verColStiffUpThickEdit.RememberCorrect = true;
      this.verColStiffUpThickEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.None;
      this.verColStiffUpThickEdit.RoundingIncrement = 0.01D;
      this.verColStiffUpThickEdit.Separator = ",";
      this.verColStiffUpThickEdit.Tag = "UC_SectionDim";
      // 
      // verColStiffDownThickLabel
      // 
      resources.ApplyResources(this.verColStiffDownThickLabel, "verColStiffDownThickLabel");
      this.verColStiffDownThickLabel.Name = "verColStiffDownThickLabel";
      // 
      // verColStiffDownThickLabel2
      // 
      resources.ApplyResources(this.verColStiffDownThickLabel2, "verColStiffDownThickLabel2");
      this.verColStiffDownThickLabel2.Name = "verColStiffDownThickLabel2";
      // 
      // verColStiffDownThickLabel3
      // 
      resources.ApplyResources(this.verColStiffDownThickLabel3, "verColStiffDownThickLabel3");
      this.verColStiffDownThickLabel3.Name = "verColStiffDownThickLabel3";
      // 
      // verColStiffDownThickEdit
      // 
      this.verColStiffDownThickEdit.BackColor = global::System.Drawing.SystemColors.Window;
      this.verColStiffDownThickEdit.ColorBackgroundDisabled = global::System.Drawing.SystemColors.Control;
      this.verColStiffDownThickEdit.ColorBackgroundNeutral = global::System.Drawing.SystemColors.Window;
      this.verColStiffDownThickEdit.ColorBackgroundStandard = global::System.Drawing.SystemColors.Control;
      this.verColStiffDownThickEdit.Complex = false;
      this.verColStiffDownThickEdit.ComplexSeparator = "\u00A0";
      this.verColStiffDownThickEdit.ComplexSpaceSeparator = false;
      this.verColStiffDownThickEdit.ComplexUnitOnEnd = false;
      this.verColStiffDownThickEdit.CorrectValue = "";
      this.verColStiffDownThickEdit.DataType = global::REX.Controls.Common.EControlType.Number;
      this.verColStiffDownThickEdit.Epsilon = ((double)(0D));
      this.verColStiffDownThickEdit.InvalidCharacters = "";
      resources.ApplyResources(this.verColStiffDownThickEdit, "verColStiffDownThickEdit");
      this.verColStiffDownThickEdit.MaxTokens = 0;
      this.verColStiffDownThickEdit.MinTokens = 0;
      this.verColStiffDownThickEdit.Name = "verColStiffDownThickEdit";
      this.verColStiffDownThickEdit.OnDisableAction = global::REX.Controls.Common.EOnDisable.OriginalText;
      this.verColStiffDownThickEdit.OriginalTextOnEnter = true;
      this.verColStiffDownThickEdit.RangeMax = ((double)(0D));
      this.verColStiffDownThickEdit.RangeMin = ((double)(0D));
      this.verColStiffDownThickEdit.RememberCorrect = true;
      this.verColStiffDownThickEdit.RoundingFractional = global::REX.Controls.Common.EFractialRound.None;
      this.verColStiffDownThickEdit.RoundingIncrement = 0.01D;
      this.verColStiffDownThickEdit.Separator = ",";
      this.verColStiffDownThickEdit.Tag = "UC_SectionDim";
      // 
      // UserControlStiffeners
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.verStiffGroup);
      this.Controls.Add(this.pictureBox);
      this.Controls.Add(this.additionalGroup);
      this.Controls.Add(this.horStiffGroup);
      this.Name = "UserControlStiffeners";
      this.VisibleChanged += new System.EventHandler(this.UserControlStiffeners_VisibleChanged);
      this.horStiffGroup.ResumeLayout(false);
      this.horStiffGroup.PerformLayout();
      this.additionalGroup.ResumeLayout(false);
      this.additionalGroup.PerformLayout();
      this.verStiffGroup.ResumeLayout(false);
      this.verStiffGroup.PerformLayout();
      ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

    #endregion Designer

    /// <summary>
    /// The extension passed in is handed straight to the base class before any control exists.
    /// </summary>
    public UserControlStiffeners(REXExtension Ext) : base(Ext)
    {
      // The designer controls must exist before InitializeControl configures them.
      InitializeComponent();

      InitializeControl();

      addWebStiffTypeCombo.AdjustToCurrentResolution();
    }

    /// <summary>
    /// Applies the same material index to all three combos. An index past the end of a list leaves
    /// that combo unchanged, and Tag keeps the applied index next to the selection.
    /// </summary>
    public void SetComponentMaterials(int index)
    {
      // Only the upper end of the index is checked. Example: with three materials, index 2 selects
      // the third entry in all three combos, while index 3 leaves every combo and its Tag as they
      // were.
      if (index < horColStiffMaterial.Items.Count)
      {
        horColStiffMaterial.SelectedIndex = index;
        // Tag gets the int index, the same form SetDialog_Common stores when it restores a named
        // material.
        horColStiffMaterial.Tag = index;
      }
      if (index < verBeamStiffMaterial.Items.Count)
      {
        verBeamStiffMaterial.SelectedIndex = index;
        verBeamStiffMaterial.Tag = index;
      }
      if (index < webStiffMaterial.Items.Count)
      {
        webStiffMaterial.SelectedIndex = index;
        webStiffMaterial.Tag = index;
      }
    }

    /// <summary>
    /// Redraws the preview from ThisData alone, with no hint of what changed. For that reason every
    /// handler that writes a setting calls it afterwards.
    /// </summary>
    public void SetProperPicture()
    {
      #region Image
	  // Without data nothing is drawn and the previous image stays, but the welds panel picture is
	  // still refreshed below.
	  if(ThisData != null)
      {
        // The bitmap matches the picture box size and every layer is drawn at the origin. Each
        // later DrawImage paints over the earlier ones, so the order of the layers below sets what
        // stays visible.
        Bitmap pic = new Bitmap(pictureBox.Width, pictureBox.Height);
        // All layers below are drawn through this one Graphics onto pic.
        Graphics pictureGraphics = Graphics.FromImage(pic);
        // Only the two knee types have a background; any other value leaves the bitmap blank
        // underneath the overlays.
        switch (ThisData.Global.kneeType)
        {
          case GlobalParams.Type.beam2column:
            pictureGraphics.DrawImage(GetBackgroundBeamColumn(), 0, 0);
            break;

          case GlobalParams.Type.beam2column_continue:
            pictureGraphics.DrawImage(GetBackgroundBeamColumnContinue(), 0, 0);
            break;
        }

        // Second layer: the web drawing chosen by the bracket pair, the reinforcement type and the
        // presence of horizontal stiffeners.
        Image realImage = GetImageColumnWeb();
        // Several web lookups return null for combinations that have no web drawing, such as no
        // reinforcement and no horizontal stiffeners, so a null is skipped rather than drawn.
        if (realImage != null)
        {
          pictureGraphics.DrawImage(realImage, 0, 0);
        }

        //Brackets

        if (ThisData.Stiffeners.VerBeam.exist)
        {
          // Reached only with vertical beam stiffeners. Each side whose type is bracket adds two
          // overlays, while a vstiff or none side adds nothing here.
          if (ThisData.BracketUpper.type == BracketParams.Type.bracket)
          {
            pictureGraphics.DrawImage(Resources.BMP_Stiff_vertical_up_bracket, 0, 0);
            pictureGraphics.DrawImage(Resources.BMP_Stiff_vertical_up_bracket_view_up, 0, 0);
          }

          if (ThisData.BracketLower.type == BracketParams.Type.bracket)
          {
            pictureGraphics.DrawImage(Resources.BMP_Stiff_vertical_low_bracket, 0, 0);
            pictureGraphics.DrawImage(Resources.BMP_Stiff_vertical_low_bracket_view_low, 0, 0);
          }

          // The front view is shared by both brackets and is drawn once even when both sides have
          // one.
          if (ThisData.BracketUpper.type == BracketParams.Type.bracket || ThisData.BracketLower.type == BracketParams.Type.bracket)
            pictureGraphics.DrawImage(Resources.BMP_Stiff_vertical_view_front, 0, 0);
        }

        //Web Stiff
        if (ThisData.Stiffeners.HorClmn.exist ||
            ThisData.Stiffeners.AddClmnWeb.type == StiffenersParams.AdditionalOnColumn.Type.diagonal)
          pictureGraphics.DrawImage(Resources.BMP_Stiff_web_view_up_low, 0, 0);

        // The plate overlay has two variants: the regular one is used with horizontal column
        // stiffeners and the no_stiff one without them. Bilateral selects the double-plate
        // drawing.
        if (ThisData.Stiffeners.HorClmn.exist)
        {
          // With horizontal stiffeners, a plate adds the regular one- or two-plate overlay. A
          // diagonal or none adds nothing in this block.
          if (ThisData.Stiffeners.AddClmnWeb.type == StiffenersParams.AdditionalOnColumn.Type.plate)
          {
            if (ThisData.Stiffeners.AddClmnWeb.Plate.bilateral)
            {
              pictureGraphics.DrawImage(Resources.BMP_Stiff_Double_Plate_web_view_up_low, 0, 0);
            }
            else
            {
              pictureGraphics.DrawImage(Resources.BMP_Stiff_One_Plate_web_view_up_low, 0, 0);
            }
          }
        }
        else
        {
          // Example: a bilateral plate without horizontal stiffeners draws
          // BMP_Stiff_Double_Plate_web_view_up_low_no_stiff.
          if (ThisData.Stiffeners.AddClmnWeb.type == StiffenersParams.AdditionalOnColumn.Type.plate)
          {
            if (ThisData.Stiffeners.AddClmnWeb.Plate.bilateral)
            {
              pictureGraphics.DrawImage(Resources.BMP_Stiff_Double_Plate_web_view_up_low_no_stiff, 0, 0);
            }
            else
            {
              pictureGraphics.DrawImage(Resources.BMP_Stiff_One_Plate_web_view_up_low_no_stiff, 0, 0);
            }
          }
        }
        // The finished bitmap is shown in a single assignment, so the box never displays a partly
        // layered picture.
        pictureBox.Image = pic;
      }
  #endregion Image
      // Runs even when ThisData is null, so the welds preview is refreshed on every call.
      ThisExtension.ControlWelds.SetProperPicture();
    }
	
	
    #region PUBLIC

    /// <summary>
    /// Applies the joint code to the panel: first the vertical group visibility, then the combo
    /// rebuild. The rebuild sets a selection, which raises SelectedIndexChanged and so writes the
    /// type back and redraws. ThisData must already be set.
    /// </summary>
    internal void ShowCodeDependentControls(JointCodeNumber code)
    {
      ShowVerStiffGroup(code);
      AddWebStiffTypeComboInitialize(code);
    }

    #endregion PUBLIC

    #region PRIVATE
	
	#region Code relevant

    /// <summary>
    /// Example: EURO2004_FRA shows the group, while CM66 hides it even though CM66 still gets the
    /// plate item in the type combo.
    /// </summary>
    private void ShowVerStiffGroup(JointCodeNumber code)
    {
      // The vertical beam stiffener group is shown only for these joint codes; any other code
      // hides it.
      bool visibility = code == JointCodeNumber.EURO2004 || code == JointCodeNumber.EURO2004_POL || code == JointCodeNumber.EURO2004_FRA
                     || code == JointCodeNumber.EURO2004_SWE || code == JointCodeNumber.keGenericCode;
      verStiffGroup.Visible = visibility;
    }

    private void FillWebStiffTypeCombo()
    {
    }

    /// <summary>
    /// Must run with ThisData set and after the knee type and bolted flag are final, because the
    /// images are picked from them. A knee type other than the two handled adds no images.
    /// </summary>
    private void AddWebStiffTypeComboInitialize(JointCodeNumber code)
    {
      #region Letters
      // The images are cleared and re-added in the fixed order none, left, right, double, plate.
      // ImageComboItem(n) refers to the image at position n.
      addWebStiffTypeImageList.Images.Clear();

      switch (ThisData.Global.kneeType)
      {
        case GlobalParams.Type.beam2column:
          if (ThisData.Global.isBolted)
          {
            addWebStiffTypeImageList.Images.Add(Resources.BMP_BC_web_no);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_BC_web_stiff_diag_left);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_BC_web_stiff_diag_right);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_BC_web_stiff_diag_double);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_BC_web_plate);
          }
          else
          {
            addWebStiffTypeImageList.Images.Add(Resources.BMP_BC_welded_web_no);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_BC_welded_web_stiff_diag_left);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_BC_welded_web_stiff_diag_right);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_BC_welded_web_stiff_diag_double);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_BC_welded_web_plate);
          }
          break;
        case GlobalParams.Type.beam2column_continue:
          if (ThisData.Global.isBolted)
          {
            addWebStiffTypeImageList.Images.Add(Resources.BMP_web_no);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_web_stiff_diag_left);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_web_stiff_diag_right);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_web_stiff_diag_double);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_web_plate);
          }
          else
          {
            addWebStiffTypeImageList.Images.Add(Resources.BMP_welded_web_no);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_welded_web_stiff_diag_left);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_welded_web_stiff_diag_right);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_welded_web_stiff_diag_double);
            addWebStiffTypeImageList.Images.Add(Resources.BMP_welded_web_plate);
          }
          break;
      }
      #endregion Letters
      // The combo takes the refilled list, and its items are rebuilt next so that their positions
      // match the new images.
      addWebStiffTypeCombo.ImageList = addWebStiffTypeImageList;
      addWebStiffTypeCombo.Items.Clear();
      // Items 0 to 3 are always present: none and the three diagonal variants.
      addWebStiffTypeCombo.Items.Add(new ImageComboItem(0));
      addWebStiffTypeCombo.Items.Add(new ImageComboItem(1));
      addWebStiffTypeCombo.Items.Add(new ImageComboItem(2));
      addWebStiffTypeCombo.Items.Add(new ImageComboItem(3));
      // The plate option is offered for code 515 and for the same codes that show the vertical
      // group.
      if (code == JointCodeNumber.CM66 || code == JointCodeNumber.EURO2004
        || code == JointCodeNumber.EURO2004_POL || code == JointCodeNumber.EURO2004_FRA || code == JointCodeNumber.EURO2004_SWE
        || code == JointCodeNumber.keGenericCode)
        addWebStiffTypeCombo.Items.Add(new ImageComboItem(4));

      // If the type is diagonal and Diagonal.type matches none of the three cases, SelectedIndex
      // stays at -1 after Items.Clear and no item is shown as selected.
      switch (ThisData.Stiffeners.AddClmnWeb.type)
      {
        case StiffenersParams.AdditionalOnColumn.Type.none:
          // Setting SelectedIndex raises SelectedIndexChanged when the index changes. That handler
          // writes the same type back into ThisData and redraws.
          addWebStiffTypeCombo.SelectedIndex = 0;
          break;
        case StiffenersParams.AdditionalOnColumn.Type.diagonal:
          // Example: a stored right diagonal selects item 2, and the handler then reloads the
          // thickness edit from Diagonal.thick.
          switch (ThisData.Stiffeners.AddClmnWeb.Diagonal.type)
          {
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.left:
              addWebStiffTypeCombo.SelectedIndex = 1;
              break;
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.right:
              addWebStiffTypeCombo.SelectedIndex = 2;
              break;
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.dbl:
              addWebStiffTypeCombo.SelectedIndex = 3;
              break;
          }
          break;
        case StiffenersParams.AdditionalOnColumn.Type.plate:
          // Item 4 is only added for the codes listed above. Without it no item is shown as
          // selected, as for an unmatched diagonal type.
          if (addWebStiffTypeCombo.Items.Count > 4)
            addWebStiffTypeCombo.SelectedIndex = 4;
          break;
      }
    }
	
    /// <summary>
    /// hideAll is true only for the plate type and enables the plate height, width and bilateral
    /// controls. showThick is false only when there is no reinforcement.
    /// </summary>
    private void ShowProperControls()
    {
      #region Variables
      // The defaults match the plate case, so a type outside the three below leaves every control
      // enabled.
      bool hideAll = true;
      EOnDisable onDisableAllOption = EOnDisable.OriginalText;

      bool showThick = true;
      EOnDisable onDisableThickOption = EOnDisable.OriginalText;
      #endregion

      switch (ThisData.Stiffeners.AddClmnWeb.type)
      {
        // None: every reinforcement edit is disabled and switched to EOnDisable.Disable.
        case StiffenersParams.AdditionalOnColumn.Type.none:
          hideAll = false;
          onDisableAllOption = EOnDisable.Disable;
          showThick = false;
          onDisableThickOption = EOnDisable.Disable;
          break;
        case StiffenersParams.AdditionalOnColumn.Type.plate:
          hideAll = true;
          onDisableAllOption = EOnDisable.OriginalText;
          showThick = true;
          onDisableThickOption = EOnDisable.OriginalText;
          break;
        // Diagonal: only the thickness stays editable, while the plate size edits and the
        // bilateral box are disabled.
        case StiffenersParams.AdditionalOnColumn.Type.diagonal:
          hideAll = false;
          onDisableAllOption = EOnDisable.Disable;
          showThick = true;
          onDisableThickOption = EOnDisable.OriginalText;
          break;
      }

      // Plate height and width, with their captions and index labels, follow hideAll.
      plateHeightLabel.Enabled = hideAll;
      haIndexLabel.Enabled = hideAll;
      plateHeightEdit.Enabled = hideAll;
      plateWidthLabel.Enabled = hideAll;
      waIndexLabel.Enabled = hideAll;
      plateWidthEdit.Enabled = hideAll;

      // The shared thickness edit, its caption and its index label follow showThick.
      webStiffThickLabel.Enabled = showThick;
      taIndexLabel.Enabled = showThick;
      webStiffThickEdit.Enabled = showThick;

      bilateralCheck.Enabled = hideAll;

      // Only the caption follows here; the web material combo itself is handled by
      // EnableMaterialCombos.
      webStiffMaterialLabel.Enabled = showThick;

      // OnDisableAction is set per type, so edits disabled under none behave differently from the
      // plate edits kept under a diagonal selection.
      plateHeightEdit.OnDisableAction = onDisableAllOption;
      plateWidthEdit.OnDisableAction = onDisableAllOption;
      webStiffThickEdit.OnDisableAction = onDisableThickOption;

      // Refreshes the stiffener details panel after these enabled states change.
      ThisExtension.ControlStiffenerDetails.SetStiffDetControls();
    }

    private void EnableMaterialCombos()
    {
      // Each material combo follows its component's presence: horizontal stiffeners exist,
      // vertical beam stiffeners exist, or any web reinforcement other than none.
      ControlEnable.Enable(horColStiffMaterial, ThisData.Stiffeners.HorClmn.exist, ThisData.Global.isDefComponentMaterialSet);
      ControlEnable.Enable(verBeamStiffMaterial, ThisData.Stiffeners.VerBeam.exist, ThisData.Global.isDefComponentMaterialSet);
      ControlEnable.Enable(webStiffMaterial, (ThisData.Stiffeners.AddClmnWeb.type != StiffenersParams.AdditionalOnColumn.Type.none), ThisData.Global.isDefComponentMaterialSet);
    }


    #endregion

    #region Plate 

    /// <summary>
    /// Fills unset plate dimensions from the beam, bracket and column sizes. It writes both
    /// ThisData and the matching edit, and returns at once for a non-plate type.
    /// </summary>
    private void SetPlateDefaults()
    {
      if (ThisData.Stiffeners.AddClmnWeb.type != StiffenersParams.AdditionalOnColumn.Type.plate)
      {
        return;
      }

      // Values below 1e-12 count as unset, so stored dimensions are kept and only zero ones get a
      // default. Example: beam h 0.4, upper bracket height 0.2, no lower bracket, horizontal
      // stiffeners with downThick 0.012 and upThick 0.010 give dimY = 0.32 + 0.16 + 0.8 * 0.002 =
      // 0.4816.
      if (ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimY < 1e-12)
      {
        ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimY = 0.8 * ThisData.Beam.Section.Dimens.h;

        // Any bracket type other than none counts here, so a vstiff side adds its height just as a
        // bracket does.
        if (ThisData.BracketUpper.type != BracketParams.Type.none)
          ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimY += 0.8 * ThisData.BracketUpper.height;
        if (ThisData.BracketLower.type != BracketParams.Type.none)
          ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimY += 0.8 * ThisData.BracketLower.height;
        // This term is negative when upThick exceeds downThick. Example: downThick 0.010 and
        // upThick 0.012 subtract 0.0016.
        if (ThisData.Stiffeners.HorClmn.exist)
          ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimY += 0.8 * (ThisData.Stiffeners.HorClmn.downThick - ThisData.Stiffeners.HorClmn.upThick);

        // The edit is refreshed only when a default was computed, so a user-entered height is not
        // overwritten.
        ThisExtension.DFM.SetDataBase(plateHeightEdit, ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimY);
      }

      if (ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimX < 1e-12)
      {
        // Uses 0.8 of the clear web depth between flanges. Example: column h 0.3 and tf 0.02 give
        // 0.8 * (0.3 - 0.04) = 0.208.
        ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimX = 0.8 * (ThisData.Column.Dimens.h - 2.0 * ThisData.Column.Dimens.tf);
        // As with the height, only a computed width is pushed to the edit.
        ThisExtension.DFM.SetDataBase(plateWidthEdit, ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimX);
      }

      if (ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.thick < 1e-12)
      {
        // This fixed thickness is in the same base units the edits are fed through
        // DFM.SetDataBase.
        ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.thick = 1e-2;
        ThisExtension.DFM.SetDataBase(webStiffThickEdit, ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.thick);
      }
    }
    #endregion
	
	#region Images

    /// <summary>
    /// Picks one background for each pair of upper and lower bracket types, with separate bolted
    /// and welded drawings. A type outside the three handled cases leaves the result null.
    /// </summary>
    private Image GetBackgroundBeamColumn()
    {
      // Example: an upper bracket with a lower vstiff, welded, gives
      // BMP_BC_welded_up_bracket_low_stiff.
      Image picture = null;
      switch (ThisData.BracketUpper.type)
      {
        case BracketParams.Type.none:
          switch (ThisData.BracketLower.type)
          {
            case BracketParams.Type.none:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_BC_up_none_low_none;
              }
              else
              {
                picture = Resources.BMP_BC_welded_up_none_low_none;
              }
              break;
            case BracketParams.Type.bracket:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_BC_up_none_low_bracket;
              }
              else
              {
                picture = Resources.BMP_BC_welded_up_none_low_bracket;
              }
              break;
            case BracketParams.Type.vstiff:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_BC_up_none_low_stiff;
              }
              else
              {
                picture = Resources.BMP_BC_welded_up_none_low_stiff;
              }
              break;
          }
          break;
        case BracketParams.Type.bracket:
          switch (ThisData.BracketLower.type)
          {
            case BracketParams.Type.none:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_BC_up_bracket_low_none;
              }
              else
              {
                picture = Resources.BMP_BC_welded_up_bracket_low_none;
              }
              break;
            case BracketParams.Type.bracket:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_BC_up_bracket_low_bracket;
              }
              else
              {
                picture = Resources.BMP_BC_welded_up_bracket_low_bracket;
              }
              break;
            case BracketParams.Type.vstiff:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_BC_up_bracket_low_stiff;
              }
              else
              {
                picture = Resources.BMP_BC_welded_up_bracket_low_stiff;
              }
              break;
          }
          break;
        case BracketParams.Type.vstiff:
          switch (ThisData.BracketLower.type)
          {
            case BracketParams.Type.none:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_BC_up_stiff_low_none;
              }
              else
              {
                picture = Resources.BMP_BC_welded_up_stiff_low_none;
              }
              break;
            case BracketParams.Type.bracket:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_BC_up_stiff_low_bracket;
              }
              else
              {
                picture = Resources.BMP_BC_welded_up_stiff_low_bracket;
              }
              break;
            case BracketParams.Type.vstiff:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_BC_up_stiff_low_stiff;
              }
              else
              {
                picture = Resources.BMP_BC_welded_up_stiff_low_stiff;
              }
              break;
          }
          break;
      }
      return picture;
    }

    /// <summary>
    /// Same three-by-three choice as GetBackgroundBeamColumn, drawn from the resource set for
    /// beam2column_continue. A type outside the three handled cases leaves the result null.
    /// </summary>
    private Image GetBackgroundBeamColumnContinue()
    {
      Image picture = null;
      switch (ThisData.BracketUpper.type)
      {
        case BracketParams.Type.none:
          switch (ThisData.BracketLower.type)
          {
            case BracketParams.Type.none:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_Stiff_up_none_low_none;
              }
              else
              {
                picture = Resources.BMP_welded_Stiff_up_none_low_none;
              }
              break;
            case BracketParams.Type.bracket:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_Stiff_up_none_low_bracket;
              }
              else
              {
                picture = Resources.BMP_welded_Stiff_up_none_low_bracket;
              }
              break;
            case BracketParams.Type.vstiff:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_Stiff_up_none_low_stiff;
              }
              else
              {
                picture = Resources.BMP_welded_Stiff_up_none_low_stiff;
              }
              break;
          }
          break;
        case BracketParams.Type.bracket:
          switch (ThisData.BracketLower.type)
          {
            case BracketParams.Type.none:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_Stiff_up_bracket_low_none;
              }
              else
              {
                picture = Resources.BMP_welded_Stiff_up_bracket_low_none;
              }
              break;
            case BracketParams.Type.bracket:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_Stiff_up_bracket_low_bracket;
              }
              else
              {
                picture = Resources.BMP_welded_Stiff_up_bracket_low_bracket;
              }
              break;
            case BracketParams.Type.vstiff:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_Stiff_up_bracket_low_stiff;
              }
              else
              {
                picture = Resources.BMP_welded_Stiff_up_bracket_low_stiff;
              }
              break;
          }
          break;
        case BracketParams.Type.vstiff:
          switch (ThisData.BracketLower.type)
          {
            case BracketParams.Type.none:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_Stiff_up_stiff_low_none;
              }
              else
              {
                picture = Resources.BMP_welded_Stiff_up_stiff_low_none;
              }
              break;
            case BracketParams.Type.bracket:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_Stiff_up_stiff_low_bracket;
              }
              else
              {
                picture = Resources.BMP_welded_Stiff_up_stiff_low_bracket;
              }
              break;
            case BracketParams.Type.vstiff:
              if (ThisData.Global.isBolted)
              {
                picture = Resources.BMP_Stiff_up_stiff_low_stiff;
              }
              else
              {
                picture = Resources.BMP_welded_Stiff_up_stiff_low_stiff;
              }
              break;
          }
          break;
      }
      return picture;
    }

    /// <summary>
    /// Web drawing for no bracket on either side. It returns null for no reinforcement without
    /// horizontal stiffeners, and for a diagonal whose Diagonal.type is not left, right or dbl.
    /// Example: a right diagonal with horizontal stiffeners gives
    /// BMP_Stiff_up_none_low_none_web_hor_right.
    /// </summary>
    private Image GetImgUpNoneDownNone()
    {
      Image img = null;
      switch (ThisData.Stiffeners.AddClmnWeb.type)
      {
        case StiffenersParams.AdditionalOnColumn.Type.none:
          if (ThisData.Stiffeners.HorClmn.exist)
            img = Resources.BMP_Stiff_up_none_low_none_web_hor;
          break;
        case StiffenersParams.AdditionalOnColumn.Type.plate:
          if (ThisData.Stiffeners.HorClmn.exist)
          {
            img = Resources.BMP_Stiff_up_none_low_none_web_hor_plate;
          }
          else
          {
            img = Resources.BMP_Stiff_up_none_low_none_web_plate;
          }
          break;
        case StiffenersParams.AdditionalOnColumn.Type.diagonal:
          switch (ThisData.Stiffeners.AddClmnWeb.Diagonal.type)
          {
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.left:
              if (ThisData.Stiffeners.HorClmn.exist)
              {
                img = Resources.BMP_Stiff_up_none_low_none_web_hor_left;
              }
              else
              {
                img = Resources.BMP_Stiff_up_none_low_none_web_left;
              }
              break;
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.right:
              if (ThisData.Stiffeners.HorClmn.exist)
              {
                img = Resources.BMP_Stiff_up_none_low_none_web_hor_right;
              }
              else
              {
                img = Resources.BMP_Stiff_up_none_low_none_web_right;
              }
              break;
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.dbl:
              if (ThisData.Stiffeners.HorClmn.exist)
              {
                img = Resources.BMP_Stiff_up_none_low_none_web_hor_double;
              }
              else
              {
                img = Resources.BMP_Stiff_up_none_low_none_web_double;
              }
              break;
          }
          break;
      }
      return img;
    }

    private Image GetImgUpNoneDownStiff()
    {
      // A lower vertical stiffener uses the same web drawing as no lower bracket.
      return GetImgUpNoneDownNone();
    }

    /// <summary>
    /// Same decision table as GetImgUpNoneDownNone but with the drawings for a lower bracket. None
    /// without horizontal stiffeners also returns null here.
    /// </summary>
    private Image GetImgUpNoneDownBracket()
    {
      Image img = null;
      switch (ThisData.Stiffeners.AddClmnWeb.type)
      {
        case StiffenersParams.AdditionalOnColumn.Type.none:
          if (ThisData.Stiffeners.HorClmn.exist)
          {
            img = Resources.BMP_Stiff_up_none_low_bracket_web_hor;
          }
          break;
        case StiffenersParams.AdditionalOnColumn.Type.plate:
          if (ThisData.Stiffeners.HorClmn.exist)
          {
            img = Resources.BMP_Stiff_up_none_low_bracket_web_hor_plate;
          }
          else
          {
            img = Resources.BMP_Stiff_up_none_low_bracket_web_plate;
          }
          break;
        case StiffenersParams.AdditionalOnColumn.Type.diagonal:
          switch (ThisData.Stiffeners.AddClmnWeb.Diagonal.type)
          {
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.left:
              if (ThisData.Stiffeners.HorClmn.exist)
              {
                img = Resources.BMP_Stiff_up_none_low_bracket_web_hor_left;
              }
              else
              {
                img = Resources.BMP_Stiff_up_none_low_bracket_web_left;
              }
              break;
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.right:
              if (ThisData.Stiffeners.HorClmn.exist)
              {
                img = Resources.BMP_Stiff_up_none_low_bracket_web_hor_right;
              }
              else
              {
                img = Resources.BMP_Stiff_up_none_low_bracket_web_right;
              }
              break;
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.dbl:
              if (ThisData.Stiffeners.HorClmn.exist)
              {
                img = Resources.BMP_Stiff_up_none_low_bracket_web_hor_double;
              }
              else
              {
                img = Resources.BMP_Stiff_up_none_low_bracket_web_double;
              }
              break;
          }
          break;
      }
      return img;
    }

    private Image GetImgUpStiffDownNone()
    {
      // An upper vertical stiffener uses the web drawings of the no-upper-bracket case.
      return GetImgUpNoneDownNone();
    }

    /// <summary>
    /// With vstiff on both sides, the lookup falls back to the no-bracket drawings, like the single
    /// vstiff cases.
    /// </summary>
    private Image GetImgUpStiffDownStiff()
    {
      return GetImgUpNoneDownNone();
    }

    /// <summary>
    /// An upper vstiff with a lower bracket shows the lower-bracket drawings, as if the upper side
    /// had nothing.
    /// </summary>
    private Image GetImgUpStiffDownBracket()
    {
      return GetImgUpNoneDownBracket();
    }

    /// <summary>
    /// Mirror of GetImgUpNoneDownBracket for a bracket on the upper side only, returning null in
    /// the same cases.
    /// </summary>
    private Image GetImgUpBracketDownNone()
    {
      Image img = null;
      switch (ThisData.Stiffeners.AddClmnWeb.type)
      {
        case StiffenersParams.AdditionalOnColumn.Type.none:
          if (ThisData.Stiffeners.HorClmn.exist)
          {
            img = Resources.BMP_Stiff_up_bracket_low_none_web_hor;
          }
          break;
        case StiffenersParams.AdditionalOnColumn.Type.plate:
          if (ThisData.Stiffeners.HorClmn.exist)
          {
            img = Resources.BMP_Stiff_up_bracket_low_none_web_hor_plate;
          }
          else
          {
            img = Resources.BMP_Stiff_up_bracket_low_none_web_plate;
          }
          break;
        case StiffenersParams.AdditionalOnColumn.Type.diagonal:
          switch (ThisData.Stiffeners.AddClmnWeb.Diagonal.type)
          {
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.left:
              if (ThisData.Stiffeners.HorClmn.exist)
              {
                img = Resources.BMP_Stiff_up_bracket_low_none_web_hor_left;
              }
              else
              {
                img = Resources.BMP_Stiff_up_bracket_low_none_web_left;
              }
              break;
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.right:
              if (ThisData.Stiffeners.HorClmn.exist)
              {
                img = Resources.BMP_Stiff_up_bracket_low_none_web_hor_right;
              }
              else
              {
                img = Resources.BMP_Stiff_up_bracket_low_none_web_right;
              }
              break;
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.dbl:
              if (ThisData.Stiffeners.HorClmn.exist)
              {
                img = Resources.BMP_Stiff_up_bracket_low_none_web_hor_double;
              }
              else
              {
                img = Resources.BMP_Stiff_up_bracket_low_none_web_double;
              }
              break;
          }
          break;
      }
      return img;
    }

    /// <summary>
    /// A lower vstiff uses the drawings for an upper bracket alone.
    /// </summary>
    private Image GetImgUpBracketDownStiff()
    {
      return GetImgUpBracketDownNone();
    }

    /// <summary>
    /// Brackets on both sides: the same decision table as the other lookups, using its own resource
    /// set.
    /// </summary>
    private Image GetImgUpBracketDownBracket()
    {
      Image img = null;
      switch (ThisData.Stiffeners.AddClmnWeb.type)
      {
        case StiffenersParams.AdditionalOnColumn.Type.none:
          if (ThisData.Stiffeners.HorClmn.exist)
          {
            img = Resources.BMP_Stiff_up_bracket_low_bracket_web_hor;
          }
          else
          {
            // This is the only lookup that returns a drawing for no reinforcement without
            // horizontal stiffeners; the other lookups return null there.
            img = Resources.BMP_Stiff_up_bracket_low_bracket;
          }
          break;
        case StiffenersParams.AdditionalOnColumn.Type.plate:
          if (ThisData.Stiffeners.HorClmn.exist)
          {
            img = Resources.BMP_Stiff_up_bracket_low_bracket_web_hor_plate;
          }
          else
          {
            img = Resources.BMP_Stiff_up_bracket_low_bracket_web_plate;
          }
          break;
        case StiffenersParams.AdditionalOnColumn.Type.diagonal:
          switch (ThisData.Stiffeners.AddClmnWeb.Diagonal.type)
          {
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.left:
              if (ThisData.Stiffeners.HorClmn.exist)
              {
                img = Resources.BMP_Stiff_up_bracket_low_bracket_web_hor_left;
              }
              else
              {
                img = Resources.BMP_Stiff_up_bracket_low_bracket_web_left;
              }
              break;
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.right:
              if (ThisData.Stiffeners.HorClmn.exist)
              {
                img = Resources.BMP_Stiff_up_bracket_low_bracket_web_hor_right;
              }
              else
              {
                img = Resources.BMP_Stiff_up_bracket_low_bracket_web_right;
              }
              break;
            case StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.dbl:
              if (ThisData.Stiffeners.HorClmn.exist)
              {
                img = Resources.BMP_Stiff_up_bracket_low_bracket_web_hor_double;
              }
              else
              {
                img = Resources.BMP_Stiff_up_bracket_low_bracket_web_double;
              }
              break;
          }
          break;
      }
      return img;
    }

    /// <summary>
    /// Dispatches on the upper and then the lower bracket type. A vstiff on either side reuses the
    /// lookup of the matching none case.
    /// </summary>
    private Image GetImageColumnWeb()
    {
      Image realImage = null;
      // Example: an upper vstiff with a lower bracket goes through GetImgUpStiffDownBracket and
      // ends in GetImgUpNoneDownBracket. A bracket type outside the three cases leaves null, which
      // SetProperPicture skips.
      switch (ThisData.BracketUpper.type)
      {
        case BracketParams.Type.none:
          switch (ThisData.BracketLower.type)
          {
            case BracketParams.Type.none:
              realImage = GetImgUpNoneDownNone();
              break;
            case BracketParams.Type.vstiff:
              realImage = GetImgUpNoneDownStiff();
              break;
            case BracketParams.Type.bracket:
              realImage = GetImgUpNoneDownBracket();
              break;
          }
          break;
        case BracketParams.Type.bracket:
          switch (ThisData.BracketLower.type)
          {
            case BracketParams.Type.none:
              realImage = GetImgUpBracketDownNone();
              break;
            case BracketParams.Type.bracket:
              realImage = GetImgUpBracketDownBracket();
              break;
            case BracketParams.Type.vstiff:
              realImage = GetImgUpBracketDownStiff();
              break;
          }
          break;
        case BracketParams.Type.vstiff:
          switch (ThisData.BracketLower.type)
          {
            case BracketParams.Type.none:
              realImage = GetImgUpStiffDownNone();
              break;
            case BracketParams.Type.bracket:
              realImage = GetImgUpStiffDownBracket();
              break;
            case BracketParams.Type.vstiff:
              realImage = GetImgUpStiffDownStiff();
              break;
          }
          break;
      }
      return realImage;
    }
	
	#endregion

    #endregion PRIVATE

    #region EVENTS

    /// <summary>
    /// Fires when the user picks an item and also when AddWebStiffTypeComboInitialize sets
    /// SelectedIndex. Code-driven rebuilds therefore write ThisData and redraw through the same
    /// path.
    /// </summary>
    private void addWebStiffTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Only addWebStiffTypeCombo is attached to this handler, so sender is that combo.
      ComboBoxImage comboBox = sender as ComboBoxImage;

      // The index order 0 none, 1 left, 2 right, 3 double, 4 plate must match the image order in
      // AddWebStiffTypeComboInitialize and the index switch at the end of SetData_Common;
      // reordering one without the others maps the pictures to the wrong type.
      switch (comboBox.SelectedIndex)
      {
        case 0:
          // Diagonal.type, Diagonal.thick and the plate values stay stored, so choosing a diagonal
          // again later reloads its earlier thickness. The thickness edit keeps its text, and
          // ShowProperControls then disables it.
          ThisData.Stiffeners.AddClmnWeb.type = StiffenersParams.AdditionalOnColumn.Type.none;
          break;

        case 1:
          // Example: choosing item 1 after plate stores diagonal and left, and the edit changes
          // from the plate thickness to Diagonal.thick.
          ThisData.Stiffeners.AddClmnWeb.type = StiffenersParams.AdditionalOnColumn.Type.diagonal;
          ThisData.Stiffeners.AddClmnWeb.Diagonal.type = StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.left;
          // The shared thickness edit is reloaded from the diagonal value so the edit shows the
          // thickness of the newly selected type.
          ThisExtension.DFM.SetDataBase(webStiffThickEdit, ThisData.Stiffeners.AddClmnWeb.Diagonal.thick);
          break;

        case 2:
          // Right and double follow the same steps as left, each with its own Diagonal.type.
          ThisData.Stiffeners.AddClmnWeb.type = StiffenersParams.AdditionalOnColumn.Type.diagonal;
          ThisData.Stiffeners.AddClmnWeb.Diagonal.type = StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.right;
          ThisExtension.DFM.SetDataBase(webStiffThickEdit, ThisData.Stiffeners.AddClmnWeb.Diagonal.thick);
          break;

        case 3:
          ThisData.Stiffeners.AddClmnWeb.type = StiffenersParams.AdditionalOnColumn.Type.diagonal;
          ThisData.Stiffeners.AddClmnWeb.Diagonal.type = StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.dbl;
          ThisExtension.DFM.SetDataBase(webStiffThickEdit, ThisData.Stiffeners.AddClmnWeb.Diagonal.thick);
          break;

        case 4:
          ThisData.Stiffeners.AddClmnWeb.type = StiffenersParams.AdditionalOnColumn.Type.plate;
          // The plate thickness is shown before the defaults run. If it was unset,
          // SetPlateDefaults then replaces it with its own default.
          ThisExtension.DFM.SetDataBase(webStiffThickEdit, ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.thick);
          // This runs after the type is set to plate because SetPlateDefaults returns at once for
          // any other type.
          SetPlateDefaults();
          break;
      }
      // The picture is drawn from the type just written, then the controls and material combos are
      // enabled to match it.
      SetProperPicture();
      ShowProperControls();
      EnableMaterialCombos();
    }

    private void horColStiffCheck_CheckedChanged(object sender, EventArgs e)
    {
      // Direct cast: the sender must be a CheckBox. That holds for the designer wiring and for the
      // direct call from SetDialog_Common.
      CheckBox checkBox = (CheckBox)sender;
      // The flag is written first so that EnableMaterialCombos, the picture and the details panel
      // below read the new state.
      ThisData.Stiffeners.HorClmn.exist = checkBox.Checked;

      // The check box state drives both thickness edits and the material label together; the
      // material combo itself is handled by EnableMaterialCombos.
      bool enable = checkBox.Checked;

      // Edits that are enabled keep OriginalText as their disable action, while a cleared box
      // switches both edits to Disable.
      EOnDisable disableOption = enable ? EOnDisable.OriginalText : EOnDisable.Disable;


      horColStiffUpThickLabel.Enabled = enable;
      thuIndexLabel.Enabled = enable;
      horColStiffUpThickEdit.Enabled = enable;

      horColStiffDownThickLabel.Enabled = enable;
      thdIndexLabel.Enabled = enable;
      horColStiffDownThickEdit.Enabled = enable;

      horColStiffMaterialLabel.Enabled = enable;

      horColStiffDownThickEdit.OnDisableAction = disableOption;
      horColStiffUpThickEdit.OnDisableAction = disableOption;

      // e is null only for the direct call from SetDialog_Common. That call redraws afterwards, so
      // drawing here would be repeated work.
      if (e != null)
      {
        SetProperPicture();
      }

      // Runs with or without e, so the material combo follows the flag even in the direct call.
      EnableMaterialCombos();
      // The details panel is refreshed last, after ThisData holds the new flag.
      ThisExtension.ControlStiffenerDetails.SetStiffDetControls();
    }

    /// <summary>
    /// This handler is attached to verBeamStiffCheck as well as verColStiffCheck. Either way it
    /// writes VerBeam.exist from whichever check box sent the event.
    /// </summary>
    private void verColStiffCheck_CheckedChanged(object sender, EventArgs e)
    {
      CheckBox checkBox = (CheckBox)sender;
      // As in the horizontal handler, the flag is stored before the per-side rules below read it.
      ThisData.Stiffeners.VerBeam.exist = checkBox.Checked;

      if (checkBox.Checked)
      {
        // Example: checked, with an upper bracket and a lower vstiff, enables the upper thickness
        // and disables the lower one.
        ShowVerticalUpBeamStiff();
        ShowVerticalDownBeamStiff();
        // The material caption is enabled even when both thickness edits stay disabled because
        // neither side has a bracket.
        verBeamStiffMaterialLabel.Enabled = true;
      }
      else
      {
        // Unchecking disables both thickness edits regardless of brackets; checking defers to the
        // per-side bracket rules.
        verBeamStiffUpThickEdit.OnDisableAction = EOnDisable.Disable;
        verBeamStiffDownThickEdit.OnDisableAction = EOnDisable.Disable;
        verBeamStiffUpThickLabel.Enabled = false;
        tvuIndexLabel.Enabled = false;
        verBeamStiffUpThickEdit.Enabled = false;
        verBeamStiffDownThickLabel.Enabled = false;
        tvdIndexLabel.Enabled = false;
        verBeamStiffDownThickEdit.Enabled = false;
        verBeamStiffMaterialLabel.Enabled = false;

      }

      // Same rule as the horizontal handler: a null e means the caller redraws later.
      if (e != null)
      {
        SetProperPicture();
      }

      // The material combos and the details panel are updated on every call, with or without e.
      EnableMaterialCombos();
      ThisExtension.ControlStiffenerDetails.SetStiffDetControls();
    }

    private void ShowVerticalDownBeamStiff()
    {
      // The lower thickness is editable only when vertical beam stiffeners exist and the lower
      // side actually has a bracket.
      bool enable = ThisData.Stiffeners.VerBeam.exist && ThisData.BracketLower.type == BracketParams.Type.bracket;
      // OriginalText when the edit is editable and Disable otherwise, the same pairing used for
      // the other edits in this panel.
      EOnDisable disableOption = enable ? EOnDisable.OriginalText : EOnDisable.Disable;
      verBeamStiffDownThickLabel.Enabled = enable;
      tvdIndexLabel.Enabled = enable;
      verBeamStiffDownThickEdit.Enabled = enable;
      verBeamStiffDownThickEdit.OnDisableAction = disableOption;
    }

    private void ShowVerticalUpBeamStiff()
    {
      // The upper thickness is editable only when vertical beam stiffeners exist and the upper
      // side actually has a bracket.
      bool enable = ThisData.Stiffeners.VerBeam.exist && ThisData.BracketUpper.type == BracketParams.Type.bracket;
      EOnDisable disableOption = enable ? EOnDisable.OriginalText : EOnDisable.Disable;
      verBeamStiffUpThickLabel.Enabled = enable;
      tvuIndexLabel.Enabled = enable;
      verBeamStiffUpThickEdit.Enabled = enable;
      verBeamStiffUpThickEdit.OnDisableAction = disableOption;
    }

    private void UserControlStiffeners_VisibleChanged(object sender, EventArgs e)
    {
      // The vertical beam stiffener check box is enabled only while the panel is visible and at
      // least one side has a bracket; it is disabled whenever the panel is hidden.
      if (Visible)
      {
        // Example: upper none with a lower bracket enables the box, while none on both sides
        // disables it.
        if (ThisData.BracketLower.type == BracketParams.Type.bracket ||
            ThisData.BracketUpper.type == BracketParams.Type.bracket)
        {
          verBeamStiffCheck.Enabled = true;
        }
        else
          verBeamStiffCheck.Enabled = false;
      }
      else
        verBeamStiffCheck.Enabled = false;

      // Runs on both show and hide so the thickness edits follow the current bracket data even if
      // the brackets changed while the panel was hidden.
      ShowVerticalUpBeamStiff();
      ShowVerticalDownBeamStiff();

      // The material combos are re-enabled from the current flags on each visibility change.
      EnableMaterialCombos();
    }

    private void bilateralCheck_CheckedChanged(object sender, EventArgs e)
    {
      // Only the flag is stored here; the enabled state of this box depends on the plate type set
      // in ShowProperControls.
      ThisData.Stiffeners.AddClmnWeb.Plate.bilateral = (sender as CheckBox).Checked;
      // Only the picture changes here; no enabled state in this panel depends on this flag.
      SetProperPicture();
    }

    #endregion EVENTS

    #region Initialization

    protected override void InitializeControl_Common()
    {
      // All seven edits share this unit type and a factor of 1, so values move through DFM in one
      // base unit.
      var unitType = Autodesk.REX.Framework.EUnitType.Dimensions_ConnectionDim;

      ThisExtension.DFM.AddUnitObject(horColStiffUpThickEdit, unitType, 1);
      ThisExtension.DFM.AddUnitObject(horColStiffDownThickEdit, unitType, 1);
      ThisExtension.DFM.AddUnitObject(verBeamStiffUpThickEdit, unitType, 1);
      ThisExtension.DFM.AddUnitObject(verBeamStiffDownThickEdit, unitType, 1);
      ThisExtension.DFM.AddUnitObject(plateHeightEdit, unitType, 1);
      ThisExtension.DFM.AddUnitObject(plateWidthEdit, unitType, 1);
      ThisExtension.DFM.AddUnitObject(webStiffThickEdit, unitType, 1);

      // The two horizontal column thicknesses get a lower bound just below zero, so 0 is accepted.
      // Every other edit here gets a bound just above zero and must hold a positive value.
      ThisExtension.DFM.SetBaseMinValue(horColStiffUpThickEdit, true, -1e-12);
      ThisExtension.DFM.SetBaseMinValue(horColStiffDownThickEdit, true, -1e-12);
      ThisExtension.DFM.SetBaseMinValue(verBeamStiffUpThickEdit, true, 1e-12);
      ThisExtension.DFM.SetBaseMinValue(verBeamStiffDownThickEdit, true, 1e-12);
      ThisExtension.DFM.SetBaseMinValue(plateHeightEdit, true, 1e-12);
      ThisExtension.DFM.SetBaseMinValue(plateWidthEdit, true, 1e-12);
      ThisExtension.DFM.SetBaseMinValue(webStiffThickEdit, true, 1e-12);
    }

    /// <summary>
    /// Copies the panel into ThisData. Edit values are taken with DFM.GetDataBase, the counterpart
    /// of the SetDataBase calls used when loading.
    /// </summary>
    protected override void SetData_Common()
    {
      ThisData.Stiffeners.HorClmn.upThick = ThisExtension.DFM.GetDataBase(horColStiffUpThickEdit);
      ThisData.Stiffeners.HorClmn.downThick = ThisExtension.DFM.GetDataBase(horColStiffDownThickEdit);

      ThisData.Stiffeners.VerBeam.upThick = ThisExtension.DFM.GetDataBase(verBeamStiffUpThickEdit);
      ThisData.Stiffeners.VerBeam.downThick = ThisExtension.DFM.GetDataBase(verBeamStiffDownThickEdit);

      // Material names come from the combo text whether or not the combos are enabled.
      ThisData.Stiffeners.HorClmn.materialName = horColStiffMaterial.Text;
      ThisData.Stiffeners.VerBeam.materialName = verBeamStiffMaterial.Text;
      // Plate size and the web material name are read back only for the plate type. The diagonal
      // branch below stores its own material, and none stores no web material.
      if (ThisData.Stiffeners.AddClmnWeb.type == StiffenersParams.AdditionalOnColumn.Type.plate)
      {
        ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimY = ThisExtension.DFM.GetDataBase(plateHeightEdit);
        ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimX = ThisExtension.DFM.GetDataBase(plateWidthEdit);
        ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.materialName = webStiffMaterial.Text;
      }

      // The bilateral flag is stored for every type, even though the box is enabled only for a
      // plate.
      ThisData.Stiffeners.AddClmnWeb.Plate.bilateral = bilateralCheck.Checked;
      // These reads repeat what the handlers already stored, so a panel that never raised an event
      // still saves its state.
      ThisData.Stiffeners.HorClmn.exist = horColStiffCheck.Checked;
      // VerBeam.exist is read from verBeamStiffCheck, the box that SetDialog_Common fills.
      ThisData.Stiffeners.VerBeam.exist = verBeamStiffCheck.Checked;

      // The single thickness edit serves both web types. For diagonal it is read into
      // Diagonal.thick; otherwise, including none, it goes to the plate thickness.
      if (ThisData.Stiffeners.AddClmnWeb.type == StiffenersParams.AdditionalOnColumn.Type.diagonal)
      {
        ThisData.Stiffeners.AddClmnWeb.Diagonal.thick = ThisExtension.DFM.GetDataBase(webStiffThickEdit);
        ThisData.Stiffeners.AddClmnWeb.Diagonal.materialName = webStiffMaterial.Text;
      }
      else
      {
        // Example: with type none, the edit's value goes into Plate.Dimens.thick, so a later
        // switch to plate shows it.
        ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.thick = ThisExtension.DFM.GetDataBase(webStiffThickEdit);
      }

      // Re-derives the type from the combo after the thickness branch above has used the stored
      // type. The two agree because SelectedIndexChanged keeps the stored type in step with the
      // combo.
      switch (addWebStiffTypeCombo.SelectedIndex)
      {
        // A SelectedIndex of -1 matches no case and leaves the stored type unchanged.
        case 0:
          ThisData.Stiffeners.AddClmnWeb.type = StiffenersParams.AdditionalOnColumn.Type.none;
          break;
        case 1:
          ThisData.Stiffeners.AddClmnWeb.type = StiffenersParams.AdditionalOnColumn.Type.diagonal;
          ThisData.Stiffeners.AddClmnWeb.Diagonal.type = StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.left;
          break;
        case 2:
          ThisData.Stiffeners.AddClmnWeb.type = StiffenersParams.AdditionalOnColumn.Type.diagonal;
          ThisData.Stiffeners.AddClmnWeb.Diagonal.type = StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.right;
          break;
        case 3:
          ThisData.Stiffeners.AddClmnWeb.type = StiffenersParams.AdditionalOnColumn.Type.diagonal;
          ThisData.Stiffeners.AddClmnWeb.Diagonal.type = StiffenersParams.AdditionalOnColumn.DiagonalOnWeb.Type.dbl;
          break;
        case 4:
          ThisData.Stiffeners.AddClmnWeb.type = StiffenersParams.AdditionalOnColumn.Type.plate;
          break;
      }
    }

    /// <summary>
    /// Copies ThisData into the panel in a fixed order: edits first, then the check boxes and their
    /// handlers, then the type combo, the picture and the control states, and the material lists
    /// last.
    /// </summary>
    protected override void SetDialog_Common()
    {
      ThisExtension.DFM.SetDataBase(horColStiffUpThickEdit, ThisData.Stiffeners.HorClmn.upThick);
      ThisExtension.DFM.SetDataBase(horColStiffDownThickEdit, ThisData.Stiffeners.HorClmn.downThick);

      ThisExtension.DFM.SetDataBase(verBeamStiffUpThickEdit, ThisData.Stiffeners.VerBeam.upThick);
      ThisExtension.DFM.SetDataBase(verBeamStiffDownThickEdit, ThisData.Stiffeners.VerBeam.downThick);

      // Plate height and width are loaded for every type, so the disabled edits still show the
      // stored plate size.
      ThisExtension.DFM.SetDataBase(plateHeightEdit, ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimY);
      ThisExtension.DFM.SetDataBase(plateWidthEdit, ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.dimX);

      // The shared thickness edit gets Diagonal.thick for a diagonal and the plate thickness for
      // every other type, matching the read in SetData_Common.
      if (ThisData.Stiffeners.AddClmnWeb.type == StiffenersParams.AdditionalOnColumn.Type.diagonal)
      {
        ThisExtension.DFM.SetDataBase(webStiffThickEdit, ThisData.Stiffeners.AddClmnWeb.Diagonal.thick);
      }
      else
        ThisExtension.DFM.SetDataBase(webStiffThickEdit, ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.thick);
      // Assigning a new value raises bilateralCheck_CheckedChanged, which stores the same flag and
      // redraws.
      bilateralCheck.Checked = ThisData.Stiffeners.AddClmnWeb.Plate.bilateral;

      // These assignments raise the handlers with real EventArgs only when the value changes; the
      // direct calls below cover the unchanged case.
      horColStiffCheck.Checked = ThisData.Stiffeners.HorClmn.exist;
      verBeamStiffCheck.Checked = ThisData.Stiffeners.VerBeam.exist;

      // Assigning Checked raises CheckedChanged only when the value actually changes, so the
      // handlers are called directly to sync the dependent controls every time. The null EventArgs
      // makes them skip their own redraw, because SetProperPicture runs once further down.
      horColStiffCheck_CheckedChanged(horColStiffCheck, null);
      // verBeamStiffCheck is passed as the sender, so VerBeam.exist is taken from that box.
      verColStiffCheck_CheckedChanged(verBeamStiffCheck, null);


      // Rebuilding the combo sets SelectedIndex, which raises SelectedIndexChanged. That handler
      // writes the type back, redraws and updates the controls. It therefore runs after the
      // thickness edits and check boxes are loaded above.
      AddWebStiffTypeComboInitialize(ThisConnectionExtension.CodeNumber);

      // Drawn again after the combo rebuild so the picture matches even when no item was selected
      // and the selection handler did not run.
      SetProperPicture();
      ShowProperControls();

      // The material lists are rebuilt from availableMaterials each time the dialog is loaded, so
      // selections are restored only after this refill.
      horColStiffMaterial.Items.Clear();
      verBeamStiffMaterial.Items.Clear();
      webStiffMaterial.Items.Clear();

      // availableMaterials needs at least one entry, because index 0 is selected right after; on
      // an empty list that assignment would throw.
      horColStiffMaterial.Items.AddRange(ThisData.Global.availableMaterials);
      verBeamStiffMaterial.Items.AddRange(ThisData.Global.availableMaterials);
      webStiffMaterial.Items.AddRange(ThisData.Global.availableMaterials);

      // Index 0 is selected first so each combo holds a selection before the stored or default
      // name is looked up.
      horColStiffMaterial.SelectedIndex = 0;
      verBeamStiffMaterial.SelectedIndex = 0;
      webStiffMaterial.SelectedIndex = 0;

      // Stored per-component names are used only when no default component material is set.
      // Otherwise all three combos take the default name.
      if (ThisData.Global.isDefComponentMaterialSet == false)
      {
        // The Tag records the restored index only while a selection stands.
        horColStiffMaterial.SelectedItem = ThisData.Stiffeners.HorClmn.materialName;
        if (horColStiffMaterial.SelectedIndex != -1)
          horColStiffMaterial.Tag = horColStiffMaterial.SelectedIndex;
        verBeamStiffMaterial.SelectedItem = ThisData.Stiffeners.VerBeam.materialName;
        if (verBeamStiffMaterial.SelectedIndex != -1)
          verBeamStiffMaterial.Tag = verBeamStiffMaterial.SelectedIndex;
        // The web material name comes from the field of the current reinforcement type, the same
        // field that SetData_Common writes.
        switch (ThisData.Stiffeners.AddClmnWeb.type)
        {
          case StiffenersParams.AdditionalOnColumn.Type.diagonal:
            webStiffMaterial.SelectedItem = ThisData.Stiffeners.AddClmnWeb.Diagonal.materialName;
            break;
          case StiffenersParams.AdditionalOnColumn.Type.plate:
            webStiffMaterial.SelectedItem = ThisData.Stiffeners.AddClmnWeb.Plate.Dimens.materialName;
            break;
          case StiffenersParams.AdditionalOnColumn.Type.none:
            // With no web reinforcement the web material combo is left with no selection.
            webStiffMaterial.SelectedIndex = -1;
            break;
        }
      }
      else
      {
        // With a default material, all three combos show it, and their Tags are not updated in
        // this branch.
        horColStiffMaterial.SelectedItem = ThisData.Global.defComponentMaterialName;
        verBeamStiffMaterial.SelectedItem = ThisData.Global.defComponentMaterialName;
        webStiffMaterial.SelectedItem = ThisData.Global.defComponentMaterialName;
      }

      // Called after the selections so that the enabled state reflects the loaded flags.
      EnableMaterialCombos();

      // The vertical group visibility is reapplied last, after the check box handlers have run.
      ShowVerStiffGroup(ThisMainExtension.CodeNumber);
    }

    /// <summary>
    /// UpdateUnitName, from the statically imported REXTools, is given the extension and this whole
    /// panel.
    /// </summary>
    protected override void SetLayout_Common()
    {
      UpdateUnitName(ThisExtension, this);
    }

    #endregion Initialization
  }
}
