/*
 * Edits a spread footing's plan and height dimensions, column offsets, reinforcement cover and
 * concrete grade, moving them between twelve length boxes, two combos and the extension's Data
 * object. The constructor registers the boxes with the extension's DFM for unit conversion and
 * minimum checks. SetDialog then loads Data into the controls, and SetData writes the box values
 * and chosen grade back. Picking a footing type stores it in Data at once, swaps the sketch,
 * enables the step or slope boxes and has the plate and column panels redraw. SetDialog must run
 * before SetData, since only it assigns m_Data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DSteelConnColumnC.Properties;
namespace REX.DSteelConnColumnC.Resources.Dialogs
{
  /// <summary>
  /// Panel for the footing shape, its dimensions, offsets, cover and concrete grade. Values move
  /// between the boxes and the Data object through the extension's DFM.
  /// </summary>
  public class UsrCtrlFoot : REXExtensionControl
  {
    /// <summary>
    /// Set in SetDialog from the extension; SetData and the type combo handler write into the
    /// object it refers to, so it must be assigned before either runs. The type combo has no items
    /// until SetDialog fills it, so its handler cannot fire earlier.
    /// </summary>
    private Data m_Data;
    /// <summary>
    /// Taken from the extension once in the constructor and used by SetDialog to put stored values
    /// into the boxes.
    /// </summary>
    private REXDFM dfm;
    private System.ComponentModel.IContainer components;
    private REXPictureBox pictureBox;
    /// <summary>
    /// Created with the components container, so Dispose releases it; FootingTypeComboInitialize
    /// refills it with three images whose positions the type combo items refer to.
    /// </summary>
    private ImageList FootTypeImageList;
    private GroupBox ReinforcementGroupBox;
    private REXEditBox a1EditBox;
    private REXIndexLabel a1IndexLabel;
    private Label CoverLabel;
    private GroupBox DimensionsGroupBox;
    private Label Height1Label;
    private Label Height2Label;
    private REXIndexLabel h2IndexLabel;
    private REXEditBox h2EditBox;
    private REXIndexLabel h1IndexLabel;
    private REXEditBox h1EditBox;
    private Label label1;
    private Label label8;
    private REXIndexLabel oyIndexLabel;
    private REXIndexLabel ozIndexLabel;
    private REXEditBox o2EditBox;
    private REXEditBox o1EditBox;
    private Label Width2Label;
    private REXIndexLabel b2IndexLabel;
    private Label Length2Label;
    private Label Width1Label;
    private REXEditBox b2EditBox;
    private REXIndexLabel l2IndexLabel;
    private REXIndexLabel b1IndexLabel;
    private REXIndexLabel l1IndexLabel;
    private REXIndexLabel HIndexLabel;
    private REXIndexLabel BIndexLabel;
    private REXIndexLabel LIndexLabel;
    private REXEditBox l2EditBox;
    private REXEditBox b1EditBox;
    private REXEditBox l1EditBox;
    private REXEditBox HEditBox;
    private REXEditBox BEditBox;
    private REXEditBox LEditBox;
    private Label Length1Label;
    private Label HeightLabel;
    private Label WidthLabel;
    private Label LengthLabel;
    /// <summary>
    /// Uses DropDownList style, so only the listed grades, plus any unknown saved grade that
    /// SetDialog appends, can be chosen.
    /// </summary>
    private ComboBox concretesCombo;
    private Label ConcreteLabel;
    /// <summary>
    /// Its SelectedIndexChanged handler writes the chosen type into m_Data, so setting
    /// SelectedIndex in code has the same effect as a user choice.
    /// </summary>
    private ComboBoxImage TypeComboBoxImage;
    private Label TypeLabel;

    /// <summary>
    /// Builds the controls first, then registers each of the twelve edit boxes with the DFM and
    /// sets its minimum, so the boxes are ready before SetDialog loads them.
    /// </summary>
    public UsrCtrlFoot(REXExtension Ext)
      : base(Ext)
    {
      InitializeComponent();
      // Runs after InitializeComponent, because the combo does not exist before then.
      TypeComboBoxImage.AdjustToCurrentResolution();
      // All twelve registrations use this one unit type, so the cover and the offsets are handled
      // as lengths too.
      Autodesk.REX.Framework.EUnitType unitType = Autodesk.REX.Framework.EUnitType.EU_LENGTH;
      // The cast requires the host extension to be of type Extension; any other type throws
      // InvalidCastException here and in every method that repeats the cast.
      dfm = ((Extension) ThisExtension).DFM;
      // All twelve boxes are registered as lengths, so SetDataBase and GetDataBase exchange
      // base-unit values while the boxes show the current display unit.
      dfm.AddUnitObject(LEditBox, unitType, 1);
      dfm.AddUnitObject(BEditBox, unitType, 1);
      dfm.AddUnitObject(HEditBox, unitType, 1);
      dfm.AddUnitObject(l1EditBox, unitType, 1);
      dfm.AddUnitObject(b1EditBox, unitType, 1);
      dfm.AddUnitObject(h1EditBox, unitType, 1);
      dfm.AddUnitObject(l2EditBox, unitType, 1);
      dfm.AddUnitObject(b2EditBox, unitType, 1);
      dfm.AddUnitObject(h2EditBox, unitType, 1);
      dfm.AddUnitObject(o1EditBox, unitType, 1);
      dfm.AddUnitObject(o2EditBox, unitType, 1);
      dfm.AddUnitObject(a1EditBox, unitType, 1);
      // A lower bound of 1E-12 in base units keeps every field above zero, including the cover,
      // except the offsets, which may be zero for a centred column.
      dfm.SetBaseMinValue(LEditBox, true, 1E-12);
      dfm.SetBaseMinValue(BEditBox, true, 1E-12);
      dfm.SetBaseMinValue(HEditBox, true, 1E-12);
      dfm.SetBaseMinValue(l1EditBox, true, 1E-12);
      dfm.SetBaseMinValue(b1EditBox, true, 1E-12);
      dfm.SetBaseMinValue(h1EditBox, true, 1E-12);
      dfm.SetBaseMinValue(l2EditBox, true, 1E-12);
      dfm.SetBaseMinValue(b2EditBox, true, 1E-12);
      dfm.SetBaseMinValue(h2EditBox, true, 1E-12);
      dfm.SetBaseMinValue(o1EditBox, true, 0.0);
      dfm.SetBaseMinValue(o2EditBox, true, 0.0);
      dfm.SetBaseMinValue(a1EditBox, true, 1E-12);
    }

    /// <summary>
    /// Refreshes the unit names shown on this panel.
    /// </summary>
    public void SetLayout()
    {
      REXTools.UpdateUnitName(ThisExtension, this);
    }

    /// <summary>
    /// Reads Data from the extension afresh on each call, so calling it again reloads the panel
    /// from whatever Data holds now. The boxes are filled before the type combo is set, since that
    /// selection disables the boxes its type does not use.
    /// </summary>
    public void SetDialog()
    {
      m_Data = ((Extension) ThisExtension).Data;
      dfm.SetDataBase(LEditBox, m_Data.ColumnFoundation.L);
      dfm.SetDataBase(BEditBox, m_Data.ColumnFoundation.B);
      dfm.SetDataBase(HEditBox, m_Data.ColumnFoundation.H);
      dfm.SetDataBase(l1EditBox, m_Data.ColumnFoundation.l1);
      dfm.SetDataBase(b1EditBox, m_Data.ColumnFoundation.b1);
      dfm.SetDataBase(h1EditBox, m_Data.ColumnFoundation.h1);
      dfm.SetDataBase(l2EditBox, m_Data.ColumnFoundation.l2);
      dfm.SetDataBase(b2EditBox, m_Data.ColumnFoundation.b2);
      dfm.SetDataBase(h2EditBox, m_Data.ColumnFoundation.h2);
      dfm.SetDataBase(o1EditBox, m_Data.ColumnFoundation.o1);
      dfm.SetDataBase(o2EditBox, m_Data.ColumnFoundation.o2);
      dfm.SetDataBase(a1EditBox, m_Data.ColumnFoundation.a1);
      // Must follow the m_Data assignment above, because it reads m_Data.fType.
      FootingTypeComboInitialize();
      // Cleared before filling so that repeated SetDialog calls do not add the grades twice.
      concretesCombo.Items.Clear();
      // availableConcrets must not be null, since AddRange rejects a null array.
      concretesCombo.Items.AddRange(m_Data.Global.availableConcrets);
      // If the saved grade is not in the available list, it is appended and selected, so the saved
      // name is shown and written back instead of being lost.
      int index = concretesCombo.Items.IndexOf(m_Data.ConcrParams.concreteName);
      // Example: with three grades listed and a saved name not among them, IndexOf returns -1, the
      // name is appended at index 3, the lookup below finds it there, and index 3 is selected.
      if (index < 0)
      {
        concretesCombo.Items.Add(m_Data.ConcrParams.concreteName);
        concretesCombo.SelectedIndex = concretesCombo.Items.IndexOf(m_Data.ConcrParams.concreteName);
      }
      else
        concretesCombo.SelectedIndex = index;
    }

    /// <summary>
    /// Requires SetDialog to have run first, since m_Data is only assigned there. All twelve values
    /// are written back whatever the footing type, including those in disabled boxes.
    /// </summary>
    public void SetData()
    {
      REXDFM dfm = ((Extension) ThisExtension).DFM;
      m_Data.ColumnFoundation.L = dfm.GetDataBase(LEditBox);
      m_Data.ColumnFoundation.B = dfm.GetDataBase(BEditBox);
      m_Data.ColumnFoundation.H = dfm.GetDataBase(HEditBox);
      m_Data.ColumnFoundation.l1 = dfm.GetDataBase(l1EditBox);
      m_Data.ColumnFoundation.b1 = dfm.GetDataBase(b1EditBox);
      m_Data.ColumnFoundation.h1 = dfm.GetDataBase(h1EditBox);
      m_Data.ColumnFoundation.l2 = dfm.GetDataBase(l2EditBox);
      m_Data.ColumnFoundation.b2 = dfm.GetDataBase(b2EditBox);
      m_Data.ColumnFoundation.h2 = dfm.GetDataBase(h2EditBox);
      m_Data.ColumnFoundation.o1 = dfm.GetDataBase(o1EditBox);
      m_Data.ColumnFoundation.o2 = dfm.GetDataBase(o2EditBox);
      m_Data.ColumnFoundation.a1 = dfm.GetDataBase(a1EditBox);
      // With nothing selected, the stored concrete name keeps its previous value.
      if (concretesCombo.SelectedItem == null)
        return;
      // Stores the selected item's text, so a grade that SetDialog appended is written back
      // unchanged.
      m_Data.ConcrParams.concreteName = concretesCombo.SelectedItem.ToString();
    }

    /// <summary>
    /// Rebuilds the type combo and selects the entry for the stored footing type.
    /// </summary>
    private void FootingTypeComboInitialize()
    {
      // The images and items are cleared first so that calling SetDialog again does not add
      // duplicates.
      FootTypeImageList.Images.Clear();
      FootTypeImageList.Images.Add(Properties.Resources.Combo_Foot_rect);
      FootTypeImageList.Images.Add(Properties.Resources.Combo_Foot_stepped);
      FootTypeImageList.Images.Add(Properties.Resources.Combo_Foot_sloped);
      TypeComboBoxImage.ImageList = FootTypeImageList;
      TypeComboBoxImage.Items.Clear();
      TypeComboBoxImage.Items.Add(new ImageComboItem(0));
      TypeComboBoxImage.Items.Add(new ImageComboItem(1));
      TypeComboBoxImage.Items.Add(new ImageComboItem(2));
      // The switch maps each footing type to its combo position, which must match the image order
      // added above and the index switch in TypeComboBoxImage_SelectedIndexChanged: 0 flat, 1
      // stepped, 2 sloped. A type with no case leaves nothing selected.
      switch (m_Data.fType.spreadType)
      {
        case Data.FootingTypeParams.SpreadFootingType.rect_cross_sect:
          // Setting SelectedIndex raises SelectedIndexChanged, which writes the type back and
          // refreshes the picture and the enabled fields. CtrlPlate and CtrlColumn must therefore
          // already exist when SetDialog runs.
          TypeComboBoxImage.SelectedIndex = 0;
          break;
        case Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height:
          TypeComboBoxImage.SelectedIndex = 1;
          break;
        case Data.FootingTypeParams.SpreadFootingType.tapered:
          TypeComboBoxImage.SelectedIndex = 2;
          break;
      }
    }

    /// <summary>
    /// Flat disables all six step and slope fields, stepped enables only l1, b1 and h1, and sloped
    /// enables all six. OnDisableAction is assigned before Enabled so the chosen behaviour is
    /// already set when a box is disabled.
    /// </summary>
    private void ShowProperControls()
    {
      // A footing type with no case leaves every box as it was.
      switch (m_Data.fType.spreadType)
      {
        case Data.FootingTypeParams.SpreadFootingType.rect_cross_sect:
          // Disabled boxes get OD_TEXT_SAVE_CORECT and enabled ones OD_TEXT_SAVE, so moving a box
          // between enabled and disabled for a type means changing both lines of its pair.
          l1EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE_CORECT;
          l1EditBox.Enabled = false;
          b1EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE_CORECT;
          b1EditBox.Enabled = false;
          h1EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE_CORECT;
          h1EditBox.Enabled = false;
          l2EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE_CORECT;
          l2EditBox.Enabled = false;
          b2EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE_CORECT;
          b2EditBox.Enabled = false;
          h2EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE_CORECT;
          h2EditBox.Enabled = false;
          break;
        case Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height:
          l1EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE;
          l1EditBox.Enabled = true;
          b1EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE;
          b1EditBox.Enabled = true;
          h1EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE;
          h1EditBox.Enabled = true;
          l2EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE_CORECT;
          l2EditBox.Enabled = false;
          b2EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE_CORECT;
          b2EditBox.Enabled = false;
          h2EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE_CORECT;
          h2EditBox.Enabled = false;
          break;
        case Data.FootingTypeParams.SpreadFootingType.tapered:
          l1EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE;
          l1EditBox.Enabled = true;
          b1EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE;
          b1EditBox.Enabled = true;
          h1EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE;
          h1EditBox.Enabled = true;
          l2EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE;
          l2EditBox.Enabled = true;
          b2EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE;
          b2EditBox.Enabled = true;
          h2EditBox.OnDisableAction = EOnDisable.OD_TEXT_SAVE;
          h2EditBox.Enabled = true;
          break;
      }
    }

    /// <summary>
    /// Also has the plate and column panels update their pictures, so a type change here reaches
    /// them as well.
    /// </summary>
    private void SetProperPicture()
    {
      // A type with no case keeps the previous picture, but the plate and column panels are still
      // told to refresh.
      switch (m_Data.fType.spreadType)
      {
        case Data.FootingTypeParams.SpreadFootingType.rect_cross_sect:
          pictureBox.Image = Properties.Resources.BMP_Foot_Rect;
          break;
        case Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height:
          pictureBox.Image = Properties.Resources.BMP_Foot_Stepped;
          break;
        case Data.FootingTypeParams.SpreadFootingType.tapered:
          pictureBox.Image = Properties.Resources.BMP_Foot_Sloped;
          break;
      }
      ((Extension) ThisExtension).CtrlPlate.SetProperPicture();
      ((Extension) ThisExtension).CtrlColumn.SetProperPicture();
    }

    /// <summary>
    /// An index outside 0 to 2 leaves the stored type as it is, but the picture and the fields are
    /// still refreshed.
    /// </summary>
    private void TypeComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The handler is attached only to TypeComboBoxImage in InitializeComponent, so sender is
      // that combo and the cast does not yield null.
      switch ((sender as ComboBoxImage).SelectedIndex)
      {
        case 0:
          m_Data.fType.spreadType = Data.FootingTypeParams.SpreadFootingType.rect_cross_sect;
          break;
        case 1:
          m_Data.fType.spreadType = Data.FootingTypeParams.SpreadFootingType.abrupt_changes_height;
          break;
        case 2:
          m_Data.fType.spreadType = Data.FootingTypeParams.SpreadFootingType.tapered;
          break;
      }
      // The type is stored before these calls because both read m_Data.fType.spreadType rather
      // than the combo index.
      SetProperPicture();
      ShowProperControls();
    }

    /// <summary>
    /// Releases the components container, which owns FootTypeImageList, before the base control
    /// disposes its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, applies sizes, positions and texts from the class's resources, gives
    /// all twelve edit boxes identical settings apart from their resources, and attaches the type
    /// combo's handler. Layout is suspended during the build and resumed only after all controls
    /// are added, so the panel lays out once.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (UsrCtrlFoot));
      pictureBox = new REXPictureBox();
      FootTypeImageList = new ImageList(components);
      ReinforcementGroupBox = new GroupBox();
      a1EditBox = new REXEditBox();
      a1IndexLabel = new REXIndexLabel();
      CoverLabel = new Label();
      DimensionsGroupBox = new GroupBox();
      Height1Label = new Label();
      Height2Label = new Label();
      h2IndexLabel = new REXIndexLabel();
      h2EditBox = new REXEditBox();
      h1IndexLabel = new REXIndexLabel();
      h1EditBox = new REXEditBox();
      label1 = new Label();
      label8 = new Label();
      oyIndexLabel = new REXIndexLabel();
      ozIndexLabel = new REXIndexLabel();
      o2EditBox = new REXEditBox();
      o1EditBox = new REXEditBox();
      Width2Label = new Label();
      b2IndexLabel = new REXIndexLabel();
      Length2Label = new Label();
      Width1Label = new Label();
      b2EditBox = new REXEditBox();
      l2IndexLabel = new REXIndexLabel();
      b1IndexLabel = new REXIndexLabel();
      l1IndexLabel = new REXIndexLabel();
      HIndexLabel = new REXIndexLabel();
      BIndexLabel = new REXIndexLabel();
      LIndexLabel = new REXIndexLabel();
      l2EditBox = new REXEditBox();
      b1EditBox = new REXEditBox();
      l1EditBox = new REXEditBox();
      HEditBox = new REXEditBox();
      BEditBox = new REXEditBox();
      LEditBox = new REXEditBox();
      Length1Label = new Label();
      HeightLabel = new Label();
      WidthLabel = new Label();
      LengthLabel = new Label();
      concretesCombo = new ComboBox();
      ConcreteLabel = new Label();
      TypeComboBoxImage = new ComboBoxImage();
      TypeLabel = new Label();
      ((System.ComponentModel.ISupportInitialize) pictureBox).BeginInit();
      ReinforcementGroupBox.SuspendLayout();
      DimensionsGroupBox.SuspendLayout();
      SuspendLayout();
      pictureBox.BackColor = Color.White;
      componentResourceManager.ApplyResources(pictureBox, "pictureBox");
      pictureBox.BorderStyle = BorderStyle.FixedSingle;
      pictureBox.Name = "pictureBox";
      pictureBox.TabStop = false;
      FootTypeImageList.ColorDepth = ColorDepth.Depth24Bit;
      componentResourceManager.ApplyResources(FootTypeImageList, "FootTypeImageList");
      FootTypeImageList.TransparentColor = Color.Transparent;
      ReinforcementGroupBox.Controls.Add(a1EditBox);
      ReinforcementGroupBox.Controls.Add(a1IndexLabel);
      ReinforcementGroupBox.Controls.Add(CoverLabel);
      ReinforcementGroupBox.ForeColor = SystemColors.ControlText;
      componentResourceManager.ApplyResources(ReinforcementGroupBox, "ReinforcementGroupBox");
      ReinforcementGroupBox.Name = "ReinforcementGroupBox";
      ReinforcementGroupBox.TabStop = false;
      a1EditBox.BackColor = SystemColors.Window;
      a1EditBox.ColorBackgroundDisabled = SystemColors.Control;
      a1EditBox.ColorBackgroundNeutral = SystemColors.Window;
      a1EditBox.ColorBackgroundStandard = SystemColors.Control;
      a1EditBox.Complex = false;
      a1EditBox.ComplexSeparator = ",";
      a1EditBox.ComplexSpaceSeparator = false;
      a1EditBox.ComplexUnitOnEnd = false;
      a1EditBox.CorrectValue = "";
      a1EditBox.DataType = REX.Controls.Common.EControlType.CT_COMPLEX;
      a1EditBox.Epsilon = 0.0;
      a1EditBox.InvalidCharacters = "";
      componentResourceManager.ApplyResources(a1EditBox, "a1EditBox");
      a1EditBox.MaxTokens = 0;
      a1EditBox.MinTokens = 0;
      a1EditBox.Name = "a1EditBox";
      a1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_TEXT_SAVE;
      a1EditBox.OriginalTextOnEnter = true;
      a1EditBox.RangeMax = 0.0;
      a1EditBox.RangeMin = 0.0;
      a1EditBox.RememberCorrect = true;
      a1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_DEFAULT;
      a1EditBox.RoundingIncrement = 1E-08;
      a1EditBox.Separator = ".";
      a1IndexLabel.IndexCoeff = 0.9;
      a1IndexLabel.LeftAlign = false;
      componentResourceManager.ApplyResources(a1IndexLabel, "a1IndexLabel");
      a1IndexLabel.Name = "a1IndexLabel";
      componentResourceManager.ApplyResources(CoverLabel, "CoverLabel");
      CoverLabel.Name = "CoverLabel";
      DimensionsGroupBox.Controls.Add(Height1Label);
      DimensionsGroupBox.Controls.Add(Height2Label);
      DimensionsGroupBox.Controls.Add(h2IndexLabel);
      DimensionsGroupBox.Controls.Add(h2EditBox);
      DimensionsGroupBox.Controls.Add(h1IndexLabel);
      DimensionsGroupBox.Controls.Add(h1EditBox);
      DimensionsGroupBox.Controls.Add(label1);
      DimensionsGroupBox.Controls.Add(label8);
      DimensionsGroupBox.Controls.Add(oyIndexLabel);
      DimensionsGroupBox.Controls.Add(ozIndexLabel);
      DimensionsGroupBox.Controls.Add(o2EditBox);
      DimensionsGroupBox.Controls.Add(o1EditBox);
      DimensionsGroupBox.Controls.Add(Width2Label);
      DimensionsGroupBox.Controls.Add(b2IndexLabel);
      DimensionsGroupBox.Controls.Add(Length2Label);
      DimensionsGroupBox.Controls.Add(Width1Label);
      DimensionsGroupBox.Controls.Add(b2EditBox);
      DimensionsGroupBox.Controls.Add(l2IndexLabel);
      DimensionsGroupBox.Controls.Add(b1IndexLabel);
      DimensionsGroupBox.Controls.Add(l1IndexLabel);
      DimensionsGroupBox.Controls.Add(HIndexLabel);
      DimensionsGroupBox.Controls.Add(BIndexLabel);
      DimensionsGroupBox.Controls.Add(LIndexLabel);
      DimensionsGroupBox.Controls.Add(l2EditBox);
      DimensionsGroupBox.Controls.Add(b1EditBox);
      DimensionsGroupBox.Controls.Add(l1EditBox);
      DimensionsGroupBox.Controls.Add(HEditBox);
      DimensionsGroupBox.Controls.Add(BEditBox);
      DimensionsGroupBox.Controls.Add(LEditBox);
      DimensionsGroupBox.Controls.Add(Length1Label);
      DimensionsGroupBox.Controls.Add(HeightLabel);
      DimensionsGroupBox.Controls.Add(WidthLabel);
      DimensionsGroupBox.Controls.Add(LengthLabel);
      DimensionsGroupBox.ForeColor = SystemColors.ControlText;
      componentResourceManager.ApplyResources(DimensionsGroupBox, "DimensionsGroupBox");
      DimensionsGroupBox.Name = "DimensionsGroupBox";
      DimensionsGroupBox.TabStop = false;
      componentResourceManager.ApplyResources(Height1Label, "Height1Label");
      Height1Label.Name = "Height1Label";
      componentResourceManager.ApplyResources(Height2Label, "Height2Label");
      Height2Label.Name = "Height2Label";
      h2IndexLabel.IndexCoeff = 0.9;
      h2IndexLabel.LeftAlign = false;
      componentResourceManager.ApplyResources(h2IndexLabel, "h2IndexLabel");
      h2IndexLabel.Name = "h2IndexLabel";
      h2EditBox.BackColor = SystemColors.Window;
      h2EditBox.ColorBackgroundDisabled = SystemColors.Control;
      h2EditBox.ColorBackgroundNeutral = SystemColors.Window;
      h2EditBox.ColorBackgroundStandard = SystemColors.Control;
      h2EditBox.Complex = false;
      h2EditBox.ComplexSeparator = ",";
      h2EditBox.ComplexSpaceSeparator = false;
      h2EditBox.ComplexUnitOnEnd = false;
      h2EditBox.CorrectValue = "";
      h2EditBox.DataType = REX.Controls.Common.EControlType.CT_COMPLEX;
      h2EditBox.Epsilon = 0.0;
      h2EditBox.InvalidCharacters = "";
      componentResourceManager.ApplyResources(h2EditBox, "h2EditBox");
      h2EditBox.MaxTokens = 0;
      h2EditBox.MinTokens = 0;
      h2EditBox.Name = "h2EditBox";
      h2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_TEXT_SAVE;
      h2EditBox.OriginalTextOnEnter = true;
      h2EditBox.RangeMax = 0.0;
      h2EditBox.RangeMin = 0.0;
      h2EditBox.RememberCorrect = true;
      h2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_DEFAULT;
      h2EditBox.RoundingIncrement = 1E-08;
      h2EditBox.Separator = ".";
      h1IndexLabel.IndexCoeff = 0.9;
      h1IndexLabel.LeftAlign = false;
      componentResourceManager.ApplyResources(h1IndexLabel, "h1IndexLabel");
      h1IndexLabel.Name = "h1IndexLabel";
      h1EditBox.BackColor = SystemColors.Window;
      h1EditBox.ColorBackgroundDisabled = SystemColors.Control;
      h1EditBox.ColorBackgroundNeutral = SystemColors.Window;
      h1EditBox.ColorBackgroundStandard = SystemColors.Control;
      h1EditBox.Complex = false;
      h1EditBox.ComplexSeparator = ",";
      h1EditBox.ComplexSpaceSeparator = false;
      h1EditBox.ComplexUnitOnEnd = false;
      h1EditBox.CorrectValue = "";
      h1EditBox.DataType = REX.Controls.Common.EControlType.CT_COMPLEX;
      h1EditBox.Epsilon = 0.0;
      h1EditBox.InvalidCharacters = "";
      componentResourceManager.ApplyResources(h1EditBox, "h1EditBox");
      h1EditBox.MaxTokens = 0;
      h1EditBox.MinTokens = 0;
      h1EditBox.Name = "h1EditBox";
      h1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_TEXT_SAVE;
      h1EditBox.OriginalTextOnEnter = true;
      h1EditBox.RangeMax = 0.0;
      h1EditBox.RangeMin = 0.0;
      h1EditBox.RememberCorrect = true;
      h1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_DEFAULT;
      h1EditBox.RoundingIncrement = 1E-08;
      h1EditBox.Separator = ".";
      componentResourceManager.ApplyResources(label1, "label1");
      label1.Name = "label1";
      componentResourceManager.ApplyResources(label8, "label8");
      label8.Name = "label8";
      oyIndexLabel.IndexCoeff = 0.9;
      oyIndexLabel.LeftAlign = false;
      componentResourceManager.ApplyResources(oyIndexLabel, "oyIndexLabel");
      oyIndexLabel.Name = "oyIndexLabel";
      ozIndexLabel.IndexCoeff = 0.9;
      ozIndexLabel.LeftAlign = false;
      componentResourceManager.ApplyResources(ozIndexLabel, "ozIndexLabel");
      ozIndexLabel.Name = "ozIndexLabel";
      o2EditBox.BackColor = SystemColors.Window;
      o2EditBox.ColorBackgroundDisabled = SystemColors.Control;
      o2EditBox.ColorBackgroundNeutral = SystemColors.Window;
      o2EditBox.ColorBackgroundStandard = SystemColors.Control;
      o2EditBox.Complex = false;
      o2EditBox.ComplexSeparator = ",";
      o2EditBox.ComplexSpaceSeparator = false;
      o2EditBox.ComplexUnitOnEnd = false;
      o2EditBox.CorrectValue = "";
      o2EditBox.DataType = REX.Controls.Common.EControlType.CT_COMPLEX;
      o2EditBox.Epsilon = 0.0;
      o2EditBox.InvalidCharacters = "";
      componentResourceManager.ApplyResources(o2EditBox, "o2EditBox");
      o2EditBox.MaxTokens = 0;
      o2EditBox.MinTokens = 0;
      o2EditBox.Name = "o2EditBox";
      o2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_TEXT_SAVE;
      o2EditBox.OriginalTextOnEnter = true;
      o2EditBox.RangeMax = 0.0;
      o2EditBox.RangeMin = 0.0;
      o2EditBox.RememberCorrect = true;
      o2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_DEFAULT;
      o2EditBox.RoundingIncrement = 1E-08;
      o2EditBox.Separator = ".";
      o1EditBox.BackColor = SystemColors.Window;
      o1EditBox.ColorBackgroundDisabled = SystemColors.Control;
      o1EditBox.ColorBackgroundNeutral = SystemColors.Window;
      o1EditBox.ColorBackgroundStandard = SystemColors.Control;
      o1EditBox.Complex = false;
      o1EditBox.ComplexSeparator = ",";
      o1EditBox.ComplexSpaceSeparator = false;
      o1EditBox.ComplexUnitOnEnd = false;
      o1EditBox.CorrectValue = "";
      o1EditBox.DataType = REX.Controls.Common.EControlType.CT_COMPLEX;
      o1EditBox.Epsilon = 0.0;
      o1EditBox.InvalidCharacters = "";
      componentResourceManager.ApplyResources(o1EditBox, "o1EditBox");
      o1EditBox.MaxTokens = 0;
      o1EditBox.MinTokens = 0;
      o1EditBox.Name = "o1EditBox";
      o1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_TEXT_SAVE;
      o1EditBox.OriginalTextOnEnter = true;
      o1EditBox.RangeMax = 0.0;
      o1EditBox.RangeMin = 0.0;
      o1EditBox.RememberCorrect = true;
      o1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_DEFAULT;
      o1EditBox.RoundingIncrement = 1E-08;
      o1EditBox.Separator = ".";
      componentResourceManager.ApplyResources(Width2Label, "Width2Label");
      Width2Label.Name = "Width2Label";
      b2IndexLabel.IndexCoeff = 0.9;
      b2IndexLabel.LeftAlign = false;
      componentResourceManager.ApplyResources(b2IndexLabel, "b2IndexLabel");
      b2IndexLabel.Name = "b2IndexLabel";
      componentResourceManager.ApplyResources(Length2Label, "Length2Label");
      Length2Label.Name = "Length2Label";
      componentResourceManager.ApplyResources(Width1Label, "Width1Label");
      Width1Label.Name = "Width1Label";
      b2EditBox.BackColor = SystemColors.Window;
      b2EditBox.ColorBackgroundDisabled = SystemColors.Control;
      b2EditBox.ColorBackgroundNeutral = SystemColors.Window;
      b2EditBox.ColorBackgroundStandard = SystemColors.Control;
      b2EditBox.Complex = false;
      b2EditBox.ComplexSeparator = ",";
      b2EditBox.ComplexSpaceSeparator = false;
      b2EditBox.ComplexUnitOnEnd = false;
      b2EditBox.CorrectValue = "";
      b2EditBox.DataType = REX.Controls.Common.EControlType.CT_COMPLEX;
      b2EditBox.Epsilon = 0.0;
      b2EditBox.InvalidCharacters = "";
      componentResourceManager.ApplyResources(b2EditBox, "b2EditBox");
      b2EditBox.MaxTokens = 0;
      b2EditBox.MinTokens = 0;
      b2EditBox.Name = "b2EditBox";
      b2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_TEXT_SAVE;
      b2EditBox.OriginalTextOnEnter = true;
      b2EditBox.RangeMax = 0.0;
      b2EditBox.RangeMin = 0.0;
      b2EditBox.RememberCorrect = true;
      b2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_DEFAULT;
      b2EditBox.RoundingIncrement = 1E-08;
      b2EditBox.Separator = ".";
      l2IndexLabel.IndexCoeff = 0.9;
      l2IndexLabel.LeftAlign = false;
      componentResourceManager.ApplyResources(l2IndexLabel, "l2IndexLabel");
      l2IndexLabel.Name = "l2IndexLabel";
      b1IndexLabel.IndexCoeff = 0.9;
      b1IndexLabel.LeftAlign = false;
      componentResourceManager.ApplyResources(b1IndexLabel, "b1IndexLabel");
      b1IndexLabel.Name = "b1IndexLabel";
      l1IndexLabel.IndexCoeff = 0.9;
      l1IndexLabel.LeftAlign = false;
      componentResourceManager.ApplyResources(l1IndexLabel, "l1IndexLabel");
      l1IndexLabel.Name = "l1IndexLabel";
      HIndexLabel.IndexCoeff = 0.9;
      HIndexLabel.LeftAlign = false;
      componentResourceManager.ApplyResources(HIndexLabel, "HIndexLabel");
      HIndexLabel.Name = "HIndexLabel";
      BIndexLabel.IndexCoeff = 0.9;
      BIndexLabel.LeftAlign = false;
      componentResourceManager.ApplyResources(BIndexLabel, "BIndexLabel");
      BIndexLabel.Name = "BIndexLabel";
      LIndexLabel.IndexCoeff = 0.9;
      LIndexLabel.LeftAlign = false;
      componentResourceManager.ApplyResources(LIndexLabel, "LIndexLabel");
      LIndexLabel.Name = "LIndexLabel";
      l2EditBox.BackColor = SystemColors.Window;
      l2EditBox.ColorBackgroundDisabled = SystemColors.Control;
      l2EditBox.ColorBackgroundNeutral = SystemColors.Window;
      l2EditBox.ColorBackgroundStandard = SystemColors.Control;
      l2EditBox.Complex = false;
      l2EditBox.ComplexSeparator = ",";
      l2EditBox.ComplexSpaceSeparator = false;
      l2EditBox.ComplexUnitOnEnd = false;
      l2EditBox.CorrectValue = "";
      l2EditBox.DataType = REX.Controls.Common.EControlType.CT_COMPLEX;
      l2EditBox.Epsilon = 0.0;
      l2EditBox.InvalidCharacters = "";
      componentResourceManager.ApplyResources(l2EditBox, "l2EditBox");
      l2EditBox.MaxTokens = 0;
      l2EditBox.MinTokens = 0;
      l2EditBox.Name = "l2EditBox";
      l2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_TEXT_SAVE;
      l2EditBox.OriginalTextOnEnter = true;
      l2EditBox.RangeMax = 0.0;
      l2EditBox.RangeMin = 0.0;
      l2EditBox.RememberCorrect = true;
      l2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_DEFAULT;
      l2EditBox.RoundingIncrement = 1E-08;
      l2EditBox.Separator = ".";
      b1EditBox.BackColor = SystemColors.Window;
      b1EditBox.ColorBackgroundDisabled = SystemColors.Control;
      b1EditBox.ColorBackgroundNeutral = SystemColors.Window;
      b1EditBox.ColorBackgroundStandard = SystemColors.Control;
      b1EditBox.Complex = false;
      b1EditBox.ComplexSeparator = ",";
      b1EditBox.ComplexSpaceSeparator = false;
      b1EditBox.ComplexUnitOnEnd = false;
      b1EditBox.CorrectValue = "";
      b1EditBox.DataType = REX.Controls.Common.EControlType.CT_COMPLEX;
      b1EditBox.Epsilon = 0.0;
      b1EditBox.InvalidCharacters = "";
      componentResourceManager.ApplyResources(b1EditBox, "b1EditBox");
      b1EditBox.MaxTokens = 0;
      b1EditBox.MinTokens = 0;
      b1EditBox.Name = "b1EditBox";
      b1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_TEXT_SAVE;
      b1EditBox.OriginalTextOnEnter = true;
      b1EditBox.RangeMax = 0.0;
      b1EditBox.RangeMin = 0.0;
      b1EditBox.RememberCorrect = true;
      b1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_DEFAULT;
      b1EditBox.RoundingIncrement = 1E-08;
      b1EditBox.Separator = ".";
      l1EditBox.BackColor = SystemColors.Window;
      l1EditBox.ColorBackgroundDisabled = SystemColors.Control;
      l1EditBox.ColorBackgroundNeutral = SystemColors.Window;
      l1EditBox.ColorBackgroundStandard = SystemColors.Control;
      l1EditBox.Complex = false;
      l1EditBox.ComplexSeparator = ",";
      l1EditBox.ComplexSpaceSeparator = false;
      l1EditBox.ComplexUnitOnEnd = false;
      l1EditBox.CorrectValue = "";
      l1EditBox.DataType = REX.Controls.Common.EControlType.CT_COMPLEX;
      l1EditBox.Epsilon = 0.0;
      l1EditBox.InvalidCharacters = "";
      componentResourceManager.ApplyResources(l1EditBox, "l1EditBox");
      l1EditBox.MaxTokens = 0;
      l1EditBox.MinTokens = 0;
      l1EditBox.Name = "l1EditBox";
      l1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_TEXT_SAVE;
      l1EditBox.OriginalTextOnEnter = true;
      l1EditBox.RangeMax = 0.0;
      l1EditBox.RangeMin = 0.0;
      l1EditBox.RememberCorrect = true;
      l1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_DEFAULT;
      l1EditBox.RoundingIncrement = 1E-08;
      l1EditBox.Separator = ".";
      HEditBox.BackColor = SystemColors.Window;
      HEditBox.ColorBackgroundDisabled = SystemColors.Control;
      HEditBox.ColorBackgroundNeutral = SystemColors.Window;
      HEditBox.ColorBackgroundStandard = SystemColors.Control;
      HEditBox.Complex = false;
      HEditBox.ComplexSeparator = ",";
      HEditBox.ComplexSpaceSeparator = false;
      HEditBox.ComplexUnitOnEnd = false;
      HEditBox.CorrectValue = "";
      HEditBox.DataType = REX.Controls.Common.EControlType.CT_COMPLEX;
      HEditBox.Epsilon = 0.0;
      HEditBox.InvalidCharacters = "";
      componentResourceManager.ApplyResources(HEditBox, "HEditBox");
      HEditBox.MaxTokens = 0;
      HEditBox.MinTokens = 0;
      HEditBox.Name = "HEditBox";
      HEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_TEXT_SAVE;
      HEditBox.OriginalTextOnEnter = true;
      HEditBox.RangeMax = 0.0;
      HEditBox.RangeMin = 0.0;
      HEditBox.RememberCorrect = true;
      HEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_DEFAULT;
      HEditBox.RoundingIncrement = 1E-08;
      HEditBox.Separator = ".";
      BEditBox.BackColor = SystemColors.Window;
      BEditBox.ColorBackgroundDisabled = SystemColors.Control;
      BEditBox.ColorBackgroundNeutral = SystemColors.Window;
      BEditBox.ColorBackgroundStandard = SystemColors.Control;
      BEditBox.Complex = false;
      BEditBox.ComplexSeparator = ",";
      BEditBox.ComplexSpaceSeparator = false;
      BEditBox.ComplexUnitOnEnd = false;
      BEditBox.CorrectValue = "";
      BEditBox.DataType = REX.Controls.Common.EControlType.CT_COMPLEX;
      BEditBox.Epsilon = 0.0;
      BEditBox.InvalidCharacters = "";
      componentResourceManager.ApplyResources(BEditBox, "BEditBox");
      BEditBox.MaxTokens = 0;
      BEditBox.MinTokens = 0;
      BEditBox.Name = "BEditBox";
      BEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_TEXT_SAVE;
      BEditBox.OriginalTextOnEnter = true;
      BEditBox.RangeMax = 0.0;
      BEditBox.RangeMin = 0.0;
      BEditBox.RememberCorrect = true;
      BEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_DEFAULT;
      BEditBox.RoundingIncrement = 1E-08;
      BEditBox.Separator = ".";
      LEditBox.BackColor = SystemColors.Window;
      LEditBox.ColorBackgroundDisabled = SystemColors.Control;
      LEditBox.ColorBackgroundNeutral = SystemColors.Window;
      LEditBox.ColorBackgroundStandard = SystemColors.Control;
      LEditBox.Complex = false;
      LEditBox.ComplexSeparator = ",";
      LEditBox.ComplexSpaceSeparator = false;
      LEditBox.ComplexUnitOnEnd = false;
      LEditBox.CorrectValue = "";
      LEditBox.DataType = REX.Controls.Common.EControlType.CT_COMPLEX;
      LEditBox.Epsilon = 0.0;
      LEditBox.InvalidCharacters = "";
      componentResourceManager.ApplyResources(LEditBox, "LEditBox");
      LEditBox.MaxTokens = 0;
      LEditBox.MinTokens = 0;
      LEditBox.Name = "LEditBox";
      LEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_TEXT_SAVE;
      LEditBox.OriginalTextOnEnter = true;
      LEditBox.RangeMax = 0.0;
      LEditBox.RangeMin = 0.0;
      LEditBox.RememberCorrect = true;
      LEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_DEFAULT;
      LEditBox.RoundingIncrement = 1E-08;
      LEditBox.Separator = ".";
      componentResourceManager.ApplyResources(Length1Label, "Length1Label");
      Length1Label.Name = "Length1Label";
      componentResourceManager.ApplyResources(HeightLabel, "HeightLabel");
      HeightLabel.Name = "HeightLabel";
      componentResourceManager.ApplyResources(WidthLabel, "WidthLabel");
      WidthLabel.Name = "WidthLabel";
      componentResourceManager.ApplyResources(LengthLabel, "LengthLabel");
      LengthLabel.Name = "LengthLabel";
      concretesCombo.DropDownStyle = ComboBoxStyle.DropDownList;
      concretesCombo.FormattingEnabled = true;
      componentResourceManager.ApplyResources(concretesCombo, "concretesCombo");
      concretesCombo.Name = "concretesCombo";
      componentResourceManager.ApplyResources(ConcreteLabel, "ConcreteLabel");
      ConcreteLabel.Name = "ConcreteLabel";
      TypeComboBoxImage.DrawMode = DrawMode.OwnerDrawFixed;
      TypeComboBoxImage.DropDownHeight = 200;
      TypeComboBoxImage.DropDownStyle = ComboBoxStyle.DropDownList;
      TypeComboBoxImage.DropDownWidth = 37;
      componentResourceManager.ApplyResources(TypeComboBoxImage, "TypeComboBoxImage");
      TypeComboBoxImage.FormattingEnabled = true;
      TypeComboBoxImage.Name = "TypeComboBoxImage";
      TypeComboBoxImage.SelectedIndexChanged += new EventHandler(TypeComboBoxImage_SelectedIndexChanged);
      componentResourceManager.ApplyResources(TypeLabel, "TypeLabel");
      TypeLabel.Name = "TypeLabel";
      componentResourceManager.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(concretesCombo);
      Controls.Add(ConcreteLabel);
      Controls.Add(TypeComboBoxImage);
      Controls.Add(TypeLabel);
      Controls.Add(DimensionsGroupBox);
      Controls.Add(ReinforcementGroupBox);
      Controls.Add(pictureBox);
      Name = nameof (UsrCtrlFoot);
      ((System.ComponentModel.ISupportInitialize) pictureBox).EndInit();
      ReinforcementGroupBox.ResumeLayout(false);
      ReinforcementGroupBox.PerformLayout();
      DimensionsGroupBox.ResumeLayout(false);
      DimensionsGroupBox.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
