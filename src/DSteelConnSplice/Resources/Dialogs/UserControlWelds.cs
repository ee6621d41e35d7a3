/*
 * Shows a tab of ten thickness edit boxes, five for each of two bars (a web box and four flange
 * boxes), beside a picture of the connection. At setup, every box is registered with DFM in
 * thin-length units with a positive minimum, and the picture helper is created. SetDialog_Common
 * loads the stored Welds values into the boxes and redraws the picture. SetData_Common reads the
 * boxes back into ThisData, taking the Left values from the primary boxes when ControlGeom reports
 * symmetry. Each change of the tab's visibility recomputes which boxes can be edited and how
 * disabled ones display, and primary-box LostFocus handlers keep the secondary boxes in step while
 * the geometry is symmetrical.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EConnVertebraType = REX.DSteelConnSplice.Data.GeneralParams.SubType;

namespace REX.DSteelConnSplice.Resources.Dialogs;

/// <summary>
/// Weld throat thickness tab. The primary bar boxes feed the Welds "Right" fields and the secondary
/// bar boxes feed the "Left" fields. Index 0 of the joint arrays is the primary bar and index 1 is
/// the secondary bar.
/// </summary>
internal class UserControlWelds : UserControlBaseClass
{
  #region Fields
  /// <summary>
  /// Picture helper bound to pictureBox. Besides drawing, its Params carry the joint types, "same
  /// welds" flags and plate bit mask that decide which boxes are enabled.
  /// </summary>
  private ImageDrawing connImage;
  private System.ComponentModel.IContainer components;
  private REX.Controls.Forms.REXPictureBox pictureBox;
  private REX.Controls.Forms.REXEditBox afuePrimaryBarEditBox;
  private REX.Controls.Forms.REXEditBox stiffEdit;
  private REX.Controls.Forms.REXEditBox awPrimaryBarEditBox;
  /// <summary>
  /// Holds the primary bar's five edit boxes and their index labels, so moving it moves that whole
  /// column.
  /// </summary>
  private System.Windows.Forms.GroupBox weldsPrimaryBarGroupBox;
  private REX.Common.Engine.Controls.REXIndexLabel awPrimaryBarLabel;
  private REX.Common.Engine.Controls.REXIndexLabel afuePrimaryBarLabel;
  private REX.Controls.Forms.REXEditBox afdePrimaryBarEditBox;
  private REX.Controls.Forms.REXEditBox afuiPrimaryBarEditBox;
  private REX.Common.Engine.Controls.REXIndexLabel afuiPrimaryBarLabel;
  private REX.Common.Engine.Controls.REXIndexLabel afdePrimaryBarLabel;
  private REX.Common.Engine.Controls.REXIndexLabel afdiPrimaryBarLabel;
  private REX.Controls.Forms.REXEditBox afdiPrimaryBarEditBox;
  /// <summary>
  /// The row captions sit directly on the control, outside both group boxes, so one set of captions
  /// serves both bars.
  /// </summary>
  private System.Windows.Forms.Label lowerFlangeInternalLabel;
  private System.Windows.Forms.Label webLabel;
  private System.Windows.Forms.Label upperFlangeInternalLabel;
  private System.Windows.Forms.Label upperFlangeExternalLabel;
  private System.Windows.Forms.Label lowerFlangeExternalLabel;
  /// <summary>
  /// Mirror of the primary group for the secondary bar, with the same five box and label pairs.
  /// </summary>
  private System.Windows.Forms.GroupBox weldsSecondaryBarGroupBox;
  private REX.Common.Engine.Controls.REXIndexLabel afdiSecondaryBarLabel;
  private REX.Controls.Forms.REXEditBox afdiSecondaryBarEditBox;
  private REX.Common.Engine.Controls.REXIndexLabel afdeSecondaryBarLabel;
  private REX.Common.Engine.Controls.REXIndexLabel afueSecondaryBarLabel;
  private REX.Common.Engine.Controls.REXIndexLabel afuiSecondaryBarLabel;
  private REX.Common.Engine.Controls.REXIndexLabel awSecondaryBarLabel;
  private REX.Controls.Forms.REXEditBox afuiSecondaryBarEditBox;
  private REX.Controls.Forms.REXEditBox afdeSecondaryBarEditBox;
  private REX.Controls.Forms.REXEditBox afueSecondaryBarEditBox;
  private REX.Controls.Forms.REXEditBox awSecondaryBarEditBox;
  private System.Windows.Forms.Label upperFlangeLabel;
  private System.Windows.Forms.Label lowerFlangeLabel;
  #endregion

  #region Constructors
  public UserControlWelds(REXExtension Ext) : base(Ext)
  {
    // InitializeComponent must come first, because it creates the boxes and pictureBox that the
    // initialization step after it works with.
    InitializeComponent();
    InitializeControl();
  }
  #endregion

  #region Public methods
  /// <summary>
  /// Writes one web value into both bars' boxes. It only updates the boxes; ThisData changes on the
  /// next SetData_Common.
  /// </summary>
  public void SetTheSameWebWelds(double aw)
  {
    // Both boxes receive the same base-unit value. Each box then shows that value in its own
    // registered unit.
    this.DFM.SetDataBase(this.awSecondaryBarEditBox, aw);
    this.DFM.SetDataBase(this.awPrimaryBarEditBox, aw);
  }

  /// <summary>
  /// Writes one flange value into all eight flange boxes, both bars and every upper or lower,
  /// external or internal position.
  /// </summary>
  public void SetTheSameFlangesWelds(double af)
  {
    // Only flange boxes are touched here; the web boxes keep their values unless
    // SetTheSameWebWelds is also called.
    this.DFM.SetDataBase(this.afuePrimaryBarEditBox, af);
    this.DFM.SetDataBase(this.afuiPrimaryBarEditBox, af);
    this.DFM.SetDataBase(this.afdePrimaryBarEditBox, af);
    this.DFM.SetDataBase(this.afdiPrimaryBarEditBox, af);
    this.DFM.SetDataBase(this.afueSecondaryBarEditBox, af);
    this.DFM.SetDataBase(this.afuiSecondaryBarEditBox, af);
    this.DFM.SetDataBase(this.afdeSecondaryBarEditBox, af);
    this.DFM.SetDataBase(this.afdiSecondaryBarEditBox, af);
  }
  #endregion

  #region Protected methods - InitializeControl
  protected override void InitializeControl_Common()
  {
    // One unit type is shared by all ten boxes, so changing it here changes the displayed unit of
    // every thickness on the tab.
    EUnitType unitType = EUnitType.UT_Length_Thin;

    // Each box is registered once. A new box would need its own AddUnitObject and SetBaseMinValue
    // calls here, plus matching lines in SetData_Common and SetDialog_Common.
    this.DFM.AddUnitObject(this.awPrimaryBarEditBox, unitType, 1);
    this.DFM.AddUnitObject(this.afuePrimaryBarEditBox, unitType, 1);
    this.DFM.AddUnitObject(this.afuiPrimaryBarEditBox, unitType, 1);
    this.DFM.AddUnitObject(this.afdePrimaryBarEditBox, unitType, 1);
    this.DFM.AddUnitObject(this.afdiPrimaryBarEditBox, unitType, 1);
    this.DFM.AddUnitObject(this.awSecondaryBarEditBox, unitType, 1);
    this.DFM.AddUnitObject(this.afueSecondaryBarEditBox, unitType, 1);
    this.DFM.AddUnitObject(this.afuiSecondaryBarEditBox, unitType, 1);
    this.DFM.AddUnitObject(this.afdeSecondaryBarEditBox, unitType, 1);
    this.DFM.AddUnitObject(this.afdiSecondaryBarEditBox, unitType, 1);

    // A minimum of 1e-12 base units instead of 0 rules out a zero thickness while still allowing
    // any practical positive one.
    this.DFM.SetBaseMinValue(this.awPrimaryBarEditBox, true, 1e-12);
    this.DFM.SetBaseMinValue(this.afuePrimaryBarEditBox, true, 1e-12);
    this.DFM.SetBaseMinValue(this.afuiPrimaryBarEditBox, true, 1e-12);
    this.DFM.SetBaseMinValue(this.afdePrimaryBarEditBox, true, 1e-12);
    this.DFM.SetBaseMinValue(this.afdiPrimaryBarEditBox, true, 1e-12);
    this.DFM.SetBaseMinValue(this.awSecondaryBarEditBox, true, 1e-12);
    this.DFM.SetBaseMinValue(this.afueSecondaryBarEditBox, true, 1e-12);
    this.DFM.SetBaseMinValue(this.afuiSecondaryBarEditBox, true, 1e-12);
    this.DFM.SetBaseMinValue(this.afdeSecondaryBarEditBox, true, 1e-12);
    this.DFM.SetBaseMinValue(this.afdiSecondaryBarEditBox, true, 1e-12);

    // This is the only place connImage is created. SetDialog_Common and the VisibleChanged handler
    // use it without a null check.
    this.connImage = new ImageDrawing(this.pictureBox, ImageDrawing.TabType.Welds);
  }
  #endregion

  #region Protected methods - SetData
  /// <summary>
  /// In symmetrical geometry the Left values are copied from Right, so whatever the secondary boxes
  /// hold is not stored.
  /// </summary>
  protected override void SetData_Common()
  {
    // Right values always come from the primary boxes, whether or not the geometry is symmetrical.
    this.ThisData.Welds.webThicknessRight = this.DFM.GetDataBase(this.awPrimaryBarEditBox);
    this.ThisData.Welds.upperFlangeExternalThicknessRight = this.DFM.GetDataBase(this.afuePrimaryBarEditBox);
    this.ThisData.Welds.upperFlangeInternalThicknessRight = this.DFM.GetDataBase(this.afuiPrimaryBarEditBox);
    this.ThisData.Welds.lowerFlangeExternalThicknessRight = this.DFM.GetDataBase(this.afdePrimaryBarEditBox);
    this.ThisData.Welds.lowerFlangeInternalThicknessRight = this.DFM.GetDataBase(this.afdiPrimaryBarEditBox);

    // Symmetry is read again on every save. Switching it off later restores the secondary boxes as
    // the Left source.
    if (this.ThisExtension.ControlGeom.Symmetrical())
    {
      // For example, if the primary web box holds 6 and the secondary holds 8, both
      // webThicknessRight and webThicknessLeft become 6.
      this.ThisData.Welds.webThicknessLeft = this.ThisData.Welds.webThicknessRight;
      this.ThisData.Welds.upperFlangeExternalThicknessLeft = this.ThisData.Welds.upperFlangeExternalThicknessRight;
      this.ThisData.Welds.upperFlangeInternalThicknessLeft = this.ThisData.Welds.upperFlangeInternalThicknessRight;
      this.ThisData.Welds.lowerFlangeExternalThicknessLeft = this.ThisData.Welds.lowerFlangeExternalThicknessRight;
      this.ThisData.Welds.lowerFlangeInternalThicknessLeft = this.ThisData.Welds.lowerFlangeInternalThicknessRight;
    }
    else
    {
      // In the asymmetric case each Left value is read on its own, with no check that it matches
      // or relates to the Right value.
      this.ThisData.Welds.webThicknessLeft = this.DFM.GetDataBase(this.awSecondaryBarEditBox);
      this.ThisData.Welds.upperFlangeExternalThicknessLeft = this.DFM.GetDataBase(this.afueSecondaryBarEditBox);
      this.ThisData.Welds.upperFlangeInternalThicknessLeft = this.DFM.GetDataBase(this.afuiSecondaryBarEditBox);
      this.ThisData.Welds.lowerFlangeExternalThicknessLeft = this.DFM.GetDataBase(this.afdeSecondaryBarEditBox);
      this.ThisData.Welds.lowerFlangeInternalThicknessLeft = this.DFM.GetDataBase(this.afdiSecondaryBarEditBox);
    }
  }
  #endregion

  #region Protected methods - SetDialog
  /// <summary>
  /// Both groups are filled even in symmetrical mode, so the disabled secondary boxes show the
  /// stored Left values.
  /// </summary>
  protected override void SetDialog_Common()
  {
    // Right values go to the primary boxes, matching the direction used by SetData_Common.
    this.DFM.SetDataBase(this.awPrimaryBarEditBox, this.ThisData.Welds.webThicknessRight);
    this.DFM.SetDataBase(this.afuePrimaryBarEditBox, this.ThisData.Welds.upperFlangeExternalThicknessRight);
    this.DFM.SetDataBase(this.afuiPrimaryBarEditBox, this.ThisData.Welds.upperFlangeInternalThicknessRight);
    this.DFM.SetDataBase(this.afdePrimaryBarEditBox, this.ThisData.Welds.lowerFlangeExternalThicknessRight);
    this.DFM.SetDataBase(this.afdiPrimaryBarEditBox, this.ThisData.Welds.lowerFlangeInternalThicknessRight);

    // Left values go to the secondary boxes. After a symmetrical save, these equal the Right
    // values just loaded above.
    this.DFM.SetDataBase(this.awSecondaryBarEditBox, this.ThisData.Welds.webThicknessLeft);
    this.DFM.SetDataBase(this.afueSecondaryBarEditBox, this.ThisData.Welds.upperFlangeExternalThicknessLeft);
    this.DFM.SetDataBase(this.afuiSecondaryBarEditBox, this.ThisData.Welds.upperFlangeInternalThicknessLeft);
    this.DFM.SetDataBase(this.afdeSecondaryBarEditBox, this.ThisData.Welds.lowerFlangeExternalThicknessLeft);
    this.DFM.SetDataBase(this.afdiSecondaryBarEditBox, this.ThisData.Welds.lowerFlangeInternalThicknessLeft);

    // redraw picture
    connImage.Draw(this.ThisData.General.subType);
  }
  #endregion

  #region Protected methods - SetLayout
  protected override void SetLayout_Common()
  {
    REXTools.UpdateUnitName(this.ThisExtension, this);
  }
  #endregion

  #region Dialog methods
  /// <summary>
  /// Enabled state is rebuilt from the picture parameters each time the tab is shown or hidden. A
  /// box is editable only if its joint is welded, the matching "same welds" option is off, and, for
  /// flanges, the matching plate bit is set.
  /// </summary>
  private void UserControlWelds_VisibleChanged(object sender, EventArgs e)
  {
    // Params is read once here, so enabling reflects whatever joint, plate and "same welds" state
    // the picture helper holds at the moment visibility changes.
    ImageDrawing.Parameters parameters = connImage.Params;

    // Index 0 is the primary bar. If the joint is not welded, the box is disabled regardless of
    // SameWebWelds.
    if (parameters.WebJoint[0] == ImageDrawing.Parameters.JointType.Welded)
      this.awPrimaryBarEditBox.Enabled = !parameters.SameWebWelds;
    else
      this.awPrimaryBarEditBox.Enabled = false;

    // Subtype C tests the down and up plate flags where other subtypes test left and right. Flags
    // 1 and 2 govern the primary bar, and 3 and 4 govern the secondary bar.
    int plateExist1 = this.ThisData.General.subType == EConnVertebraType.C ? ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST : ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
    int plateExist2 = this.ThisData.General.subType == EConnVertebraType.C ? ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST : ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST;
    int plateExist3 = this.ThisData.General.subType == EConnVertebraType.C ? ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST : ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST;
    int plateExist4 = this.ThisData.General.subType == EConnVertebraType.C ? ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST : ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST;

    // The upper and lower flanges of one bar test the same plate bits. For example, with only the
    // internal bit set, the "ue" and "de" boxes are disabled and the "ui" and "di" boxes are
    // enabled.
    if (parameters.FlangeUpJoint[0] == ImageDrawing.Parameters.JointType.Welded)
    {
      // Each flange box needs all three conditions at once: a welded joint, SameFlangesWelds off,
      // and a nonzero result when PlatesExist is ANDed with its plate bit.
      this.afuePrimaryBarEditBox.Enabled = parameters.SameFlangesWelds ? false : (parameters.PlatesExist & plateExist1) > 0 ? true : false;
      this.afuiPrimaryBarEditBox.Enabled = parameters.SameFlangesWelds ? false : (parameters.PlatesExist & plateExist2) > 0 ? true : false;
    }
    else
    {
      // A non-welded upper joint disables both upper boxes before the plate bits or
      // SameFlangesWelds are looked at.
      this.afuePrimaryBarEditBox.Enabled = false;
      this.afuiPrimaryBarEditBox.Enabled = false;
    }

    // The lower flange is gated by FlangeDownJoint but reuses plateExist1 and plateExist2, so a
    // plate bit change affects upper and lower boxes together.
    if (parameters.FlangeDownJoint[0] == ImageDrawing.Parameters.JointType.Welded)
    {
      this.afdePrimaryBarEditBox.Enabled = parameters.SameFlangesWelds ? false : (parameters.PlatesExist & plateExist1) > 0 ? true : false;
      this.afdiPrimaryBarEditBox.Enabled = parameters.SameFlangesWelds ? false : (parameters.PlatesExist & plateExist2) > 0 ? true : false;
    }
    else
    {
      this.afdePrimaryBarEditBox.Enabled = false;
      this.afdiPrimaryBarEditBox.Enabled = false;
    }

    // In symmetrical mode every secondary box is disabled, whatever its joint type, because its
    // value comes from the primary bar.
    bool symmetrical = this.ThisExtension.ControlGeom.Symmetrical(); // addtional verification in order to avoid misunderstanding at symmetrical mode

    // Because symmetrical is tested first, the secondary joint type is never consulted in
    // symmetrical mode. Index 1 is the secondary bar.
    if (!symmetrical && parameters.WebJoint[1] == ImageDrawing.Parameters.JointType.Welded)
      this.awSecondaryBarEditBox.Enabled = !parameters.SameWebWelds;
    else
      this.awSecondaryBarEditBox.Enabled = false;

    if (!symmetrical && parameters.FlangeUpJoint[1] == ImageDrawing.Parameters.JointType.Welded)
    {
      // The secondary bar uses plateExist3 and plateExist4 in place of the primary bar's first two
      // flags.
      this.afueSecondaryBarEditBox.Enabled = parameters.SameFlangesWelds ? false : (parameters.PlatesExist & plateExist3) > 0 ? true : false;
      this.afuiSecondaryBarEditBox.Enabled = parameters.SameFlangesWelds ? false : (parameters.PlatesExist & plateExist4) > 0 ? true : false;
    }
    else
    {
      // A non-welded secondary upper joint disables both secondary upper boxes.
      this.afueSecondaryBarEditBox.Enabled = false;
      this.afuiSecondaryBarEditBox.Enabled = false;
    }

    if (!symmetrical && parameters.FlangeDownJoint[1] == ImageDrawing.Parameters.JointType.Welded)
    {
      this.afdeSecondaryBarEditBox.Enabled = parameters.SameFlangesWelds ? false : (parameters.PlatesExist & plateExist3) > 0 ? true : false;
      this.afdiSecondaryBarEditBox.Enabled = parameters.SameFlangesWelds ? false : (parameters.PlatesExist & plateExist4) > 0 ? true : false;
    }
    else
    {
      // A non-welded secondary lower joint disables both secondary lower boxes.
      this.afdeSecondaryBarEditBox.Enabled = false;
      this.afdiSecondaryBarEditBox.Enabled = false;
    }

    // control OnDisable state
    EOnDisable onDisableState = EOnDisable.ShowText;

    // Primary boxes keep showing their text when disabled.
    this.awPrimaryBarEditBox.OnDisableAction = onDisableState;
    // These assignments run on every visibility change, so any OnDisableAction set on a primary
    // box elsewhere, including the designer value, is overwritten here.
    this.afuePrimaryBarEditBox.OnDisableAction = onDisableState;
    this.afuiPrimaryBarEditBox.OnDisableAction = onDisableState;
    this.afdePrimaryBarEditBox.OnDisableAction = onDisableState;
    this.afdiPrimaryBarEditBox.OnDisableAction = onDisableState;

    if (this.ThisExtension.ControlGeom.Symmetrical())
      onDisableState = EOnDisable.ShowText;

    // This must run after the Enabled flags above. A secondary box shows text when disabled only
    // while its primary counterpart is enabled; otherwise it is forced to N/A. In symmetrical mode
    // this lets a disabled secondary box display the mirrored primary value.
    this.awSecondaryBarEditBox.OnDisableAction = this.awPrimaryBarEditBox.Enabled ? onDisableState : EOnDisable.ForceNA;
    // For example, if the primary upper external joint is not welded, afuePrimaryBarEditBox is
    // disabled, so afueSecondaryBarEditBox gets ForceNA and shows N/A whenever it is disabled as
    // well.
    this.afueSecondaryBarEditBox.OnDisableAction = this.afuePrimaryBarEditBox.Enabled ? onDisableState : EOnDisable.ForceNA;
    this.afuiSecondaryBarEditBox.OnDisableAction = this.afuiPrimaryBarEditBox.Enabled ? onDisableState : EOnDisable.ForceNA;
    this.afdeSecondaryBarEditBox.OnDisableAction = this.afdePrimaryBarEditBox.Enabled ? onDisableState : EOnDisable.ForceNA;
    this.afdiSecondaryBarEditBox.OnDisableAction = this.afdiPrimaryBarEditBox.Enabled ? onDisableState : EOnDisable.ForceNA;
    // redraw picture
    connImage.ReDraw();
  }

  /// <summary>
  /// In symmetrical mode, leaving a primary box copies its value into the disabled secondary box so
  /// both groups stay identical. Only the primary boxes have these LostFocus handlers attached.
  /// </summary>
  private void awPrimaryBarEditBox_LostFocus(object sender, EventArgs e)
  {
    // Symmetry is queried on each focus loss rather than cached, so the copy follows the current
    // geometry setting.
    if (this.ThisExtension.ControlGeom.Symmetrical())
    {
      // Only the secondary box changes here; ThisData is written later by SetData_Common.
      this.DFM.SetDataBase(this.awSecondaryBarEditBox, this.DFM.GetDataBase(this.awPrimaryBarEditBox));
    }
  }

  /// <summary>
  /// Same mirroring as the web handler, applied to the upper external flange pair.
  /// </summary>
  private void afuePrimaryBarEditBox_LostFocus(object sender, EventArgs e)
  {
    if (this.ThisExtension.ControlGeom.Symmetrical())
    {
      this.DFM.SetDataBase(this.afueSecondaryBarEditBox, this.DFM.GetDataBase(this.afuePrimaryBarEditBox));
    }
  }

  /// <summary>
  /// Same mirroring, applied to the upper internal flange pair.
  /// </summary>
  private void afuiPrimaryBarEditBox_LostFocus(object sender, EventArgs e)
  {
    if (this.ThisExtension.ControlGeom.Symmetrical())
    {
      this.DFM.SetDataBase(this.afuiSecondaryBarEditBox, this.DFM.GetDataBase(this.afuiPrimaryBarEditBox));
    }
  }

  /// <summary>
  /// Same mirroring, applied to the lower external flange pair.
  /// </summary>
  private void afdePrimaryBarEditBox_LostFocus(object sender, EventArgs e)
  {
    if (this.ThisExtension.ControlGeom.Symmetrical())
    {
      this.DFM.SetDataBase(this.afdeSecondaryBarEditBox, this.DFM.GetDataBase(this.afdePrimaryBarEditBox));
    }
  }

  /// <summary>
  /// Same mirroring, applied to the lower internal flange pair.
  /// </summary>
  private void afdiPrimaryBarEditBox_LostFocus(object sender, EventArgs e)
  {
    if (this.ThisExtension.ControlGeom.Symmetrical())
    {
      this.DFM.SetDataBase(this.afdiSecondaryBarEditBox, this.DFM.GetDataBase(this.afdiPrimaryBarEditBox));
    }
  }
  #endregion

  #region Dispose
  protected override void Dispose(bool disposing)
  {
    // components holds designer-created components; the controls themselves are disposed through
    // the Controls collection by base.Dispose.
    if (disposing && (this.components != null)) this.components.Dispose();

    // base.Dispose runs whether or not disposing is true, so the base class always gets its turn
    // after components has been released.
    base.Dispose(disposing);
  }
  #endregion

  #region Designer
  /// <summary>
  /// Designer layout. Text and positions come from the resource file under each control's name, and
  /// the VisibleChanged and LostFocus handlers above are wired here. The ShowText OnDisableAction
  /// that the designer sets on every box is replaced on each visibility change, so disabled-box
  /// display has to be changed in that handler, not here.
  /// </summary>
  private void InitializeComponent()
  {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlWelds));
      this.pictureBox = new REX.Controls.Forms.REXPictureBox();
      this.afuePrimaryBarEditBox = new REX.Controls.Forms.REXEditBox();
      this.stiffEdit = new REX.Controls.Forms.REXEditBox();
      this.awPrimaryBarEditBox = new REX.Controls.Forms.REXEditBox();
      this.weldsPrimaryBarGroupBox = new System.Windows.Forms.GroupBox();
      this.afdiPrimaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.afdiPrimaryBarEditBox = new REX.Controls.Forms.REXEditBox();
      this.afdePrimaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.afuePrimaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.afuiPrimaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.awPrimaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.afuiPrimaryBarEditBox = new REX.Controls.Forms.REXEditBox();
      this.afdePrimaryBarEditBox = new REX.Controls.Forms.REXEditBox();
      this.lowerFlangeInternalLabel = new System.Windows.Forms.Label();
      this.webLabel = new System.Windows.Forms.Label();
      this.upperFlangeInternalLabel = new System.Windows.Forms.Label();
      this.upperFlangeExternalLabel = new System.Windows.Forms.Label();
      this.lowerFlangeExternalLabel = new System.Windows.Forms.Label();
      this.weldsSecondaryBarGroupBox = new System.Windows.Forms.GroupBox();
      this.afdiSecondaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.afdiSecondaryBarEditBox = new REX.Controls.Forms.REXEditBox();
      this.afdeSecondaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.afueSecondaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.afuiSecondaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.awSecondaryBarLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.afuiSecondaryBarEditBox = new REX.Controls.Forms.REXEditBox();
      this.afdeSecondaryBarEditBox = new REX.Controls.Forms.REXEditBox();
      this.afueSecondaryBarEditBox = new REX.Controls.Forms.REXEditBox();
      this.awSecondaryBarEditBox = new REX.Controls.Forms.REXEditBox();
      this.upperFlangeLabel = new System.Windows.Forms.Label();
      this.lowerFlangeLabel = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.weldsPrimaryBarGroupBox.SuspendLayout();
      this.weldsSecondaryBarGroupBox.SuspendLayout();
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
      // afuePrimaryBarEditBox
      // 
      this.afuePrimaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.afuePrimaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.afuePrimaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.afuePrimaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.afuePrimaryBarEditBox.Complex = false;
      this.afuePrimaryBarEditBox.ComplexSeparator = "\u00A0";
      this.afuePrimaryBarEditBox.ComplexSpaceSeparator = false;
      this.afuePrimaryBarEditBox.ComplexUnitOnEnd = false;
      this.afuePrimaryBarEditBox.CorrectValue = "";
      this.afuePrimaryBarEditBox.DataType = REX.Controls.Common.EControlType.Real;
      this.afuePrimaryBarEditBox.Epsilon = 0D;
      this.afuePrimaryBarEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.afuePrimaryBarEditBox, "afuePrimaryBarEditBox");
      this.afuePrimaryBarEditBox.MaxTokens = 0;
      this.afuePrimaryBarEditBox.MinTokens = 0;
      this.afuePrimaryBarEditBox.Name = "afuePrimaryBarEditBox";
      this.afuePrimaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowText;
      this.afuePrimaryBarEditBox.OriginalTextOnEnter = true;
      this.afuePrimaryBarEditBox.RangeMax = 0D;
      this.afuePrimaryBarEditBox.RangeMin = 0D;
      this.afuePrimaryBarEditBox.RememberCorrect = true;
      this.afuePrimaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
      this.afuePrimaryBarEditBox.RoundingIncrement = 0.01D;
      this.afuePrimaryBarEditBox.Separator = ",";
      this.afuePrimaryBarEditBox.Tag = "UC_SectionDim";
      this.afuePrimaryBarEditBox.LostFocus += new System.EventHandler(this.afuePrimaryBarEditBox_LostFocus);
      // 
      // stiffEdit
      // 
      this.stiffEdit.BackColor = System.Drawing.SystemColors.Window;
      this.stiffEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.stiffEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.stiffEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.stiffEdit.Complex = false;
      this.stiffEdit.ComplexSeparator = "\u00A0";
      this.stiffEdit.ComplexSpaceSeparator = false;
      this.stiffEdit.ComplexUnitOnEnd = false;
      this.stiffEdit.CorrectValue = "";
      this.stiffEdit.DataType = REX.Controls.Common.EControlType.Real;
      this.stiffEdit.Epsilon = 0D;
      this.stiffEdit.InvalidCharacters = "";
      resources.ApplyResources(this.stiffEdit, "stiffEdit");
      this.stiffEdit.MaxTokens = 0;
      this.stiffEdit.MinTokens = 0;
      this.stiffEdit.Name = "stiffEdit";
      this.stiffEdit.OnDisableAction = REX.Controls.Common.EOnDisable.ShowText;
      this.stiffEdit.OriginalTextOnEnter = true;
      this.stiffEdit.RangeMax = 0D;
      this.stiffEdit.RangeMin = 0D;
      this.stiffEdit.RememberCorrect = true;
      this.stiffEdit.RoundingFractional = REX.Controls.Common.EFractialRound.None;
      this.stiffEdit.RoundingIncrement = 0.01D;
      this.stiffEdit.Separator = ",";
      this.stiffEdit.Tag = "UC_SectionDim";
      // 
      // awPrimaryBarEditBox
      // 
      this.awPrimaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.awPrimaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.awPrimaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.awPrimaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.awPrimaryBarEditBox.Complex = false;
      this.awPrimaryBarEditBox.ComplexSeparator = "\u00A0";
      this.awPrimaryBarEditBox.ComplexSpaceSeparator = false;
      this.awPrimaryBarEditBox.ComplexUnitOnEnd = false;
      this.awPrimaryBarEditBox.CorrectValue = "";
      this.awPrimaryBarEditBox.DataType = REX.Controls.Common.EControlType.Real;
      this.awPrimaryBarEditBox.Epsilon = 0D;
      this.awPrimaryBarEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.awPrimaryBarEditBox, "awPrimaryBarEditBox");
      this.awPrimaryBarEditBox.MaxTokens = 0;
      this.awPrimaryBarEditBox.MinTokens = 0;
      this.awPrimaryBarEditBox.Name = "awPrimaryBarEditBox";
      this.awPrimaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowText;
      this.awPrimaryBarEditBox.OriginalTextOnEnter = true;
      this.awPrimaryBarEditBox.RangeMax = 0D;
      this.awPrimaryBarEditBox.RangeMin = 0D;
      this.awPrimaryBarEditBox.RememberCorrect = true;
      this.awPrimaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
      this.awPrimaryBarEditBox.RoundingIncrement = 0.01D;
      this.awPrimaryBarEditBox.Separator = ",";
      this.awPrimaryBarEditBox.Tag = "UC_SectionDim";
      this.awPrimaryBarEditBox.LostFocus += new System.EventHandler(this.awPrimaryBarEditBox_LostFocus);
      // 
      // weldsPrimaryBarGroupBox
      // 
      this.weldsPrimaryBarGroupBox.Controls.Add(this.afdiPrimaryBarLabel);
      this.weldsPrimaryBarGroupBox.Controls.Add(this.afdiPrimaryBarEditBox);
      this.weldsPrimaryBarGroupBox.Controls.Add(this.afdePrimaryBarLabel);
      this.weldsPrimaryBarGroupBox.Controls.Add(this.afuePrimaryBarLabel);
      this.weldsPrimaryBarGroupBox.Controls.Add(this.afuiPrimaryBarLabel);
      this.weldsPrimaryBarGroupBox.Controls.Add(this.awPrimaryBarLabel);
      this.weldsPrimaryBarGroupBox.Controls.Add(this.afuiPrimaryBarEditBox);
      this.weldsPrimaryBarGroupBox.Controls.Add(this.afdePrimaryBarEditBox);
      this.weldsPrimaryBarGroupBox.Controls.Add(this.afuePrimaryBarEditBox);
      this.weldsPrimaryBarGroupBox.Controls.Add(this.awPrimaryBarEditBox);
      this.weldsPrimaryBarGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this.weldsPrimaryBarGroupBox, "weldsPrimaryBarGroupBox");
      this.weldsPrimaryBarGroupBox.Name = "weldsPrimaryBarGroupBox";
      this.weldsPrimaryBarGroupBox.TabStop = false;
      // 
      // afdiPrimaryBarLabel
      // 
      resources.ApplyResources(this.afdiPrimaryBarLabel, "afdiPrimaryBarLabel");
      this.afdiPrimaryBarLabel.IndexCoeff = 0.9D;
      this.afdiPrimaryBarLabel.LeftAlign = false;
      this.afdiPrimaryBarLabel.Name = "afdiPrimaryBarLabel";
      // 
      // afdiPrimaryBarEditBox
      // 
      this.afdiPrimaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.afdiPrimaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.afdiPrimaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.afdiPrimaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.afdiPrimaryBarEditBox.Complex = false;
      this.afdiPrimaryBarEditBox.ComplexSeparator = "\u00A0";
      this.afdiPrimaryBarEditBox.ComplexSpaceSeparator = false;
      this.afdiPrimaryBarEditBox.ComplexUnitOnEnd = false;
      this.afdiPrimaryBarEditBox.CorrectValue = "";
      this.afdiPrimaryBarEditBox.DataType = REX.Controls.Common.EControlType.Real;
      this.afdiPrimaryBarEditBox.Epsilon = 0D;
      this.afdiPrimaryBarEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.afdiPrimaryBarEditBox, "afdiPrimaryBarEditBox");
      this.afdiPrimaryBarEditBox.MaxTokens = 0;
      this.afdiPrimaryBarEditBox.MinTokens = 0;
      this.afdiPrimaryBarEditBox.Name = "afdiPrimaryBarEditBox";
      this.afdiPrimaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowText;
      this.afdiPrimaryBarEditBox.OriginalTextOnEnter = true;
      this.afdiPrimaryBarEditBox.RangeMax = 0D;
      this.afdiPrimaryBarEditBox.RangeMin = 0D;
      this.afdiPrimaryBarEditBox.RememberCorrect = true;
      this.afdiPrimaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
      this.afdiPrimaryBarEditBox.RoundingIncrement = 0.01D;
      this.afdiPrimaryBarEditBox.Separator = ",";
      this.afdiPrimaryBarEditBox.Tag = "UC_SectionDim";
      this.afdiPrimaryBarEditBox.LostFocus += new System.EventHandler(this.afdiPrimaryBarEditBox_LostFocus);
      // 
      // afdePrimaryBarLabel
      // 
      resources.ApplyResources(this.afdePrimaryBarLabel, "afdePrimaryBarLabel");
      this.afdePrimaryBarLabel.IndexCoeff = 0.9D;
      this.afdePrimaryBarLabel.LeftAlign = false;
      this.afdePrimaryBarLabel.Name = "afdePrimaryBarLabel";
      // 
      // afuePrimaryBarLabel
      // 
      this.afuePrimaryBarLabel.IndexCoeff = 0.9D;
      this.afuePrimaryBarLabel.LeftAlign = false;
      resources.ApplyResources(this.afuePrimaryBarLabel, "afuePrimaryBarLabel");
      this.afuePrimaryBarLabel.Name = "afuePrimaryBarLabel";
      // 
      // afuiPrimaryBarLabel
      // 
      resources.ApplyResources(this.afuiPrimaryBarLabel, "afuiPrimaryBarLabel");
      this.afuiPrimaryBarLabel.IndexCoeff = 0.9D;
      this.afuiPrimaryBarLabel.LeftAlign = false;
      this.afuiPrimaryBarLabel.Name = "afuiPrimaryBarLabel";
      // 
      // awPrimaryBarLabel
      // 
      this.awPrimaryBarLabel.IndexCoeff = 0.9D;
      this.awPrimaryBarLabel.LeftAlign = false;
      resources.ApplyResources(this.awPrimaryBarLabel, "awPrimaryBarLabel");
      this.awPrimaryBarLabel.Name = "awPrimaryBarLabel";
      // 
      // afuiPrimaryBarEditBox
      // 
      this.afuiPrimaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.afuiPrimaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.afuiPrimaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.afuiPrimaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.afuiPrimaryBarEditBox.Complex = false;
      this.afuiPrimaryBarEditBox.ComplexSeparator = "\u00A0";
      this.afuiPrimaryBarEditBox.ComplexSpaceSeparator = false;
      this.afuiPrimaryBarEditBox.ComplexUnitOnEnd = false;
      this.afuiPrimaryBarEditBox.CorrectValue = "";
      this.afuiPrimaryBarEditBox.DataType = REX.Controls.Common.EControlType.Real;
      this.afuiPrimaryBarEditBox.Epsilon = 0D;
      this.afuiPrimaryBarEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.afuiPrimaryBarEditBox, "afuiPrimaryBarEditBox");
      this.afuiPrimaryBarEditBox.MaxTokens = 0;
      this.afuiPrimaryBarEditBox.MinTokens = 0;
      this.afuiPrimaryBarEditBox.Name = "afuiPrimaryBarEditBox";
      this.afuiPrimaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowText;
      this.afuiPrimaryBarEditBox.OriginalTextOnEnter = true;
      this.afuiPrimaryBarEditBox.RangeMax = 0D;
      this.afuiPrimaryBarEditBox.RangeMin = 0D;
      this.afuiPrimaryBarEditBox.RememberCorrect = true;
      this.afuiPrimaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
      this.afuiPrimaryBarEditBox.RoundingIncrement = 0.01D;
      this.afuiPrimaryBarEditBox.Separator = ",";
      this.afuiPrimaryBarEditBox.Tag = "UC_SectionDim";
      this.afuiPrimaryBarEditBox.LostFocus += new System.EventHandler(this.afuiPrimaryBarEditBox_LostFocus);
      // 
      // afdePrimaryBarEditBox
      // 
      this.afdePrimaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.afdePrimaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.afdePrimaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.afdePrimaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.afdePrimaryBarEditBox.Complex = false;
      this.afdePrimaryBarEditBox.ComplexSeparator = "\u00A0";
      this.afdePrimaryBarEditBox.ComplexSpaceSeparator = false;
      this.afdePrimaryBarEditBox.ComplexUnitOnEnd = false;
      this.afdePrimaryBarEditBox.CorrectValue = "";
      this.afdePrimaryBarEditBox.DataType = REX.Controls.Common.EControlType.Real;
      this.afdePrimaryBarEditBox.Epsilon = 0D;
      this.afdePrimaryBarEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.afdePrimaryBarEditBox, "afdePrimaryBarEditBox");
      this.afdePrimaryBarEditBox.MaxTokens = 0;
      this.afdePrimaryBarEditBox.MinTokens = 0;
      this.afdePrimaryBarEditBox.Name = "afdePrimaryBarEditBox";
      this.afdePrimaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowText;
      this.afdePrimaryBarEditBox.OriginalTextOnEnter = true;
      this.afdePrimaryBarEditBox.RangeMax = 0D;
      this.afdePrimaryBarEditBox.RangeMin = 0D;
      this.afdePrimaryBarEditBox.RememberCorrect = true;
      this.afdePrimaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
      this.afdePrimaryBarEditBox.RoundingIncrement = 0.01D;
      this.afdePrimaryBarEditBox.Separator = ",";
      this.afdePrimaryBarEditBox.Tag = "UC_SectionDim";
      this.afdePrimaryBarEditBox.LostFocus += new System.EventHandler(this.afdePrimaryBarEditBox_LostFocus);
      // 
      // lowerFlangeInternalLabel
      // 
      resources.ApplyResources(this.lowerFlangeInternalLabel, "lowerFlangeInternalLabel");
      this.lowerFlangeInternalLabel.Name = "lowerFlangeInternalLabel";
      // 
      // webLabel
      // 
      resources.ApplyResources(this.webLabel, "webLabel");
      this.webLabel.Name = "webLabel";
      // 
      // upperFlangeInternalLabel
      // 
      resources.ApplyResources(this.upperFlangeInternalLabel, "upperFlangeInternalLabel");
      this.upperFlangeInternalLabel.Name = "upperFlangeInternalLabel";
      // 
      // upperFlangeExternalLabel
      // 
      resources.ApplyResources(this.upperFlangeExternalLabel, "upperFlangeExternalLabel");
      this.upperFlangeExternalLabel.Name = "upperFlangeExternalLabel";
      // 
      // lowerFlangeExternalLabel
      // 
      resources.ApplyResources(this.lowerFlangeExternalLabel, "lowerFlangeExternalLabel");
      this.lowerFlangeExternalLabel.Name = "lowerFlangeExternalLabel";
      // 
      // weldsSecondaryBarGroupBox
      // 
      this.weldsSecondaryBarGroupBox.Controls.Add(this.afdiSecondaryBarLabel);
      this.weldsSecondaryBarGroupBox.Controls.Add(this.afdiSecondaryBarEditBox);
      this.weldsSecondaryBarGroupBox.Controls.Add(this.afdeSecondaryBarLabel);
      this.weldsSecondaryBarGroupBox.Controls.Add(this.afueSecondaryBarLabel);
      this.weldsSecondaryBarGroupBox.Controls.Add(this.afuiSecondaryBarLabel);
      this.weldsSecondaryBarGroupBox.Controls.Add(this.awSecondaryBarLabel);
      this.weldsSecondaryBarGroupBox.Controls.Add(this.afuiSecondaryBarEditBox);
      this.weldsSecondaryBarGroupBox.Controls.Add(this.afdeSecondaryBarEditBox);
      this.weldsSecondaryBarGroupBox.Controls.Add(this.afueSecondaryBarEditBox);
      this.weldsSecondaryBarGroupBox.Controls.Add(this.awSecondaryBarEditBox);
      this.weldsSecondaryBarGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this.weldsSecondaryBarGroupBox, "weldsSecondaryBarGroupBox");
      this.weldsSecondaryBarGroupBox.Name = "weldsSecondaryBarGroupBox";
      this.weldsSecondaryBarGroupBox.TabStop = false;
      // 
      // afdiSecondaryBarLabel
      // 
      resources.ApplyResources(this.afdiSecondaryBarLabel, "afdiSecondaryBarLabel");
      this.afdiSecondaryBarLabel.IndexCoeff = 0.9D;
      this.afdiSecondaryBarLabel.LeftAlign = false;
      this.afdiSecondaryBarLabel.Name = "afdiSecondaryBarLabel";
      // 
      // afdiSecondaryBarEditBox
      // 
      this.afdiSecondaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.afdiSecondaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.afdiSecondaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.afdiSecondaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.afdiSecondaryBarEditBox.Complex = false;
      this.afdiSecondaryBarEditBox.ComplexSeparator = "\u00A0";
      this.afdiSecondaryBarEditBox.ComplexSpaceSeparator = false;
      this.afdiSecondaryBarEditBox.ComplexUnitOnEnd = false;
      this.afdiSecondaryBarEditBox.CorrectValue = "";
      this.afdiSecondaryBarEditBox.DataType = REX.Controls.Common.EControlType.Real;
      this.afdiSecondaryBarEditBox.Epsilon = 0D;
      this.afdiSecondaryBarEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.afdiSecondaryBarEditBox, "afdiSecondaryBarEditBox");
      this.afdiSecondaryBarEditBox.MaxTokens = 0;
      this.afdiSecondaryBarEditBox.MinTokens = 0;
      this.afdiSecondaryBarEditBox.Name = "afdiSecondaryBarEditBox";
      this.afdiSecondaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowText;
      this.afdiSecondaryBarEditBox.OriginalTextOnEnter = true;
      this.afdiSecondaryBarEditBox.RangeMax = 0D;
      this.afdiSecondaryBarEditBox.RangeMin = 0D;
      this.afdiSecondaryBarEditBox.RememberCorrect = true;
      this.afdiSecondaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
      this.afdiSecondaryBarEditBox.RoundingIncrement = 0.01D;
      this.afdiSecondaryBarEditBox.Separator = ",";
      this.afdiSecondaryBarEditBox.Tag = "UC_SectionDim";
      // 
      // afdeSecondaryBarLabel
      // 
      resources.ApplyResources(this.afdeSecondaryBarLabel, "afdeSecondaryBarLabel");
      this.afdeSecondaryBarLabel.IndexCoeff = 0.9D;
      this.afdeSecondaryBarLabel.LeftAlign = false;
      this.afdeSecondaryBarLabel.Name = "afdeSecondaryBarLabel";
      // 
      // afueSecondaryBarLabel
      // 
      resources.ApplyResources(this.afueSecondaryBarLabel, "afueSecondaryBarLabel");
      this.afueSecondaryBarLabel.IndexCoeff = 0.9D;
      this.afueSecondaryBarLabel.LeftAlign = false;
      this.afueSecondaryBarLabel.Name = "afueSecondaryBarLabel";
      // 
      // afuiSecondaryBarLabel
      // 
      resources.ApplyResources(this.afuiSecondaryBarLabel, "afuiSecondaryBarLabel");
      this.afuiSecondaryBarLabel.IndexCoeff = 0.9D;
      this.afuiSecondaryBarLabel.LeftAlign = false;
      this.afuiSecondaryBarLabel.Name = "afuiSecondaryBarLabel";
      // 
      // awSecondaryBarLabel
      // 
      resources.ApplyResources(this.awSecondaryBarLabel, "awSecondaryBarLabel");
      this.awSecondaryBarLabel.IndexCoeff = 0.9D;
      this.awSecondaryBarLabel.LeftAlign = false;
      this.awSecondaryBarLabel.Name = "awSecondaryBarLabel";
      // 
      // afuiSecondaryBarEditBox
      // 
      this.afuiSecondaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.afuiSecondaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.afuiSecondaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.afuiSecondaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.afuiSecondaryBarEditBox.Complex = false;
      this.afuiSecondaryBarEditBox.ComplexSeparator = "\u00A0";
      this.afuiSecondaryBarEditBox.ComplexSpaceSeparator = false;
      this.afuiSecondaryBarEditBox.ComplexUnitOnEnd = false;
      this.afuiSecondaryBarEditBox.CorrectValue = "";
      this.afuiSecondaryBarEditBox.DataType = REX.Controls.Common.EControlType.Real;
      this.afuiSecondaryBarEditBox.Epsilon = 0D;
      this.afuiSecondaryBarEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.afuiSecondaryBarEditBox, "afuiSecondaryBarEditBox");
      this.afuiSecondaryBarEditBox.MaxTokens = 0;
      this.afuiSecondaryBarEditBox.MinTokens = 0;
      this.afuiSecondaryBarEditBox.Name = "afuiSecondaryBarEditBox";
      this.afuiSecondaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowText;
      this.afuiSecondaryBarEditBox.OriginalTextOnEnter = true;
      this.afuiSecondaryBarEditBox.RangeMax = 0D;
      this.afuiSecondaryBarEditBox.RangeMin = 0D;
      this.afuiSecondaryBarEditBox.RememberCorrect = true;
      this.afuiSecondaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
      this.afuiSecondaryBarEditBox.RoundingIncrement = 0.01D;
      this.afuiSecondaryBarEditBox.Separator = ",";
      this.afuiSecondaryBarEditBox.Tag = "UC_SectionDim";
      // 
      // afdeSecondaryBarEditBox
      // 
      this.afdeSecondaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.afdeSecondaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.afdeSecondaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.afdeSecondaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.afdeSecondaryBarEditBox.Complex = false;
      this.afdeSecondaryBarEditBox.ComplexSeparator = "\u00A0";
      this.afdeSecondaryBarEditBox.ComplexSpaceSeparator = false;
      this.afdeSecondaryBarEditBox.ComplexUnitOnEnd = false;
      this.afdeSecondaryBarEditBox.CorrectValue = "";
      this.afdeSecondaryBarEditBox.DataType = REX.Controls.Common.EControlType.Real;
      this.afdeSecondaryBarEditBox.Epsilon = 0D;
      this.afdeSecondaryBarEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.afdeSecondaryBarEditBox, "afdeSecondaryBarEditBox");
      this.afdeSecondaryBarEditBox.MaxTokens = 0;
      this.afdeSecondaryBarEditBox.MinTokens = 0;
      this.afdeSecondaryBarEditBox.Name = "afdeSecondaryBarEditBox";
      this.afdeSecondaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowText;
      this.afdeSecondaryBarEditBox.OriginalTextOnEnter = true;
      this.afdeSecondaryBarEditBox.RangeMax = 0D;
      this.afdeSecondaryBarEditBox.RangeMin = 0D;
      this.afdeSecondaryBarEditBox.RememberCorrect = true;
      this.afdeSecondaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
      this.afdeSecondaryBarEditBox.RoundingIncrement = 0.01D;
      this.afdeSecondaryBarEditBox.Separator = ",";
      this.afdeSecondaryBarEditBox.Tag = "UC_SectionDim";
      // 
      // afueSecondaryBarEditBox
      // 
      this.afueSecondaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.afueSecondaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.afueSecondaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.afueSecondaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.afueSecondaryBarEditBox.Complex = false;
      this.afueSecondaryBarEditBox.ComplexSeparator = "\u00A0";
      this.afueSecondaryBarEditBox.ComplexSpaceSeparator = false;
      this.afueSecondaryBarEditBox.ComplexUnitOnEnd = false;
      this.afueSecondaryBarEditBox.CorrectValue = "";
      this.afueSecondaryBarEditBox.DataType = REX.Controls.Common.EControlType.Real;
      this.afueSecondaryBarEditBox.Epsilon = 0D;
      this.afueSecondaryBarEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.afueSecondaryBarEditBox, "afueSecondaryBarEditBox");
      this.afueSecondaryBarEditBox.MaxTokens = 0;
      this.afueSecondaryBarEditBox.MinTokens = 0;
      this.afueSecondaryBarEditBox.Name = "afueSecondaryBarEditBox";
      this.afueSecondaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowText;
      this.afueSecondaryBarEditBox.OriginalTextOnEnter = true;
      this.afueSecondaryBarEditBox.RangeMax = 0D;
      this.afueSecondaryBarEditBox.RangeMin = 0D;
      this.afueSecondaryBarEditBox.RememberCorrect = true;
      this.afueSecondaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
      this.afueSecondaryBarEditBox.RoundingIncrement = 0.01D;
      this.afueSecondaryBarEditBox.Separator = ",";
      this.afueSecondaryBarEditBox.Tag = "UC_SectionDim";
      // 
      // awSecondaryBarEditBox
      // 
      this.awSecondaryBarEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.awSecondaryBarEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.awSecondaryBarEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.awSecondaryBarEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.awSecondaryBarEditBox.Complex = false;
      this.awSecondaryBarEditBox.ComplexSeparator = "\u00A0";
      this.awSecondaryBarEditBox.ComplexSpaceSeparator = false;
      this.awSecondaryBarEditBox.ComplexUnitOnEnd = false;
      this.awSecondaryBarEditBox.CorrectValue = "";
      this.awSecondaryBarEditBox.DataType = REX.Controls.Common.EControlType.Real;
      this.awSecondaryBarEditBox.Epsilon = 0D;
      this.awSecondaryBarEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.awSecondaryBarEditBox, "awSecondaryBarEditBox");
      this.awSecondaryBarEditBox.MaxTokens = 0;
      this.awSecondaryBarEditBox.MinTokens = 0;
      this.awSecondaryBarEditBox.Name = "awSecondaryBarEditBox";
      this.awSecondaryBarEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ShowText;
      this.awSecondaryBarEditBox.OriginalTextOnEnter = true;
      this.awSecondaryBarEditBox.RangeMax = 0D;
      this.awSecondaryBarEditBox.RangeMin = 0D;
      this.awSecondaryBarEditBox.RememberCorrect = true;
      this.awSecondaryBarEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
      this.awSecondaryBarEditBox.RoundingIncrement = 0.01D;
      this.awSecondaryBarEditBox.Separator = ",";
      this.awSecondaryBarEditBox.Tag = "UC_SectionDim";
      // 
      // upperFlangeLabel
      // 
      resources.ApplyResources(this.upperFlangeLabel, "upperFlangeLabel");
      this.upperFlangeLabel.Name = "upperFlangeLabel";
      // 
      // lowerFlangeLabel
      // 
      resources.ApplyResources(this.lowerFlangeLabel, "lowerFlangeLabel");
      this.lowerFlangeLabel.Name = "lowerFlangeLabel";
      // 
      // UserControlWelds
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lowerFlangeLabel);
      this.Controls.Add(this.upperFlangeLabel);
      this.Controls.Add(this.weldsSecondaryBarGroupBox);
      this.Controls.Add(this.lowerFlangeInternalLabel);
      this.Controls.Add(this.webLabel);
      this.Controls.Add(this.upperFlangeInternalLabel);
      this.Controls.Add(this.upperFlangeExternalLabel);
      this.Controls.Add(this.lowerFlangeExternalLabel);
      this.Controls.Add(this.weldsPrimaryBarGroupBox);
      this.Controls.Add(this.pictureBox);
      this.Name = "UserControlWelds";
      this.VisibleChanged += new System.EventHandler(this.UserControlWelds_VisibleChanged);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.weldsPrimaryBarGroupBox.ResumeLayout(false);
      this.weldsPrimaryBarGroupBox.PerformLayout();
      this.weldsSecondaryBarGroupBox.ResumeLayout(false);
      this.weldsSecondaryBarGroupBox.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

  }
  #endregion
}
