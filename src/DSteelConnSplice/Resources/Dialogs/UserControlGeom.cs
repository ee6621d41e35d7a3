/*
 * Implements the geometry tab of a steel splice dialog. The tab edits whether the two bars are
 * treated as symmetrical, the s1 and s2 distances, which connecting plates exist (web plate, inner
 * and outer flange plates) and whether each side of each plate group is bolted or welded. Plate
 * choices live in one bit set, connImage.Params.PlatesExist, and in the side-indexed WebJoint,
 * FlangeUpJoint and FlangeDownJoint arrays of the ImageDrawing. SetDialog_* copies ThisData into
 * the controls and that drawing state, and SetData_* copies it back. The connecting-plates combo
 * is rebuilt from what the two bar sections allow; OnConnectingPlates turns an item into plate
 * bits and ConnectingPlatesIndex turns bits back into an item. Handlers check onSetFlag so that
 * code-driven updates skip their side effects, and most changes end in ShowProperTabs, which shows
 * or hides the dependent layout items, followed by a redraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using REX.Common;
using REX.Common.Robot;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;
using REX.Controls.Common;

using Autodesk.REX.Framework;

using RobotOM;

using REX.Common.Robot.Components;
using REX.Controls.Forms;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
  /// <summary>
  /// The primary bar is the right side (beam to beam) or the lower side (column to column), and the
  /// secondary bar is the left or upper side, as the group titles set in SetDialog_Common show.
  /// Throughout, the primary bar maps to BoltJointSide.Right and the secondary bar to
  /// BoltJointSide.Left in the joint arrays. ThisData, ThisExtension, ThisMainExtension, DFM and
  /// CurrentFactory come from UserControlBaseClass.
  /// </summary>
  internal class UserControlGeom : UserControlBaseClass
  {
    /// <summary>
    /// Tolerance for the section dimension comparisons in DifferentBarsFunctionality. For example,
    /// heights 300 and 300.0005 differ by 0.0005, which is below 0.001, so they count as equal.
    /// </summary>
    private const double EPS_H = 0.001;
    public delegate void OnWebPlateOneSidedOnly(bool only);

    /// <summary>
    /// Created only in InitializeControl_Robot, so it stays null when only the code-independent
    /// initialisation runs.
    /// </summary>
    public UserControlJointNoName controlRobotJointNoName;
    /// <summary>
    /// Filled through SetOnWebPlateOneSidedOnly. It is only invoked from
    /// DifferentBarsFunctionality, after a null check, so having no subscriber is allowed.
    /// </summary>
    private OnWebPlateOneSidedOnly onWebPlateOneSidedOnly = null;
    /// <summary>
    /// Profile editor for the left or upper bar. In symmetrical mode its material combo is kept in
    /// step with controlPrimaryBar by the two material handlers.
    /// </summary>
    private UserControlRobotElemWithLabels controlSecondaryBar;
    /// <summary>
    /// Profile editor for the right or lower bar. Both editors are built in InitializeControl_Robot
    /// with the same component type.
    /// </summary>
    private UserControlRobotElemWithLabels controlPrimaryBar;

    /// <summary>
    /// Written only by DifferentBarsFunctionality from the two sections and read by
    /// FillConnectingPlatesCombo to decide which plate schemes to offer. They start as true, so
    /// every scheme allowed by the section type is listed until the first recomputation.
    /// </summary>
    bool webPlatesCanExist = true, 
      internalFlangePlatesCanExist = true, 
      externalFlangePlatesCanExist = true;

    /// <summary>
    /// True while code itself is filling controls. The combo and checkbox handlers then return
    /// early, so code-driven selections neither write back into connImage nor redraw.
    /// SetStatusControls also sets it and ends by setting it to false, which affects any caller
    /// that had set it earlier.
    /// </summary>
    bool onSetFlag = false;
    /// <summary>
    /// The drawing object that holds the shared plate state (PlatesExist, TypeSec, joint arrays,
    /// CalcCode). Almost every method here reads or writes its Params before calling Draw or
    /// ReDraw.
    /// </summary>
    ImageDrawing connImage;

    /// <summary>
    /// The order matters: InitializeComponent creates the edit boxes and picture box that
    /// InitializeControl then registers with DFM and wraps in an ImageDrawing.
    /// </summary>
    public UserControlGeom(REXExtension Ext)
      : base(Ext)
    {
      InitializeComponent();
      InitializeControl();
      connectingPlatesCombo.AdjustToCurrentResolution();
    }

    /// <summary>
    /// Registers s1EditBox and s2EditBox with DFM as section-dimension fields with one decimal
    /// place. DFM.GetDataBase and SetDataBase can then convert between displayed units and stored
    /// values. It also creates the drawing used by every later method.
    /// </summary>
    protected override void InitializeControl_Common()
    {
      IUnitObject itemData;

      EUnitType unityType = EUnitType.UT_Section_Dim;
      int decPlaces = 1;
      itemData = s1EditBox;
      DFM.AddUnitObject((Control)itemData, unityType, decPlaces);
      itemData = s2EditBox;
      DFM.AddUnitObject((Control)itemData, unityType, decPlaces);

      // slika priključka
      connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.Geometry);


      // Sets the s2 caption from the current subtype. SetDialog_Common calls it again once
      // ThisData has been loaded.
      SetTextControls();
    }

    /// <summary>
    /// Without the Robot-specific child controls, only the shared unit fields and the drawing are
    /// set up.
    /// </summary>
    protected override void InitializeControl_CodeIndependent()
    {
      InitializeControl_Common();
    }

    protected override void InitializeControl_Robot()
    {
      // The common part runs first so connImage and the unit fields exist before the child
      // controls are added.
      InitializeControl_Common();

      // The joint number/name editor and the two bar profile editors are hosted in panels that the
      // designer created.
      controlRobotJointNoName = new UserControlJointNoName(ThisExtension);
      jointNoNamePanel.Controls.Add(controlRobotJointNoName);

      controlSecondaryBar = new UserControlRobotElemWithLabels(this.ThisExtension, (IRJointComponentType)12);
      secondaryBarPanel.Controls.Add(controlSecondaryBar);
      controlPrimaryBar = new UserControlRobotElemWithLabels(this.ThisExtension, (IRJointComponentType)12);
      primaryBarPanel.Controls.Add(controlPrimaryBar);
    }

    /// <summary>
    /// Uses +=, so every call adds one more subscriber. Passing the same delegate twice makes it
    /// run twice per notification.
    /// </summary>
    public void SetOnWebPlateOneSidedOnly(OnWebPlateOneSidedOnly onWebPlateOneSidedOnly)
    {
      this.onWebPlateOneSidedOnly += onWebPlateOneSidedOnly;
    }

    /// <summary>
    /// Reads the checkbox directly rather than ThisData.General.symmetrical. Between a code change
    /// of the checkbox and the next SetData the two can differ.
    /// </summary>
    public bool Symmetrical()
    {
      return symmetricalCheckBox.Checked;
    }

    /// <summary>
    /// Returns s1 as DFM converts it from the displayed text to the stored unit.
    /// </summary>
    public double GetDistanceBetweenBarsEdge()
    {
      return DFM.GetDataBase(s1EditBox);
    }


    /// <summary>
    /// Selects materialName in both profile editors, but only where the name is in that combo's
    /// list; if it is absent (IndexOf gives -1), that selection is left unchanged. Changing the
    /// index raises the editor's SelectedIndexChanged, which in symmetrical mode also copies the
    /// index to the other editor.
    /// </summary>
    public void SetTheSameMaterial(string materialName)
    {
      int i = controlPrimaryBar.usrCtrlProfileLabels.materialCombo.Items.IndexOf(materialName);
      if (i > -1)
      {
        controlPrimaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = i;
      }
      i = controlSecondaryBar.usrCtrlProfileLabels.materialCombo.Items.IndexOf(materialName);
      if (i > -1)
      {
        controlSecondaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = i;
      }

      // When CurrentFactory is null, only the combos change. Otherwise both splice profiles get
      // the material name as given, even if a combo did not list it.
      RobotSpliceFactory factory = (RobotSpliceFactory)CurrentFactory;
      if (factory != null)
      {
        factory.JointSplice.PrimaryProfile.Material = materialName;
        factory.JointSplice.SecondaryProfile.Material = materialName;
      }
    }

    /// <summary>
    /// Chooses the calculation code used by the drawing: Code508 gives Code_PN90, and any other
    /// code gives Code_EC32.
    /// </summary>
    public void SetCodeNumber(JointCodeNumber code)
    {
      if (code == JointCodeNumber.Code508)
      {
        connImage.Params.CalcCode = ImageDrawing.Parameters.Calc_Code.Code_PN90;
      }
      else
      {
        connImage.Params.CalcCode = ImageDrawing.Parameters.Calc_Code.Code_EC32;
      }
    }
    /// <summary>
    /// Dohvat podataka sa kontrola
    /// </summary>
    protected override object Query_Common(string query, params object[] args)
    {
      // No query string is handled. Every query falls to default and the method returns null.
      switch (query)
      {
        default:
          break;
      }

      return null;
    }

    /// <summary>
    /// Prihvat podataka sa kontrola
    /// </summary>
    protected override void SetData_Common()
    {
      // Copies the controls into ThisData. The two distances go through DFM so they are stored in
      // base units.
      ThisData.General.symmetrical = symmetricalCheckBox.Checked;
      ThisData.General.alignUpperBarsEdge = alignUpperBarsEdgesCheckBox.Checked;
      ThisData.General.distanceBetweenBarsEdge = DFM.GetDataBase(s1EditBox);
      ThisData.General.distanceFromBarAxis = DFM.GetDataBase(s2EditBox);

      // Plates[0] is the web plate. The test masks one bit of PlatesExist, so for example a value
      // holding only the web bit sets Plates[0].exist to true and leaves the flange entries false.
      ThisData.Plates[0].exist = (connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0;
      // Plates[1] and [2] are the outer and inner plates on the up side (beam to beam) or the
      // right side (column to column); Plates[3] and [4] are the outer and inner plates on the
      // down or left side. SetDialog_Common uses the same mapping in reverse.
      if (ThisData.General.subType == Data.GeneralParams.SubType.beam2beam)
      {
        ThisData.Plates[3].exist = (connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0;
        ThisData.Plates[4].exist = (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0;

        ThisData.Plates[1].exist = (connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0;
        ThisData.Plates[2].exist = (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0;
      }
      else
      {
        ThisData.Plates[3].exist = (connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0;
        ThisData.Plates[4].exist = (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0;

        ThisData.Plates[1].exist = (connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0;
        ThisData.Plates[2].exist = (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0;
      }

      // The secondary web joint type comes from the left web joint when a web plate exists.
      // Otherwise it comes from the left upper-flange joint, so the field still receives a value.
      // A joint value outside Bolted and Welded leaves the stored type unchanged.
      if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0)
      {
        switch (connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            ThisData.General.secondaryWebJointType = Data.GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            ThisData.General.secondaryWebJointType = Data.GeneralParams.JointType.Welded;
            break;
          default:
            break;
        }
      }
      else
      {
        switch (connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            ThisData.General.secondaryWebJointType = Data.GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            ThisData.General.secondaryWebJointType = Data.GeneralParams.JointType.Welded;
            break;
          default:
            break;
        }
      }

      // The same choice for the primary (right) side: the right web joint when the web bit is set,
      // otherwise the right upper-flange joint.
      if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0)
      {
        switch (connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            ThisData.General.primaryWebJointType = Data.GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            ThisData.General.primaryWebJointType = Data.GeneralParams.JointType.Welded;
            break;
          default:
            break;
        }
      }
      else
      {
        switch (connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            ThisData.General.primaryWebJointType = Data.GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            ThisData.General.primaryWebJointType = Data.GeneralParams.JointType.Welded;
            break;
          default:
            break;
        }

      }

      // The secondary lower-flange type comes from the left lower-flange joint when either down
      // plate bit is set, and otherwise falls back to the left web joint.
      if ((connImage.Params.PlatesExist & (ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST)) > 0)
      {
        switch (connImage.Params.FlangeDownJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            ThisData.General.secondaryLowerFlangeJointType = Data.GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            ThisData.General.secondaryLowerFlangeJointType = Data.GeneralParams.JointType.Welded;
            break;
          default:
            break;
        }
      }
      else
      {
        switch (connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            ThisData.General.secondaryLowerFlangeJointType = Data.GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            ThisData.General.secondaryLowerFlangeJointType = Data.GeneralParams.JointType.Welded;
            break;
          default:
            break;
        }
      }

      // The primary lower-flange type uses the right-side joints with the same down-bit test and
      // the same web-joint fallback.
      if ((connImage.Params.PlatesExist & (ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST)) > 0)
      {
        switch (connImage.Params.FlangeDownJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            ThisData.General.primaryLowerFlangeJointType = Data.GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            ThisData.General.primaryLowerFlangeJointType = Data.GeneralParams.JointType.Welded;
            break;
          default:
            break;
        }
      }
      else
      {
        switch (connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            ThisData.General.primaryLowerFlangeJointType = Data.GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            ThisData.General.primaryLowerFlangeJointType = Data.GeneralParams.JointType.Welded;
            break;
          default:
            break;
        }
      }

      // The secondary upper-flange type comes from the left upper-flange joint when either up
      // plate bit is set, and otherwise from the left web joint.
      if ((connImage.Params.PlatesExist & (ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST)) > 0)
      {
        switch (connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            ThisData.General.secondaryUpperFlangeJointType = Data.GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            ThisData.General.secondaryUpperFlangeJointType = Data.GeneralParams.JointType.Welded;
            break;
          default:
            break;
        }
      }
      else
      {
        switch (connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            ThisData.General.secondaryUpperFlangeJointType = Data.GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            ThisData.General.secondaryUpperFlangeJointType = Data.GeneralParams.JointType.Welded;
            break;
          default:
            break;
        }
      }

      // The primary upper-flange type repeats the test on the right side.
      if ((connImage.Params.PlatesExist & (ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST)) > 0)
      {
        switch (connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            ThisData.General.primaryUpperFlangeJointType = Data.GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            ThisData.General.primaryUpperFlangeJointType = Data.GeneralParams.JointType.Welded;
            break;
          default:
            break;
        }
      }
      else
      {
        switch (connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right])
        {
          case ImageDrawing.Parameters.JointType.Bolted:
            ThisData.General.primaryUpperFlangeJointType = Data.GeneralParams.JointType.Bolted;
            break;
          case ImageDrawing.Parameters.JointType.Welded:
            ThisData.General.primaryUpperFlangeJointType = Data.GeneralParams.JointType.Welded;
            break;
          default:
            break;
        }
      }

    }

    protected override void SetData_CodeIndependent()
    {
      SetData_Common();
    }

    /// <summary>
    /// The shared data is written first; then each child control writes its own part (joint
    /// number/name and both profiles).
    /// </summary>
    protected override void SetData_Robot()
    {
      SetData_Common();

      controlRobotJointNoName.SetData();

      controlSecondaryBar.SetData();
      controlPrimaryBar.SetData();
    }

    /// <summary>
    /// Prihvat podatka iz baze i postavljanje na kontrole
    /// </summary>
    protected override void SetDialog_Common()
    {

      // Raised for the whole load so that the Select calls below do not run the joint-type
      // handlers, which would redraw and mirror sides. The connecting-plates selection near the
      // end still runs OnConnectingPlates, because that handler applies the item before it checks
      // the flag.
      onSetFlag = true;

      symmetricalCheckBox.Checked = ThisData.General.symmetrical;
      alignUpperBarsEdgesCheckBox.Checked = ThisData.General.alignUpperBarsEdge;
      DFM.SetDataBase(s1EditBox, ThisData.General.distanceBetweenBarsEdge);
      DFM.SetDataBase(s2EditBox, ThisData.General.distanceFromBarAxis);

      // PlatesExist is rebuilt from zero so no bit from an earlier load survives. Each existing
      // plate ORs in its bit, using the same index mapping as SetData_Common.
      connImage.Params.PlatesExist = 0;
      if (ThisData.Plates[0].exist) connImage.Params.PlatesExist |= ImageDrawing.Parameters.WEB_PLATE_EXIST;
      if (ThisData.General.subType == Data.GeneralParams.SubType.beam2beam)
      {
        if (ThisData.Plates[3].exist) connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
        if (ThisData.Plates[4].exist) connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST;
        if (ThisData.Plates[1].exist) connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST;
        if (ThisData.Plates[2].exist) connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST;
      }
      else
      {
        if (ThisData.Plates[3].exist) connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
        if (ThisData.Plates[4].exist) connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST;
        if (ThisData.Plates[1].exist) connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST;
        if (ThisData.Plates[2].exist) connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST;
      }

      // Any stored type other than Bolted is shown and drawn as Welded. Each joint updates both
      // the drawing array and the matching combo, and Select also records the index in the combo's
      // Tag.
      if (ThisData.General.secondaryWebJointType == Data.GeneralParams.JointType.Bolted)
      {
        connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left] = ImageDrawing.Parameters.JointType.Bolted;
        Select(secondaryWebJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
      }
      else
      {
        connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left] = ImageDrawing.Parameters.JointType.Welded;
        Select(secondaryWebJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
      }
      if (ThisData.General.primaryWebJointType == Data.GeneralParams.JointType.Bolted)
      {
        connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right] = ImageDrawing.Parameters.JointType.Bolted;
        Select(primaryWebJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
      }
      else
      {
        connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right] = ImageDrawing.Parameters.JointType.Welded;
        Select(primaryWebJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
      }

      // Lower-flange joints go into FlangeDownJoint, secondary on the left and primary on the
      // right.
      if (ThisData.General.secondaryLowerFlangeJointType == Data.GeneralParams.JointType.Bolted)
      {
        connImage.Params.FlangeDownJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left] = ImageDrawing.Parameters.JointType.Bolted;
        Select(secondaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
      }
      else
      {
        connImage.Params.FlangeDownJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left] = ImageDrawing.Parameters.JointType.Welded;
        Select(secondaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
      }
      if (ThisData.General.primaryLowerFlangeJointType == Data.GeneralParams.JointType.Bolted)
      {
        connImage.Params.FlangeDownJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right] = ImageDrawing.Parameters.JointType.Bolted;
        Select(primaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
      }
      else
      {
        connImage.Params.FlangeDownJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right] = ImageDrawing.Parameters.JointType.Welded;
        Select(primaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
      }


      // Upper-flange joints go into FlangeUpJoint with the same side mapping.
      if (ThisData.General.secondaryUpperFlangeJointType == Data.GeneralParams.JointType.Bolted)
      {
        connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left] = ImageDrawing.Parameters.JointType.Bolted;
        Select(secondaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
      }
      else
      {
        connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left] = ImageDrawing.Parameters.JointType.Welded;
        Select(secondaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
      }
      if (ThisData.General.primaryUpperFlangeJointType == Data.GeneralParams.JointType.Bolted)
      {
        connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right] = ImageDrawing.Parameters.JointType.Bolted;
        Select(primaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
      }
      else
      {
        connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right] = ImageDrawing.Parameters.JointType.Welded;
        Select(primaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
      }

      // s1 can only be edited for beam-to-beam splices. When disabled its OnDisableAction is
      // Clear, so the box is cleared rather than keeping a stale value.
      s1EditBox.Enabled = ThisData.General.subType == Data.GeneralParams.SubType.beam2beam;
      s1EditBox.OnDisableAction = (s1EditBox.Enabled) ? EOnDisable.Nothing : EOnDisable.Clear;
      s1Label.Enabled = s1EditBox.Enabled;
      distanceBetweenBarsEdgesLabel.Enabled = s1EditBox.Enabled;
      // Called without afterSectionChanging: it recomputes which plate types the sections allow
      // and sets up s2, but leaves the loaded plate bits as they are.
      DifferentBarsFunctionality();

      // Captions follow the subtype: right and left groups with upper and lower plate labels for
      // beams, lower and upper groups with left and right plate labels for columns.
      if (ThisData.General.subType == Data.GeneralParams.SubType.beam2beam)
      {
        primaryBarGroup.Text = Resources.Strings.Texts.GeometryRightSide;
        secondaryBarGroup.Text = Resources.Strings.Texts.GeometryLeftSide;

        leftLowerPlatesConnectionTypeLabel.Text = Resources.Strings.Texts.GeometryLowerPlates;
        leftUpperPlatesConnectionTypeLabel.Text = Resources.Strings.Texts.GeometryUpperPlates;
        rightLowerPlatesConnectionTypeLabel.Text = Resources.Strings.Texts.GeometryLowerPlates;
        rightUpperPlatesConnectionTypeLabel.Text = Resources.Strings.Texts.GeometryUpperPlates;
      }
      else
      {
        primaryBarGroup.Text = Resources.Strings.Texts.GeometryLowerSide;
        secondaryBarGroup.Text = Resources.Strings.Texts.GeometryUpperSide;

        leftLowerPlatesConnectionTypeLabel.Text = Resources.Strings.Texts.GeometryLeftPlates;
        rightLowerPlatesConnectionTypeLabel.Text = Resources.Strings.Texts.GeometryLeftPlates;

        leftUpperPlatesConnectionTypeLabel.Text = Resources.Strings.Texts.GeometryRightPlates;
        rightUpperPlatesConnectionTypeLabel.Text = Resources.Strings.Texts.GeometryRightPlates;
      }


      // The list must be rebuilt before choosing an index, because positions depend on the
      // can-exist flags and on the symmetrical checkbox. Setting SelectedIndex after a rebuild
      // raises the handler, which rewrites PlatesExist from the matched item. When nothing
      // matches, ConnectingPlatesIndex yields 0, the first item.
      FillConnectingPlatesCombo();
      if (connectingPlatesCombo.Items.Count > 0)
        connectingPlatesCombo.SelectedIndex = ConnectingPlatesIndex();
      // Shows or hides the dependent layout items, then draws the splice for the current subtype.
      ShowProperTabs();
      connImage.Draw(ThisData.General.subType);

      SetTextControls();

      // Clears the flag so that user edits reach the handlers again.
      onSetFlag = false;
    }

    protected override void SetDialog_CodeIndependent()
    {
      SetDialog_Common();
    }
    protected override void SetDialog_Robot()
    {
      switch (RobotSpliceFactory.SpliceTypeSec(ThisData.PrimaryBar.Section.shapeType))
      {
        case RobotSpliceFactory.TypeSec.I:
          connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_I;
          break;
        case RobotSpliceFactory.TypeSec.R:
          connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_R;
          break;
      }
      SetDialog_Common();

      // Assumes a factory is present. Unlike the section-button callbacks, there is no null check
      // here.
      RobotSpliceFactory factory = (RobotSpliceFactory)CurrentFactory;
      controlRobotJointNoName.SetDialog(factory.JointInfo);

      controlPrimaryBar.SetDialog(factory.JointSplice.PrimaryProfile, factory.JointInfo);
      // For a joint taken from the structure, each editor is also given the other bar's section
      // and profile.
      if(ThisData.General.isFromStructure)
        controlPrimaryBar.SetSecondProfile(ThisData.SecondaryBar.Section, factory.JointSplice.SecondaryProfile, factory.m_RobotApp, ThisExtension.Units);

      controlSecondaryBar.SetDialog(factory.JointSplice.SecondaryProfile, factory.JointInfo);
      if (ThisData.General.isFromStructure)
        controlSecondaryBar.SetSecondProfile(ThisData.PrimaryBar.Section, factory.JointSplice.PrimaryProfile, factory.m_RobotApp, ThisExtension.Units);

      // Links the two material combos so that in symmetrical mode a change in one is copied to the
      // other.
      controlPrimaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndexChanged += primaryMaterialCombo_SelectedIndexChanged;
      controlSecondaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndexChanged += secondaryMaterialCombo_SelectedIndexChanged;
    }

    /// <summary>
    /// Sređivanje layout-a kontrola
    /// </summary>
    protected override void SetLayout_Common()
    {
      // Fills the six joint-type combos with the same two items in the same order, Bolted then
      // Welded, and leaves them unselected. SetDialog_Common later selects by text, so the order
      // is not relied on by index elsewhere in this class.
      onSetFlag = true;
      string [ ] items = new string[]{
        Resources.Strings.Texts.ConnectionTypeBolted, 
        Resources.Strings.Texts.ConnectionTypeWelded};

      secondaryWebJointTypeComboBox.Items.AddRange(items);
      secondaryWebJointTypeComboBox.SelectedIndex = -1;

      primaryWebJointTypeComboBox.Items.AddRange(items);
      primaryWebJointTypeComboBox.SelectedIndex = -1;

      secondaryLowerFlangeJointTypeComboBox.Items.AddRange(items);
      secondaryLowerFlangeJointTypeComboBox.SelectedIndex = -1;

      primaryLowerFlangeJointTypeComboBox.Items.AddRange(items);
      primaryLowerFlangeJointTypeComboBox.SelectedIndex = -1;

      secondaryUpperFlangeJointTypeComboBox.Items.AddRange(items);
      secondaryUpperFlangeJointTypeComboBox.SelectedIndex = -1;

      primaryUpperFlangeJointTypeComboBox.Items.AddRange(items);
      primaryUpperFlangeJointTypeComboBox.SelectedIndex = -1;

      // Refreshes the unit captions shown on this control after the combos are filled.
      REXTools.UpdateUnitName(ThisExtension, this);
      onSetFlag = false;
    }

    protected override void SetLayout_CodeIndependent()
    {
      SetLayout_Common();
    }

    protected override void SetLayout_Robot()
    {
      // The child editors are laid out with their bar sections and given callbacks that run after
      // their section button is clicked, before the shared combos are filled.
      controlRobotJointNoName.SetLayout();

      controlPrimaryBar.SetLayout(ThisData.PrimaryBar.Section, PrimarySectionButtonAfterClick);
      controlSecondaryBar.SetLayout(ThisData.SecondaryBar.Section, SecondarySectionButtonAfterClick);

      SetLayout_Common();
    }
    /// <summary>
    /// Copies the secondary material index to the primary editor when ThisData says the joint is
    /// symmetrical. The primary handler then copies the same index back; because the index no
    /// longer changes, no further event is raised and the exchange stops after one round.
    /// </summary>
    void secondaryMaterialCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (ThisData.General.symmetrical)
      {
        controlPrimaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = controlSecondaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex;
      }
    }
    /// <summary>
    /// Mirror of the handler above, copying primary to secondary.
    /// </summary>
    void primaryMaterialCombo_SelectedIndexChanged(object sender, EventArgs e)
    {

      if (ThisData.General.symmetrical)
      {
        controlSecondaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = controlPrimaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex;
      }
    }
    void PrimarySectionButtonAfterClick()
    {
      bool symmetricalSections = false;
      if (ThisData.General.symmetrical)
      {
        symmetricalSections = true;
      }
      else
      {
        switch (RobotSpliceFactory.SpliceTypeSec(ThisData.PrimaryBar.Section.shapeType))
        {
          case RobotSpliceFactory.TypeSec.I:
            if (RobotSpliceFactory.SpliceTypeSec(ThisData.SecondaryBar.Section.shapeType) == RobotSpliceFactory.TypeSec.R)
            {
              symmetricalSections = true;
            }
            break;
          case RobotSpliceFactory.TypeSec.R:
            if (RobotSpliceFactory.SpliceTypeSec(ThisData.SecondaryBar.Section.shapeType) == RobotSpliceFactory.TypeSec.I)
            {
              symmetricalSections = true;
            }
            break;
          default:
            break;
        }

      }

      // The copy is a fresh SectionParams. The secondary bar's data and its editor then share this
      // one instance, separate from the primary editor's own object.
      SectionParams section = new SectionParams();
      section.Copy(controlPrimaryBar.usrCtrlProfileLabels.Section);
      controlPrimaryBar.usrCtrlProfileLabels.sectionButton.Text = section.name;

      RobotSpliceFactory factory = (RobotSpliceFactory)CurrentFactory;
      if (symmetricalSections)
      {
        ThisData.SecondaryBar.Section = section;
        controlSecondaryBar.usrCtrlProfileLabels.Section = section;

        controlSecondaryBar.usrCtrlProfileLabels.sectionButton.Text = section.name;
        // The secondary material combo follows only if it lists the section's material. The
        // factory profile takes the name and material unconditionally.
        int i = controlSecondaryBar.usrCtrlProfileLabels.materialCombo.Items.IndexOf(section.materialName);
        if (i > -1)
        {
          controlSecondaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = i;
        }
        if (factory != null)
        {
          factory.JointSplice.SecondaryProfile.Section = section.name;
          factory.JointSplice.SecondaryProfile.Material = section.materialName;
        }
      }

      // Passing true makes DifferentBarsFunctionality remove plate bits the new sections no longer
      // allow, rebuild the plate combo and redraw.
      DifferentBarsFunctionality(true);

      // For a joint taken from the structure, both editors are reloaded so each one shows the
      // other's updated profile.
      if (ThisData.General.isFromStructure && factory != null)
      {
        controlPrimaryBar.SetDialog(factory.JointSplice.PrimaryProfile, factory.JointInfo);
        controlPrimaryBar.SetSecondProfile(ThisData.SecondaryBar.Section, factory.JointSplice.SecondaryProfile, factory.m_RobotApp, ThisExtension.Units);

        controlSecondaryBar.SetDialog(factory.JointSplice.SecondaryProfile, factory.JointInfo);
        controlSecondaryBar.SetSecondProfile(ThisData.PrimaryBar.Section, factory.JointSplice.PrimaryProfile, factory.m_RobotApp, ThisExtension.Units);
      }
    }

    /// <summary>
    /// Same logic with the roles swapped: a new secondary section can overwrite the primary one
    /// under the same symmetrical or mixed-shape rule.
    /// </summary>
    void SecondarySectionButtonAfterClick()
    {
      bool symmetricalSections = false;
      if (ThisData.General.symmetrical)
      {
        symmetricalSections = true;
      }
      else
      {
        switch (RobotSpliceFactory.SpliceTypeSec(ThisData.SecondaryBar.Section.shapeType))
        {
          case RobotSpliceFactory.TypeSec.I:
            if (RobotSpliceFactory.SpliceTypeSec(ThisData.PrimaryBar.Section.shapeType) == RobotSpliceFactory.TypeSec.R)
            {
              symmetricalSections = true;
            }
            break;
          case RobotSpliceFactory.TypeSec.R:
            if (RobotSpliceFactory.SpliceTypeSec(ThisData.PrimaryBar.Section.shapeType) == RobotSpliceFactory.TypeSec.I)
            {
              symmetricalSections = true;
            }
            break;
          default:
            break;
        }
      }

      SectionParams section = new SectionParams();
      section.Copy(controlSecondaryBar.usrCtrlProfileLabels.Section);
      controlSecondaryBar.usrCtrlProfileLabels.sectionButton.Text = section.name;

      RobotSpliceFactory factory = (RobotSpliceFactory)CurrentFactory;
      if (symmetricalSections)
      {
        ThisData.PrimaryBar.Section = section;
        controlPrimaryBar.usrCtrlProfileLabels.Section = section;

        controlPrimaryBar.usrCtrlProfileLabels.sectionButton.Text = section.name;
        int i = controlPrimaryBar.usrCtrlProfileLabels.materialCombo.Items.IndexOf(section.materialName);
        if (i > -1)
        {
          controlPrimaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = i;
        }

        if (factory != null)
        {
          factory.JointSplice.PrimaryProfile.Section = section.name;
          factory.JointSplice.PrimaryProfile.Material = section.materialName;
        }
      }


      DifferentBarsFunctionality(true);

      if (ThisData.General.isFromStructure && factory != null)
      {
        controlPrimaryBar.SetDialog(factory.JointSplice.PrimaryProfile, factory.JointInfo);
        controlPrimaryBar.SetSecondProfile(ThisData.SecondaryBar.Section, factory.JointSplice.SecondaryProfile, factory.m_RobotApp, ThisExtension.Units);

        controlSecondaryBar.SetDialog(factory.JointSplice.SecondaryProfile, factory.JointInfo);
        controlSecondaryBar.SetSecondProfile(ThisData.PrimaryBar.Section, factory.JointSplice.PrimaryProfile, factory.m_RobotApp, ThisExtension.Units);
      }
    }

    /// <summary>
    /// Ignored while code is setting the dialog. ThisData is updated first so the material
    /// handlers, which read ThisData, see the new state at once.
    /// </summary>
    private void symmetricalCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      if (onSetFlag == true)
        return;

      ThisData.General.symmetrical = symmetricalCheckBox.Checked;

      // Checking the box removes the mixed plate schemes (4 to 9 and 14 to 19 for beams, also 3
      // for columns). If the current bits match none of the remaining items, the index falls back
      // to 0 and the first scheme is applied.
      FillConnectingPlatesCombo();
      int tmp= ConnectingPlatesIndex();
      if (connectingPlatesCombo.Items.Count > 0)
        connectingPlatesCombo.SelectedIndex = tmp;

      // posto mozda dolazi do promene u web plate-u, striktno je redosled !!!! prvo updatelistu pa onda spros
      ThisMainExtension.UpdateLayoutsListTexts(symmetricalCheckBox.Checked);
      // In symmetrical mode the plate tabs centre their plates and the web and upper-flange bolt
      // tabs switch to symmetrical layouts.
      if (symmetricalCheckBox.Checked == true)
      {
        ThisMainExtension.ControlWebPlates.Center();
        ThisMainExtension.ControlUpperFlangePlates.Center();
        ThisMainExtension.ControlLowerFlangePlates.Center();

        ThisMainExtension.ControlWebBolts.Symmetrical();
        ThisMainExtension.ControlUpperFlangeBolts.Symmetrical();
      }

      // The secondary web combo takes the primary web text. The primary lower, secondary upper and
      // secondary lower flange combos all take the primary upper-flange text. These selections
      // fire their handlers, so connImage is updated too.
      Select(secondaryWebJointTypeComboBox, primaryWebJointTypeComboBox.Text);
      Select(primaryLowerFlangeJointTypeComboBox, primaryUpperFlangeJointTypeComboBox.Text);
      Select(secondaryUpperFlangeJointTypeComboBox, primaryUpperFlangeJointTypeComboBox.Text);
      Select(secondaryLowerFlangeJointTypeComboBox, primaryUpperFlangeJointTypeComboBox.Text);

      // The tabs are refreshed after the joint combos, because their visibility depends on the
      // bolted or welded texts.
      ShowProperTabs();
      connImage.ReDraw();

    }

    /// <summary>
    /// Promena stanja prozora za unos visine druge grede
    /// </summary>
    private void alignUpperBarsEdgesCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // Ignored while code is setting the dialog.
      if (onSetFlag == true)
        return;

      // s2 can be typed only when the upper edges are not aligned. OnDisableAction becomes Clear
      // only when both s2 and the checkbox are disabled.
      s2Label.Enabled = s2EditBox.Enabled = !alignUpperBarsEdgesCheckBox.Checked;
      s2EditBox.OnDisableAction = (s2EditBox.Enabled || alignUpperBarsEdgesCheckBox.Enabled)
        ? EOnDisable.Nothing : EOnDisable.Clear;

      // When aligned, s2 is the half height difference: primary h 400 and secondary h 300 give
      // (400 - 300) / 2 = 50. Unchecking the box leaves the last value in place.
      if (alignUpperBarsEdgesCheckBox.Checked == true)
      {
        DFM.SetDataBase(s2EditBox, (ThisData.PrimaryBar.Section.Dimens.h - ThisData.SecondaryBar.Section.Dimens.h) / 2);
      }

      connImage.ReDraw();
    }

    /// <summary>
    /// The selected item is applied to PlatesExist and to the control enabling before the onSetFlag
    /// test. Code-driven selections therefore change the plate bits as well; only the tab refresh
    /// and redraw are behind the flag.
    /// </summary>
    private void connectingPlatesCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
      ComboBox cb = sender as ComboBox;
      OnConnectingPlates(cb.SelectedIndex);
      
      SetStatusControls();

      if (onSetFlag == true)
        return;

      ShowProperTabs();
      connImage.ReDraw();

    }

    /// <summary>
    /// Bolted text maps to joint value 0 and any other text to 1. In symmetrical mode the right
    /// side copies the left, and the primary combo is selected to match. Its handler mirrors back
    /// the same value and reselects this combo at the index it already has, so the chain ends.
    /// </summary>
    private void secondaryWebJointTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (onSetFlag == true)
        return;

      ComboBox cb = sender as ComboBox;

      connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left] = (ImageDrawing.Parameters.JointType)(((cb.Text == Resources.Strings.Texts.ConnectionTypeBolted) ? 0 : 1));
      if (symmetricalCheckBox.Checked)
      {
        connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right] = connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left];
        if (cb.Text == Resources.Strings.Texts.ConnectionTypeBolted)
        {
          Select(primaryWebJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
        }
        else
        {
          Select(primaryWebJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
        }
      }

      ShowProperTabs();
      connImage.ReDraw();
    }

    private void primaryWebJointTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (onSetFlag == true)
        return;

      ComboBox cb = sender as ComboBox;

      connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right] = (ImageDrawing.Parameters.JointType)(((cb.Text == Resources.Strings.Texts.ConnectionTypeBolted) ? 0 : 1));
      if (symmetricalCheckBox.Checked)
      {
        connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left] = connImage.Params.WebJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right];
        if (cb.Text == Resources.Strings.Texts.ConnectionTypeBolted)
        {
          Select(secondaryWebJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
        }
        else
        {
          Select(secondaryWebJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
        }
      }

      ShowProperTabs();
      connImage.ReDraw();
    }

    /// <summary>
    /// In symmetrical mode a lower-flange change is applied to all four flange combos (both sides,
    /// upper and lower), so upper and lower flanges end up with one joint type.
    /// </summary>
    private void secondaryLowerFlangeJointTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (onSetFlag == true)
        return;

      ComboBox cb = sender as ComboBox;

      connImage.Params.FlangeDownJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left] = (ImageDrawing.Parameters.JointType)(((cb.Text == Resources.Strings.Texts.ConnectionTypeBolted) ? 0 : 1)); ;
      if (symmetricalCheckBox.Checked)
      {
        connImage.Params.FlangeDownJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right] = connImage.Params.FlangeDownJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left];
        if (cb.Text == Resources.Strings.Texts.ConnectionTypeBolted)
        {
          Select(primaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
          Select(primaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
          Select(secondaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
        }
        else
        {
          Select(primaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
          Select(primaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
          Select(secondaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
        }
      }

      ShowProperTabs();
      connImage.ReDraw();
    }

    /// <summary>
    /// Primary-side counterpart. In symmetrical mode it also drives the secondary lower combo and
    /// both upper-flange combos.
    /// </summary>
    private void primaryLowerFlangeJointTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (onSetFlag == true)
        return;

      ComboBox cb = sender as ComboBox;

      connImage.Params.FlangeDownJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right] = (ImageDrawing.Parameters.JointType)(((cb.Text == Resources.Strings.Texts.ConnectionTypeBolted) ? 0 : 1)); ;
      if (symmetricalCheckBox.Checked)
      {
        connImage.Params.FlangeDownJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left] = connImage.Params.FlangeDownJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right];
        if (cb.Text == Resources.Strings.Texts.ConnectionTypeBolted)
        {
          Select(secondaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
          Select(secondaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
          Select(primaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
        }
        else
        {
          Select(secondaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
          Select(secondaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
          Select(primaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
        }
      }

      ShowProperTabs();
      connImage.ReDraw();
    }

    /// <summary>
    /// An upper-flange change on the secondary side, in symmetrical mode, sets the primary upper
    /// and both lower-flange combos to the same type.
    /// </summary>
    private void secondaryUpperFlangeJointTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (onSetFlag == true)
        return;

      ComboBox cb = sender as ComboBox;

      connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left] = (ImageDrawing.Parameters.JointType)(((cb.Text == Resources.Strings.Texts.ConnectionTypeBolted) ? 0 : 1)); ;
      if (symmetricalCheckBox.Checked)
      {
        connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right] = connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left];
        if (cb.Text == Resources.Strings.Texts.ConnectionTypeBolted)
        {
          Select(primaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
          Select(primaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
          Select(secondaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
        }
        else
        {
          Select(primaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
          Select(primaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
          Select(secondaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
        }

      }

      ShowProperTabs();
      connImage.ReDraw();

    }

    /// <summary>
    /// Primary upper-flange counterpart, with the same symmetrical fan-out to the other three
    /// flange combos.
    /// </summary>
    private void primaryUpperFlangeJointTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (onSetFlag == true)
        return;

      ComboBox cb = sender as ComboBox;

      connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right] = (ImageDrawing.Parameters.JointType)(((cb.Text == Resources.Strings.Texts.ConnectionTypeBolted) ? 0 : 1)); ;
      if (symmetricalCheckBox.Checked)
      {
        connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Left] = connImage.Params.FlangeUpJoint[(int)ImageDrawing.Parameters.BoltJointSide.Right];
        if (cb.Text == Resources.Strings.Texts.ConnectionTypeBolted)
        {
          Select(secondaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
          Select(secondaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
          Select(primaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeBolted);
        }
        else
        {
          Select(secondaryUpperFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
          Select(secondaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
          Select(primaryLowerFlangeJointTypeComboBox, Resources.Strings.Texts.ConnectionTypeWelded);
        }
      }
      ShowProperTabs();
      connImage.ReDraw();

    }

    /// <summary>
    /// A validated s1 changes plate lengths, so the web, upper-flange and lower-flange plate tabs
    /// recompute them.
    /// </summary>
    private void s1EditBox_Validated(object sender, EventArgs e)
    {
      ThisMainExtension.ControlWebPlates.SetLengthPlate();
      ThisMainExtension.ControlUpperFlangePlates.SetLengthPlates();
      ThisMainExtension.ControlLowerFlangePlates.SetLengthPlates();
    }

    /// <summary>
    /// Rebuilds the plate scheme list from the can-exist flags, the section type and the
    /// symmetrical checkbox. Images and items are added in lockstep, and i counts both, so item k
    /// uses image k. Each item's text is a fixed scheme number from 1 to 19, independent of its
    /// position. Schemes 1 to 10 need a web plate; 11 to 19 have none.
    /// </summary>
    private void FillConnectingPlatesCombo()
    {
      connectingPlatesImageList.Images.Clear();
      connectingPlatesCombo.ImageList = connectingPlatesImageList;
      connectingPlatesCombo.Items.Clear();
      int i = 0;
      switch (ThisData.General.subType)
      {
        case Data.GeneralParams.SubType.beam2beam:
          #region CMB_INI_b2b
          if (webPlatesCanExist == true)
          {
            // For a rectangular hollow section no inner flange plate is ever allowed, so only "2",
            // "10" and "12" can appear. With a web plate but unequal heights the list is just
            // "10"; with neither web nor outer plates it is empty.
            if (internalFlangePlatesCanExist == true && externalFlangePlatesCanExist == true && connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
            {
              connectingPlatesImageList.Images.Add(Properties.Resources.b1);
              connectingPlatesCombo.Items.Add(new ImageComboItem("1", i++));
            }
            if (externalFlangePlatesCanExist == true)
            {
              connectingPlatesImageList.Images.Add(Properties.Resources.b2);
              connectingPlatesCombo.Items.Add(new ImageComboItem("2", i++));
            }
            if (internalFlangePlatesCanExist == true && connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
            {
              connectingPlatesImageList.Images.Add(Properties.Resources.b3);
              connectingPlatesCombo.Items.Add(new ImageComboItem("3", i++));
            }
            if (internalFlangePlatesCanExist == true && externalFlangePlatesCanExist == true && connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I
              && symmetricalCheckBox.Checked == false)
            {   //only when not symmetrical
              connectingPlatesImageList.Images.Add(Properties.Resources.b4);
              connectingPlatesImageList.Images.Add(Properties.Resources.b5);
              connectingPlatesImageList.Images.Add(Properties.Resources.b6);
              connectingPlatesImageList.Images.Add(Properties.Resources.b7);
              connectingPlatesImageList.Images.Add(Properties.Resources.b8);
              connectingPlatesImageList.Images.Add(Properties.Resources.b9);
              connectingPlatesCombo.Items.Add(new ImageComboItem("4", i++));
              connectingPlatesCombo.Items.Add(new ImageComboItem("5", i++));
              connectingPlatesCombo.Items.Add(new ImageComboItem("6", i++));
              connectingPlatesCombo.Items.Add(new ImageComboItem("7", i++));
              connectingPlatesCombo.Items.Add(new ImageComboItem("8", i++));
              connectingPlatesCombo.Items.Add(new ImageComboItem("9", i++));

            }
            // Scheme 10 (web plate with no flange plates) is listed whenever web plates are
            // allowed.
            connectingPlatesImageList.Images.Add(Properties.Resources.b10);
            connectingPlatesCombo.Items.Add(new ImageComboItem("10", i++));
          }
          // Schemes 11 to 19 repeat the flange patterns of 1 to 9 without a web plate, under the
          // same conditions.
          if (internalFlangePlatesCanExist == true && externalFlangePlatesCanExist == true && connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
          {
            connectingPlatesImageList.Images.Add(Properties.Resources.b11);
            connectingPlatesCombo.Items.Add(new ImageComboItem("11", i++));
          }
          if (externalFlangePlatesCanExist == true)
          {
            connectingPlatesImageList.Images.Add(Properties.Resources.b12);
            connectingPlatesCombo.Items.Add(new ImageComboItem("12", i++));
          }
          if (internalFlangePlatesCanExist == true && connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
          {
            connectingPlatesImageList.Images.Add(Properties.Resources.b13);
            connectingPlatesCombo.Items.Add(new ImageComboItem("13", i++));
          }
          if (internalFlangePlatesCanExist == true && externalFlangePlatesCanExist == true && connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I
            && symmetricalCheckBox.Checked == false)
          {  //only when not symmetrical
            connectingPlatesImageList.Images.Add(Properties.Resources.b14);
            connectingPlatesImageList.Images.Add(Properties.Resources.b15);
            connectingPlatesImageList.Images.Add(Properties.Resources.b16);
            connectingPlatesImageList.Images.Add(Properties.Resources.b17);
            connectingPlatesImageList.Images.Add(Properties.Resources.b18);
            connectingPlatesImageList.Images.Add(Properties.Resources.b19);
            connectingPlatesCombo.Items.Add(new ImageComboItem("14", i++));
            connectingPlatesCombo.Items.Add(new ImageComboItem("15", i++));
            connectingPlatesCombo.Items.Add(new ImageComboItem("16", i++));
            connectingPlatesCombo.Items.Add(new ImageComboItem("17", i++));
            connectingPlatesCombo.Items.Add(new ImageComboItem("18", i++));
            connectingPlatesCombo.Items.Add(new ImageComboItem("19", i++));
          }
          #endregion
          break;
        case Data.GeneralParams.SubType.column2column:
          #region CMB_INI_c2c
          // Column-to-column list. It matches the beam one, except that scheme 3 also requires the
          // joint not to be symmetrical, and it uses the column images.
          if (webPlatesCanExist == true)
          {
            if (internalFlangePlatesCanExist == true && externalFlangePlatesCanExist == true && connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
            {
              connectingPlatesImageList.Images.Add(Properties.Resources.c2c_1);
              connectingPlatesCombo.Items.Add(new ImageComboItem("1", i++));
            }
            if (externalFlangePlatesCanExist == true)
            {
              connectingPlatesImageList.Images.Add(Properties.Resources.c2c_2);
              connectingPlatesCombo.Items.Add(new ImageComboItem("2", i++));
            }
            if (internalFlangePlatesCanExist == true && connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I
              && symmetricalCheckBox.Checked == false)
            {  //only when not symmetrical
              connectingPlatesImageList.Images.Add(Properties.Resources.c2c_3);
              connectingPlatesCombo.Items.Add(new ImageComboItem("3", i++));
            }
            if (internalFlangePlatesCanExist == true && externalFlangePlatesCanExist == true && connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I
              && symmetricalCheckBox.Checked == false)
            {  //only when not symmetrical
              connectingPlatesImageList.Images.Add(Properties.Resources.c2c_4);
              connectingPlatesImageList.Images.Add(Properties.Resources.c2c_5);
              connectingPlatesImageList.Images.Add(Properties.Resources.c2c_6);
              connectingPlatesImageList.Images.Add(Properties.Resources.c2c_7);
              connectingPlatesImageList.Images.Add(Properties.Resources.c2c_8);
              connectingPlatesImageList.Images.Add(Properties.Resources.c2c_9);
              connectingPlatesCombo.Items.Add(new ImageComboItem("4", i++));
              connectingPlatesCombo.Items.Add(new ImageComboItem("5", i++));
              connectingPlatesCombo.Items.Add(new ImageComboItem("6", i++));
              connectingPlatesCombo.Items.Add(new ImageComboItem("7", i++));
              connectingPlatesCombo.Items.Add(new ImageComboItem("8", i++));
              connectingPlatesCombo.Items.Add(new ImageComboItem("9", i++));
            }
            connectingPlatesImageList.Images.Add(Properties.Resources.c2c_10);
            connectingPlatesCombo.Items.Add(new ImageComboItem("10", i++));
          }
          if (internalFlangePlatesCanExist == true && externalFlangePlatesCanExist == true && connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
          {
            connectingPlatesImageList.Images.Add(Properties.Resources.c2c_11);
            connectingPlatesCombo.Items.Add(new ImageComboItem("11", i++));
          }
          if (externalFlangePlatesCanExist == true)
          {
            connectingPlatesImageList.Images.Add(Properties.Resources.c2c_12);
            connectingPlatesCombo.Items.Add(new ImageComboItem("12", i++));
          }
          if (internalFlangePlatesCanExist == true && connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
          {
            connectingPlatesImageList.Images.Add(Properties.Resources.c2c_13);
            connectingPlatesCombo.Items.Add(new ImageComboItem("13", i++));
          }
          if (internalFlangePlatesCanExist == true && externalFlangePlatesCanExist == true && connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I
          && symmetricalCheckBox.Checked == false)
          {  //only when not symmetrical

            connectingPlatesImageList.Images.Add(Properties.Resources.c2c_14);
            connectingPlatesImageList.Images.Add(Properties.Resources.c2c_15);
            connectingPlatesImageList.Images.Add(Properties.Resources.c2c_16);
            connectingPlatesImageList.Images.Add(Properties.Resources.c2c_17);
            connectingPlatesImageList.Images.Add(Properties.Resources.c2c_18);
            connectingPlatesImageList.Images.Add(Properties.Resources.c2c_19);
            connectingPlatesCombo.Items.Add(new ImageComboItem("14", i++));
            connectingPlatesCombo.Items.Add(new ImageComboItem("15", i++));
            connectingPlatesCombo.Items.Add(new ImageComboItem("16", i++));
            connectingPlatesCombo.Items.Add(new ImageComboItem("17", i++));
            connectingPlatesCombo.Items.Add(new ImageComboItem("18", i++));
            connectingPlatesCombo.Items.Add(new ImageComboItem("19", i++));
          }
          #endregion
          break;
        default:
          break;
      }
    }

    private void OnConnectingPlates(int index)
    {
      ImageComboItem cp = (ImageComboItem)connectingPlatesCombo.Items[index];
      // An item with empty text leaves the bits unchanged.
      if (cp == null || cp.Text == "") return;
      #region MAIN_SwitchAndCASE

      if (connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
      {
        #region MAIN_SECTION_I
        connImage.Params.PlatesExist = ((int.Parse(cp.Text) < 11) ? ImageDrawing.Parameters.WEB_PLATE_EXIST : 0);
        switch (ThisData.General.subType)
        {
          case Data.GeneralParams.SubType.beam2beam:
            #region Beam2beam
            switch (cp.Text)
            {
              // Scheme 1 replaces the whole bit set with the all-plates constant instead of ORing
              // into the web bit.
              case "1":     //* Default all
                connImage.Params.PlatesExist = ImageDrawing.Parameters.B2B_ALL_PLATES_EXIST;
                break;
              case "2":     //* exterior all
              case "12":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST |
                  ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
                break;
              case "3":     //* interior all
              case "13":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST;
                break;
              //mixed
              case "4":
              case "14":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST;
                break;
              case "5":
              case "15":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST;
                break;
              case "6":
              case "16":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
                break;
              case "7":
              case "17":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST |
                  ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
                break;
              case "8":
              case "18":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
                break;
              case "9":
              case "19":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
                break;
              // Scheme 10 keeps only the web bit set above.
              case "10":
                break;
              // Scheme 11 is all four flange plates without the web, because its number failed the
              // below-11 test.
              case "11":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
                break;
              default:
                break;
            }
            #endregion
            break;
          case Data.GeneralParams.SubType.column2column:
            #region Column2Column
            switch (cp.Text)
            {
              // The column cases mirror the beam ones, with right taking the place of up and left
              // the place of down.
              case "1":     //* Default all
                connImage.Params.PlatesExist = ImageDrawing.Parameters.C2C_ALL_PLATES_EXIST;
                break;
              case "2":     //* exterior all
              case "12":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST |
                  ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
                break;
              case "3":     //* interior all
              case "13":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST;
                break;
              //mixed
              case "4":
              case "14":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST;
                break;
              case "5":
              case "15":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST;
                break;
              case "6":
              case "16":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
                break;
              case "7":
              case "17":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST |
                  ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
                break;
              case "8":
              case "18":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
                break;
              case "9":
              case "19":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
                break;
              case "10":
                break;
              case "11":
                connImage.Params.PlatesExist |= ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST |
                  ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
                break;
              default:
                break;
            }
            #endregion
            break;
          default:
            break;
        }
        #endregion
      }
      else
      {
        if (connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_R)
        {
          #region MAIN_SECTION_R
          // For hollow sections the web bit is set up to scheme 10. Only schemes 2 and 12 add
          // plates (outer ones), so "10" gives the web alone and "12" the outer plates alone.
          connImage.Params.PlatesExist = ((int.Parse(cp.Text) <= 10) ? ImageDrawing.Parameters.WEB_PLATE_EXIST : 0);
          switch (ThisData.General.subType)
          {
            case Data.GeneralParams.SubType.beam2beam:
              switch (cp.Text)
              {
                case "2":     //* exterior all
                case "12":
                  connImage.Params.PlatesExist |= (ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST |
                    ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST);
                  break;
                default:
                  break;
              }
              break;
            case Data.GeneralParams.SubType.column2column:
              switch (cp.Text)
              {
                case "2":     //* exterior all
                case "12":
                  connImage.Params.PlatesExist |= (ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST |
                    ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST);
                  break;
                default:
                  break;
              }
              break;
            default:
              break;
          }
          #endregion
        }
      }
      #endregion
    }

    /// <summary>
    /// Inverse of OnConnectingPlates. It scans the listed items in order and returns the position
    /// of the first scheme whose bits equal the current PlatesExist, or 0 when none does. For
    /// example, bits holding web, outer up and outer down match scheme "2", unless an earlier item
    /// already matched.
    /// </summary>
    private int ConnectingPlatesIndex()
    {
      int result = 0, plateFlags = 0, indx;
      ImageComboItem cp;

      for (indx = 0; indx < connectingPlatesCombo.Items.Count; indx++)
      {
        cp = (ImageComboItem)connectingPlatesCombo.Items[indx];
        plateFlags = int.Parse(cp.Text);
        if (cp == null || cp.Text == "") continue;
        // Items up to 10 are only considered when the web bit is set. result holds the web bit the
        // candidate scheme would carry, so the comparisons below need an exact match, web bit
        // included.
        if (plateFlags > 10 || (connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) != 0)
        {
          if (plateFlags <= 10)
            result = ImageDrawing.Parameters.WEB_PLATE_EXIST;
          else
            result = 0;
          if (connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_I)
          {
            switch (ThisData.General.subType)
            {
              case Data.GeneralParams.SubType.beam2beam:
                switch (cp.Text)
                {
                  // Scheme 1 must equal the all-plates constant exactly.
                  case "1":     //* Default all
                    if (connImage.Params.PlatesExist != ImageDrawing.Parameters.B2B_ALL_PLATES_EXIST) continue;
                    break;
                  case "12":
                  case "2":     //* exterior all
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST |
                      ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST)) continue;
                    break;
                  case "13":
                  case "3":     //* interior all
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST)) continue;
                    break;
                  //mixed
                  case "14":
                  case "4":
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST)) continue;
                    break;
                  case "15":
                  case "5":
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST)) continue;
                    break;
                  case "16":
                  case "6":
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST))
                      continue;
                    break;
                  case "17":
                  case "7":
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST |
                      ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST)) continue;
                    break;
                  case "18":
                  case "8":
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST))
                      continue;
                    break;
                  case "19":
                  case "9":
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST))
                      continue;
                    break;
                  // Scheme 10 accepts any bit set that contains the web bit. Because it comes
                  // after schemes 1 to 9 in the list, it catches web combinations that no mixed
                  // scheme matched, such as web plus inner up alone.
                  case "10":
                    if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) == 0) continue;
                    break;
                  case "11":
                    if (connImage.Params.PlatesExist != (ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST))
                      continue;
                    break;
                  // Item text outside the known schemes ends the search with position 0.
                  default:
                    return 0;
                }
                return indx;
              case Data.GeneralParams.SubType.column2column:
                switch (cp.Text)
                {
                  case "1":     //* Default all
                    if (connImage.Params.PlatesExist != ImageDrawing.Parameters.C2C_ALL_PLATES_EXIST) continue;
                    break;
                  case "12":
                  case "2":     //* exterior all
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST |
                      ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST)) continue;
                    break;
                  case "13":
                  case "3":     //* interior all
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST)) continue;
                    break;
                  //mixed
                  case "14":
                  case "4":
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST)) continue;
                    break;
                  case "15":
                  case "5":
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST)) continue;
                    break;
                  case "16":
                  case "6":
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST))
                      continue;
                    break;
                  case "17":
                  case "7":
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST |
                      ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST)) continue;
                    break;
                  case "18":
                  case "8":
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST))
                      continue;
                    break;
                  case "19":
                  case "9":
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST))
                      continue;
                    break;
                  case "10":
                    if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) == 0) continue;
                    break;
                  case "11":
                    if (connImage.Params.PlatesExist != (ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST | ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST |
                      ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST | ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST))
                      continue;
                    break;
                  default:
                    return 0;
                }
                return indx;
              default:
                continue;
            }
          }
          // For hollow sections, "2" or "12" must match the outer plates exactly, and "10" is
          // accepted as soon as it is reached (the outer test already required the web bit). Any
          // other text returns 0.
          if (connImage.Params.TypeSec == ImageDrawing.Parameters.TYPE_SECTION.TYPE_R)
          {
            switch (ThisData.General.subType)
            {
              case Data.GeneralParams.SubType.beam2beam:
                switch (cp.Text)
                {
                  case "12":
                  case "2":     //* exterior all
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST |
                      ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST)) continue;
                    goto case "10";
                  case "10":
                    return indx;
                  default:
                    return 0;
                }
              case Data.GeneralParams.SubType.column2column:
                switch (cp.Text)
                {
                  case "12":
                  case "2":     //* exterior all
                    if (connImage.Params.PlatesExist != (result | ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST |
                      ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST)) continue;
                    goto case "10";
                  case "10":
                    return indx;
                  default:
                    return 0;
                }
              default:
                break;
            }
          }
        }
      }
      return 0;
    }


    #region SETUP_GENERAL_CONTROLS
    /// <summary>
    /// Za redukovane profile i za symetricne nacine spajanja onemogucuje unos nekih tipova plocica.
    /// </summary>
    private void SetStatusControls()
    {
      // Enables each joint-type group only when one of its plates exists: the web group on the web
      // bit, the lower group on either down bit, the upper group on either up bit. The secondary
      // combos get a third argument that is true only when the group exists and the joint is
      // symmetrical, the case in which the handlers drive them from the primary side.
      onSetFlag = true;

      // Opticki se nenaglasavaju samo te su kontrole u tom smislu neaktivne
      bool enable = (connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0;
      leftWebPlatesConnectionTypeLabel.Enabled = enable;
      rightWebPlatesConnectionTypeLabel.Enabled = enable;
      ControlEnable.Enable(primaryWebJointTypeComboBox, enable);
      ControlEnable.Enable(secondaryWebJointTypeComboBox, enable, enable && symmetricalCheckBox.Checked);

      enable = ((connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0
        || (connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0);
      leftLowerPlatesConnectionTypeLabel.Enabled = enable;
      rightLowerPlatesConnectionTypeLabel.Enabled = enable;
      ControlEnable.Enable(primaryLowerFlangeJointTypeComboBox, enable);
      ControlEnable.Enable(secondaryLowerFlangeJointTypeComboBox, enable, enable && symmetricalCheckBox.Checked);

      enable = ((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0
        || (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0);
      leftUpperPlatesConnectionTypeLabel.Enabled = enable;
      rightUpperPlatesConnectionTypeLabel.Enabled = enable;
      ControlEnable.Enable(primaryUpperFlangeJointTypeComboBox, enable);
      ControlEnable.Enable(secondaryUpperFlangeJointTypeComboBox, enable, enable && symmetricalCheckBox.Checked);

      onSetFlag = false;
    }

    #region ShowProperTabs
    /// <summary>
    /// Sets the visibility of the layout items L3 to L9 from the plate bits and joint texts, then
    /// applies it with Layout.Setup. L3 follows the web bit and L4 either up bit. L5 needs a down
    /// bit and a non-symmetrical joint.
    /// </summary>
    private void ShowProperTabs()
    {
      if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0)
        ThisExtension.Layout.GetItem("L3").Visible = true;
      else ThisExtension.Layout.GetItem("L3").Visible = false;

      if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0 ||
        (connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0)
      {
        ThisExtension.Layout.GetItem("L4").Visible = true;
      }
      else
        ThisExtension.Layout.GetItem("L4").Visible = false;

      if (!symmetricalCheckBox.Checked &&
        ((connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0 ||
        (connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0))
      {
        ThisExtension.Layout.GetItem("L5").Visible = true;
      }
      else
        ThisExtension.Layout.GetItem("L5").Visible = false;

      // L6, L7 and L8 are shown only when their plate item (L3, L4, L5) is visible and at least
      // one side of it is bolted. visibleBoltTab decides L9.
      bool printWebBolts = false, printUpBolts = false,
      printDownBolts = false, visibleBoltTab = true;

      if (ThisExtension.Layout.GetItem("L3").Visible)
      {
        if (secondaryWebJointTypeComboBox.Text == Resources.Strings.Texts.ConnectionTypeBolted ||
          primaryWebJointTypeComboBox.Text == Resources.Strings.Texts.ConnectionTypeBolted)
        {
          printWebBolts = true;
        }
      }
      ThisExtension.Layout.GetItem("L6").Visible = printWebBolts;

      if (ThisExtension.Layout.GetItem("L4").Visible)
      {
        if (secondaryUpperFlangeJointTypeComboBox.Text == Resources.Strings.Texts.ConnectionTypeBolted ||
            primaryUpperFlangeJointTypeComboBox.Text == Resources.Strings.Texts.ConnectionTypeBolted)
        {
          printUpBolts = true;
        }
      }
      ThisExtension.Layout.GetItem("L7").Visible = printUpBolts;

      if (ThisExtension.Layout.GetItem("L5").Visible)
      {
        if (secondaryLowerFlangeJointTypeComboBox.Text == Resources.Strings.Texts.ConnectionTypeBolted ||
      primaryLowerFlangeJointTypeComboBox.Text == Resources.Strings.Texts.ConnectionTypeBolted)
        {
          printDownBolts = true;
        }
      }
      ThisExtension.Layout.GetItem("L8").Visible = printDownBolts;

      // L9 stays visible when a visible web group has a welded side or any flange combo reads
      // welded; otherwise it is hidden. For example, symmetrical, all plates present and
      // everything bolted gives L3, L4, L6 and L7 visible and L5, L8 and L9 hidden.
      if ((ThisExtension.Layout.GetItem("L3").Visible && (secondaryWebJointTypeComboBox.Text == Resources.Strings.Texts.ConnectionTypeWelded ||
          primaryWebJointTypeComboBox.Text == Resources.Strings.Texts.ConnectionTypeWelded)) ||
          (secondaryLowerFlangeJointTypeComboBox.Text == Resources.Strings.Texts.ConnectionTypeWelded ||
          primaryLowerFlangeJointTypeComboBox.Text == Resources.Strings.Texts.ConnectionTypeWelded) ||
          (secondaryUpperFlangeJointTypeComboBox.Text == Resources.Strings.Texts.ConnectionTypeWelded ||
          primaryUpperFlangeJointTypeComboBox.Text == Resources.Strings.Texts.ConnectionTypeWelded))
      {
      }
      else visibleBoltTab = false;

      ThisExtension.Layout.GetItem("L9").Visible = visibleBoltTab;

      ThisExtension.Layout.Setup();
    }
    #endregion



    private void DifferentBarsFunctionality(bool afterSectionChanging = false)
    {
      bool onWebPlateOneSidedOnlyInvoker = false;

      webPlatesCanExist = false;
      internalFlangePlatesCanExist = false;
      externalFlangePlatesCanExist = false;

      // Example: primary h 300 and secondary h 320 differ by 20, so outer flange plates are not
      // allowed.
      if (System.Math.Abs(ThisData.PrimaryBar.Section.Dimens.h - ThisData.SecondaryBar.Section.Dimens.h) < EPS_H)
      {
        // Ove dve nece za slucaj I uslovu
        externalFlangePlatesCanExist = true;
      }

      switch (RobotSpliceFactory.SpliceTypeSec(ThisData.PrimaryBar.Section.shapeType))
      {
        case RobotSpliceFactory.TypeSec.I:
          // primary bar crosssection is I shape
          if (System.Math.Abs(ThisData.PrimaryBar.Section.Dimens.h - 2 * ThisData.PrimaryBar.Section.Dimens.tf -
            (ThisData.SecondaryBar.Section.Dimens.h - 2 * ThisData.SecondaryBar.Section.Dimens.tf)) < EPS_H)
          {
            internalFlangePlatesCanExist = true;
          }

          // Uvedena je moguænost da se ostali odnosi zadaju jednostrano

          // Web plate na neki nacin omugucava zadavanje oba rebra jednostrano
          // Web plate moze biti dvostrani ili jednostrani ali mora da postoji, tako da nema potrebi da ga
          // na ovom nivou proveravamo/markiramo.
          // Ako sekcije nisu iste sigurno je da je jednostran pa sve to pakujemo u event.
          webPlatesCanExist = true;
          if (System.Math.Abs(ThisData.PrimaryBar.Section.Dimens.tw - ThisData.SecondaryBar.Section.Dimens.tw) > EPS_H)
          {
            onWebPlateOneSidedOnlyInvoker = true;
          }
          break;
        case RobotSpliceFactory.TypeSec.R:
          // primary crosssection is hollow rectangular
          if (System.Math.Abs(ThisData.PrimaryBar.Section.Dimens.b - ThisData.SecondaryBar.Section.Dimens.b) < EPS_H)
          {
            webPlatesCanExist = true;
          }
          else
          {
            onWebPlateOneSidedOnlyInvoker = true;
          }
          break;
      }

      // Subscribers are told on every call, including false, so they can also undo a one-sided
      // state.
      if (onWebPlateOneSidedOnly != null)
      {
        onWebPlateOneSidedOnly(onWebPlateOneSidedOnlyInvoker);
      }

      // Only after a section change are bits for disallowed plates removed, the list rebuilt and
      // an item reselected. On a plain dialog load the stored bits are kept even if the sections
      // no longer allow them.
      if (afterSectionChanging)
      {
        // Dolazi do promena demenzija naç bar i treba se prilagoditi.
        if (!webPlatesCanExist) // Retractable combo box items
          connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.WEB_PLATE_EXIST;
        if (!internalFlangePlatesCanExist)
        {
          if (ThisData.General.subType == Data.GeneralParams.SubType.beam2beam)
          {
            connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST;
            connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST;
          }
          else
          {
            connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST;
            connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST;
          }
        }
        if (!externalFlangePlatesCanExist)
        {
          if (ThisData.General.subType == Data.GeneralParams.SubType.beam2beam)
          {
            connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST;
            connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST;
          }
          else
          {
            connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST;
            connImage.Params.PlatesExist &= ~ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST;
          }
        }

        FillConnectingPlatesCombo();
        if (connectingPlatesCombo.Items.Count > 0)
          connectingPlatesCombo.SelectedIndex = ConnectingPlatesIndex();
        ShowProperTabs();
        connImage.ReDraw();

      }


      // Title label second distance from bar
      bool existPlate = false;
      // existPlate is true when any flange plate bit of the current subtype is set.
      if (ThisData.General.subType == Data.GeneralParams.SubType.beam2beam)
      {
        if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0 ||
          (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0 ||
          (connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0 ||
          (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0)
        {
          existPlate = true;
        }
      }
      else
      {
        if ((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_RIGHT_PLATE_EXIST) > 0 ||
          (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_RIGHT_PLATE_EXIST) > 0 ||
          (connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_LEFT_PLATE_EXIST) > 0 ||
          (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_LEFT_PLATE_EXIST) > 0)
        {
          existPlate = true;
        }
      }

      // The condition reduces to: a flange plate exists, or inner or outer flange plates are
      // allowed. In that case s2 and the align checkbox are disabled and the drawing is told that
      // flange plates exist.
      if (existPlate == true ||
            ((internalFlangePlatesCanExist == true || externalFlangePlatesCanExist == true) &&
            existPlate == false))
      {
        s2EditBox.Enabled = false;
        alignUpperBarsEdgesCheckBox.Enabled = false;
        connImage.FlangePlatesExist = true;
      }
      else
      {
        // Otherwise s2 is editable unless the upper edges are aligned.
        s2EditBox.Enabled = !alignUpperBarsEdgesCheckBox.Checked;
        alignUpperBarsEdgesCheckBox.Enabled = true;
        connImage.FlangePlatesExist = false;
      }

      // s2 is set on every call: half the height difference when aligned (400 and 300 give 50),
      // otherwise 0, which replaces any typed value.
      DFM.SetDataBase(s2EditBox, (alignUpperBarsEdgesCheckBox.Checked) ? ((ThisData.PrimaryBar.Section.Dimens.h - ThisData.SecondaryBar.Section.Dimens.h) / 2) : 0);

      // The s2 label and caption follow the box, and the box clears on disable only when the align
      // checkbox is disabled too.
      s2Label.Enabled = s2EditBox.Enabled;
      s2EditBox.OnDisableAction = (s2EditBox.Enabled || alignUpperBarsEdgesCheckBox.Enabled)
        ? EOnDisable.Nothing : EOnDisable.Clear;
      distanceFromBarAxisLabel.Enabled = s2EditBox.Enabled;
    }

    /// <summary>
    /// Selects an item by its text and stores the index in Tag. If the text is not listed, both
    /// stay unchanged. A change of index raises the combo's SelectedIndexChanged, whose handler is
    /// skipped only while onSetFlag is true.
    /// </summary>
    void Select(ComboBox comboBox, string itemText)
    {
      int indx = comboBox.Items.IndexOf(itemText);
      if (indx > -1)
      {
        comboBox.SelectedIndex = indx;
        comboBox.Tag = indx;
      }
    }

    /// <summary>
    /// Sets the s2 caption to the right bar axis for beams and the lower bar axis for columns.
    /// Other subtypes keep the current caption.
    /// </summary>
    private void SetTextControls()
    {
      if (ThisData.General.subType == Data.GeneralParams.SubType.beam2beam)
      {
        distanceFromBarAxisLabel.Text = Resources.Strings.Texts.Title_DistanceFromRightBarAxis;
      }
      else if (ThisData.General.subType == Data.GeneralParams.SubType.column2column)
      {
        distanceFromBarAxisLabel.Text = Resources.Strings.Texts.Title_DistanceFromLowerBarAxis;
      }
    }

    #endregion SETUP_GENERAL_CONTROLS


    /// <summary>
    /// Disposes the designer's component container, which owns the image list, before the base
    /// class runs its own disposal.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null ) components.Dispose();
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Owns the image list created in InitializeComponent, so Dispose frees them together.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Rebuilt by FillConnectingPlatesCombo; image k belongs to combo item k.
    /// </summary>
    private System.Windows.Forms.ImageList connectingPlatesImageList;
    private System.Windows.Forms.GroupBox secondaryBarGroup;
    private Controls.Forms.REXPictureBox pictureBox;
    private System.Windows.Forms.GroupBox primaryBarGroup;
    private Controls.Forms.REXEditBox s1EditBox;
    private System.Windows.Forms.Label distanceBetweenBarsEdgesLabel;
    private System.Windows.Forms.Panel secondaryBarPanel;
    private System.Windows.Forms.Panel primaryBarPanel;
    private System.Windows.Forms.CheckBox symmetricalCheckBox;
    private REXIndexLabel s1Label;
    private System.Windows.Forms.Panel jointNoNamePanel;
    private System.Windows.Forms.CheckBox alignUpperBarsEdgesCheckBox;
    private REXIndexLabel s2Label;
    private Controls.Forms.REXEditBox s2EditBox;
    private System.Windows.Forms.Label distanceFromBarAxisLabel;
    /// <summary>
    /// Owner-drawn combo whose items are ImageComboItem values holding a scheme number as text and
    /// an image index.
    /// </summary>
    private REX.Common.Engine.Controls.ComboBoxImage connectingPlatesCombo;
    private System.Windows.Forms.Label connectingPlatesLabel;

    /// <summary>
    /// Creates every control, applies sizes and texts from the resources and attaches the event
    /// handlers used above (joint combos, symmetrical and align checkboxes, plate combo, s1
    /// validation). s1 and s2 are integer edit boxes tagged as section dimensions.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlGeom));
      this.secondaryBarGroup = new System.Windows.Forms.GroupBox();
      this.secondaryUpperFlangeJointTypeComboBox = new System.Windows.Forms.ComboBox();
      this.leftUpperPlatesConnectionTypeLabel = new System.Windows.Forms.Label();
      this.secondaryLowerFlangeJointTypeComboBox = new System.Windows.Forms.ComboBox();
      this.leftLowerPlatesConnectionTypeLabel = new System.Windows.Forms.Label();
      this.secondaryWebJointTypeComboBox = new System.Windows.Forms.ComboBox();
      this.leftWebPlatesConnectionTypeLabel = new System.Windows.Forms.Label();
      this.secondaryBarPanel = new System.Windows.Forms.Panel();
      this.s1Label = new REXIndexLabel();
      this.distanceBetweenBarsEdgesLabel = new System.Windows.Forms.Label();
      this.s1EditBox = new Controls.Forms.REXEditBox();
      this.primaryBarGroup = new System.Windows.Forms.GroupBox();
      this.primaryUpperFlangeJointTypeComboBox = new System.Windows.Forms.ComboBox();
      this.rightUpperPlatesConnectionTypeLabel = new System.Windows.Forms.Label();
      this.primaryLowerFlangeJointTypeComboBox = new System.Windows.Forms.ComboBox();
      this.rightLowerPlatesConnectionTypeLabel = new System.Windows.Forms.Label();
      this.primaryWebJointTypeComboBox = new System.Windows.Forms.ComboBox();
      this.rightWebPlatesConnectionTypeLabel = new System.Windows.Forms.Label();
      this.primaryBarPanel = new System.Windows.Forms.Panel();
      this.pictureBox = new Controls.Forms.REXPictureBox();
      this.symmetricalCheckBox = new System.Windows.Forms.CheckBox();
      this.jointNoNamePanel = new System.Windows.Forms.Panel();
      this.alignUpperBarsEdgesCheckBox = new System.Windows.Forms.CheckBox();
      this.s2Label = new REXIndexLabel();
      this.s2EditBox = new Controls.Forms.REXEditBox();
      this.distanceFromBarAxisLabel = new System.Windows.Forms.Label();
      this.connectingPlatesLabel = new System.Windows.Forms.Label();
      this.connectingPlatesCombo = new REX.Common.Engine.Controls.ComboBoxImage();
      this.connectingPlatesImageList = new System.Windows.Forms.ImageList(this.components);
      this.secondaryBarGroup.SuspendLayout();
      this.primaryBarGroup.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // secondaryBarGroup
      // 
      this.secondaryBarGroup.Controls.Add(this.secondaryUpperFlangeJointTypeComboBox);
      this.secondaryBarGroup.Controls.Add(this.leftUpperPlatesConnectionTypeLabel);
      this.secondaryBarGroup.Controls.Add(this.secondaryLowerFlangeJointTypeComboBox);
      this.secondaryBarGroup.Controls.Add(this.leftLowerPlatesConnectionTypeLabel);
      this.secondaryBarGroup.Controls.Add(this.secondaryWebJointTypeComboBox);
      this.secondaryBarGroup.Controls.Add(this.leftWebPlatesConnectionTypeLabel);
      this.secondaryBarGroup.Controls.Add(this.secondaryBarPanel);
      this.secondaryBarGroup.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this.secondaryBarGroup, "secondaryBarGroup");
      this.secondaryBarGroup.Name = "secondaryBarGroup";
      this.secondaryBarGroup.TabStop = false;
      // 
      // secondaryUpperFlangeJointTypeComboBox
      // 
      this.secondaryUpperFlangeJointTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.secondaryUpperFlangeJointTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources(this.secondaryUpperFlangeJointTypeComboBox, "secondaryUpperFlangeJointTypeComboBox");
      this.secondaryUpperFlangeJointTypeComboBox.Name = "secondaryUpperFlangeJointTypeComboBox";
      this.secondaryUpperFlangeJointTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.secondaryUpperFlangeJointTypeComboBox_SelectedIndexChanged);
      // 
      // leftUpperPlatesConnectionTypeLabel
      // 
      resources.ApplyResources(this.leftUpperPlatesConnectionTypeLabel, "leftUpperPlatesConnectionTypeLabel");
      this.leftUpperPlatesConnectionTypeLabel.Name = "leftUpperPlatesConnectionTypeLabel";
      this.leftUpperPlatesConnectionTypeLabel.UseWaitCursor = true;
      // 
      // secondaryLowerFlangeJointTypeComboBox
      // 
      this.secondaryLowerFlangeJointTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.secondaryLowerFlangeJointTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources(this.secondaryLowerFlangeJointTypeComboBox, "secondaryLowerFlangeJointTypeComboBox");
      this.secondaryLowerFlangeJointTypeComboBox.Name = "secondaryLowerFlangeJointTypeComboBox";
      this.secondaryLowerFlangeJointTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.secondaryLowerFlangeJointTypeComboBox_SelectedIndexChanged);
      // 
      // leftLowerPlatesConnectionTypeLabel
      // 
      resources.ApplyResources(this.leftLowerPlatesConnectionTypeLabel, "leftLowerPlatesConnectionTypeLabel");
      this.leftLowerPlatesConnectionTypeLabel.Name = "leftLowerPlatesConnectionTypeLabel";
      this.leftLowerPlatesConnectionTypeLabel.UseWaitCursor = true;
      // 
      // secondaryWebJointTypeComboBox
      // 
      this.secondaryWebJointTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.secondaryWebJointTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources(this.secondaryWebJointTypeComboBox, "secondaryWebJointTypeComboBox");
      this.secondaryWebJointTypeComboBox.Name = "secondaryWebJointTypeComboBox";
      this.secondaryWebJointTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.secondaryWebJointTypeComboBox_SelectedIndexChanged);
      // 
      // leftWebPlatesConnectionTypeLabel
      // 
      resources.ApplyResources(this.leftWebPlatesConnectionTypeLabel, "leftWebPlatesConnectionTypeLabel");
      this.leftWebPlatesConnectionTypeLabel.Name = "leftWebPlatesConnectionTypeLabel";
      this.leftWebPlatesConnectionTypeLabel.UseWaitCursor = true;
      // 
      // secondaryBarPanel
      // 
      resources.ApplyResources(this.secondaryBarPanel, "secondaryBarPanel");
      this.secondaryBarPanel.Name = "secondaryBarPanel";
      // 
      // s1Label
      // 
      this.s1Label.BackColor = System.Drawing.SystemColors.Control;
      this.s1Label.IndexCoeff = 0.9;
      this.s1Label.LeftAlign = false;
      resources.ApplyResources(this.s1Label, "s1Label");
      this.s1Label.Name = "s1Label";
      // 
      // distanceBetweenBarsEdgesLabel
      // 
      resources.ApplyResources(this.distanceBetweenBarsEdgesLabel, "distanceBetweenBarsEdgesLabel");
      this.distanceBetweenBarsEdgesLabel.Name = "distanceBetweenBarsEdgesLabel";
      // 
      // s1EditBox
      // 
      this.s1EditBox.BackColor = System.Drawing.SystemColors.Window;
      this.s1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.s1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.s1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.s1EditBox.Complex = false;
      this.s1EditBox.ComplexSeparator = "\u00A0";
      this.s1EditBox.ComplexSpaceSeparator = false;
      this.s1EditBox.ComplexUnitOnEnd = false;
      this.s1EditBox.CorrectValue = "";
      this.s1EditBox.DataType = REX.Controls.Common.EControlType.Int;
      resources.ApplyResources(this.s1EditBox, "s1EditBox");
      this.s1EditBox.Epsilon = 0D;
      this.s1EditBox.InvalidCharacters = "";
      this.s1EditBox.MaxTokens = 0;
      this.s1EditBox.MinTokens = 0;
      this.s1EditBox.Name = "s1EditBox";
      this.s1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
      this.s1EditBox.OriginalTextOnEnter = true;
      this.s1EditBox.RangeMax = 0D;
      this.s1EditBox.RangeMin = 0D;
      this.s1EditBox.RememberCorrect = true;
      this.s1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Up;
      this.s1EditBox.RoundingIncrement = 1E-08D;
      this.s1EditBox.Separator = ".";
      this.s1EditBox.Tag = "UC_SectionDim";
      this.s1EditBox.Validated += new System.EventHandler(this.s1EditBox_Validated);
      // 
      // primaryBarGroup
      // 
      this.primaryBarGroup.Controls.Add(this.primaryUpperFlangeJointTypeComboBox);
      this.primaryBarGroup.Controls.Add(this.rightUpperPlatesConnectionTypeLabel);
      this.primaryBarGroup.Controls.Add(this.primaryLowerFlangeJointTypeComboBox);
      this.primaryBarGroup.Controls.Add(this.rightLowerPlatesConnectionTypeLabel);
      this.primaryBarGroup.Controls.Add(this.primaryWebJointTypeComboBox);
      this.primaryBarGroup.Controls.Add(this.rightWebPlatesConnectionTypeLabel);
      this.primaryBarGroup.Controls.Add(this.primaryBarPanel);
      this.primaryBarGroup.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this.primaryBarGroup, "primaryBarGroup");
      this.primaryBarGroup.Name = "primaryBarGroup";
      this.primaryBarGroup.TabStop = false;
      // 
      // primaryUpperFlangeJointTypeComboBox
      // 
      this.primaryUpperFlangeJointTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.primaryUpperFlangeJointTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources(this.primaryUpperFlangeJointTypeComboBox, "primaryUpperFlangeJointTypeComboBox");
      this.primaryUpperFlangeJointTypeComboBox.Name = "primaryUpperFlangeJointTypeComboBox";
      this.primaryUpperFlangeJointTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.primaryUpperFlangeJointTypeComboBox_SelectedIndexChanged);
      // 
      // rightUpperPlatesConnectionTypeLabel
      // 
      resources.ApplyResources(this.rightUpperPlatesConnectionTypeLabel, "rightUpperPlatesConnectionTypeLabel");
      this.rightUpperPlatesConnectionTypeLabel.Name = "rightUpperPlatesConnectionTypeLabel";
      this.rightUpperPlatesConnectionTypeLabel.UseWaitCursor = true;
      // 
      // primaryLowerFlangeJointTypeComboBox
      // 
      this.primaryLowerFlangeJointTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.primaryLowerFlangeJointTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources(this.primaryLowerFlangeJointTypeComboBox, "primaryLowerFlangeJointTypeComboBox");
      this.primaryLowerFlangeJointTypeComboBox.Name = "primaryLowerFlangeJointTypeComboBox";
      this.primaryLowerFlangeJointTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.primaryLowerFlangeJointTypeComboBox_SelectedIndexChanged);
      // 
      // rightLowerPlatesConnectionTypeLabel
      // 
      resources.ApplyResources(this.rightLowerPlatesConnectionTypeLabel, "rightLowerPlatesConnectionTypeLabel");
      this.rightLowerPlatesConnectionTypeLabel.Name = "rightLowerPlatesConnectionTypeLabel";
      this.rightLowerPlatesConnectionTypeLabel.UseWaitCursor = true;
      // 
      // primaryWebJointTypeComboBox
      // 
      this.primaryWebJointTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.primaryWebJointTypeComboBox.FormattingEnabled = true;
      resources.ApplyResources(this.primaryWebJointTypeComboBox, "primaryWebJointTypeComboBox");
      this.primaryWebJointTypeComboBox.Name = "primaryWebJointTypeComboBox";
      this.primaryWebJointTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.primaryWebJointTypeComboBox_SelectedIndexChanged);
      // 
      // rightWebPlatesConnectionTypeLabel
      // 
      resources.ApplyResources(this.rightWebPlatesConnectionTypeLabel, "rightWebPlatesConnectionTypeLabel");
      this.rightWebPlatesConnectionTypeLabel.Name = "rightWebPlatesConnectionTypeLabel";
      this.rightWebPlatesConnectionTypeLabel.UseWaitCursor = true;
      // 
      // primaryBarPanel
      // 
      resources.ApplyResources(this.primaryBarPanel, "primaryBarPanel");
      this.primaryBarPanel.Name = "primaryBarPanel";
      // 
      // pictureBox
      // 
      this.pictureBox.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.pictureBox, "pictureBox");
      this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.TabStop = false;
      // 
      // symmetricalCheckBox
      // 
      resources.ApplyResources(this.symmetricalCheckBox, "symmetricalCheckBox");
      this.symmetricalCheckBox.Name = "symmetricalCheckBox";
      this.symmetricalCheckBox.UseVisualStyleBackColor = true;
      this.symmetricalCheckBox.CheckedChanged += new System.EventHandler(this.symmetricalCheckBox_CheckedChanged);
      // 
      // jointNoNamePanel
      // 
      resources.ApplyResources(this.jointNoNamePanel, "jointNoNamePanel");
      this.jointNoNamePanel.Name = "jointNoNamePanel";
      // 
      // alignUpperBarsEdgesCheckBox
      // 
      resources.ApplyResources(this.alignUpperBarsEdgesCheckBox, "alignUpperBarsEdgesCheckBox");
      this.alignUpperBarsEdgesCheckBox.Name = "alignUpperBarsEdgesCheckBox";
      this.alignUpperBarsEdgesCheckBox.UseVisualStyleBackColor = true;
      this.alignUpperBarsEdgesCheckBox.CheckedChanged += new System.EventHandler(this.alignUpperBarsEdgesCheckBox_CheckedChanged);
      // 
      // s2Label
      // 
      this.s2Label.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.s2Label, "s2Label");
      this.s2Label.IndexCoeff = 0.9;
      this.s2Label.LeftAlign = false;
      this.s2Label.Name = "s2Label";
      // 
      // s2EditBox
      // 
      this.s2EditBox.BackColor = System.Drawing.SystemColors.Window;
      this.s2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.s2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.s2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.s2EditBox.Complex = false;
      this.s2EditBox.ComplexSeparator = "\u00A0";
      this.s2EditBox.ComplexSpaceSeparator = false;
      this.s2EditBox.ComplexUnitOnEnd = false;
      this.s2EditBox.CorrectValue = "";
      this.s2EditBox.DataType = REX.Controls.Common.EControlType.Int;
      resources.ApplyResources(this.s2EditBox, "s2EditBox");
      this.s2EditBox.Epsilon = 0D;
      this.s2EditBox.InvalidCharacters = "";
      this.s2EditBox.MaxTokens = 0;
      this.s2EditBox.MinTokens = 0;
      this.s2EditBox.Name = "s2EditBox";
      this.s2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
      this.s2EditBox.OriginalTextOnEnter = true;
      this.s2EditBox.RangeMax = 0D;
      this.s2EditBox.RangeMin = 0D;
      this.s2EditBox.RememberCorrect = true;
      this.s2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Up;
      this.s2EditBox.RoundingIncrement = 1E-08D;
      this.s2EditBox.Separator = ".";
      this.s2EditBox.Tag = "UC_SectionDim";
      // 
      // distanceFromBarAxisLabel
      // 
      resources.ApplyResources(this.distanceFromBarAxisLabel, "distanceFromBarAxisLabel");
      this.distanceFromBarAxisLabel.Name = "distanceFromBarAxisLabel";
      // 
      // connectingPlatesLabel
      // 
      resources.ApplyResources(this.connectingPlatesLabel, "connectingPlatesLabel");
      this.connectingPlatesLabel.Name = "connectingPlatesLabel";
      // 
      // connectingPlatesCombo
      // 
      this.connectingPlatesCombo.AllowDrop = true;
      this.connectingPlatesCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.connectingPlatesCombo.DropDownHeight = 240;
      this.connectingPlatesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.connectingPlatesCombo.DropDownWidth = 42;
      this.connectingPlatesCombo.FormattingEnabled = true;
      resources.ApplyResources(this.connectingPlatesCombo, "connectingPlatesCombo");
      this.connectingPlatesCombo.Name = "connectingPlatesCombo";
      this.connectingPlatesCombo.SelectedIndexChanged += new System.EventHandler(this.connectingPlatesCombo_SelectedIndexChanged);
      // 
      // connectingPlatesImageList
      // 
      this.connectingPlatesImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
      resources.ApplyResources(this.connectingPlatesImageList, "connectingPlatesImageList");
      this.connectingPlatesImageList.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // UserControlGeom
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.connectingPlatesCombo);
      this.Controls.Add(this.connectingPlatesLabel);
      this.Controls.Add(this.s2Label);
      this.Controls.Add(this.s2EditBox);
      this.Controls.Add(this.distanceFromBarAxisLabel);
      this.Controls.Add(this.alignUpperBarsEdgesCheckBox);
      this.Controls.Add(this.jointNoNamePanel);
      this.Controls.Add(this.symmetricalCheckBox);
      this.Controls.Add(this.s1Label);
      this.Controls.Add(this.primaryBarGroup);
      this.Controls.Add(this.secondaryBarGroup);
      this.Controls.Add(this.pictureBox);
      this.Controls.Add(this.s1EditBox);
      this.Controls.Add(this.distanceBetweenBarsEdgesLabel);
      this.Name = "UserControlGeom";
      this.secondaryBarGroup.ResumeLayout(false);
      this.primaryBarGroup.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// Joint-type combos and labels for the secondary (left or upper) bar. They are public and
    /// created in InitializeComponent.
    /// </summary>
    public ComboBox secondaryUpperFlangeJointTypeComboBox;
    public Label leftUpperPlatesConnectionTypeLabel;
    public ComboBox secondaryLowerFlangeJointTypeComboBox;
    public Label leftLowerPlatesConnectionTypeLabel;
    public ComboBox secondaryWebJointTypeComboBox;
    public Label leftWebPlatesConnectionTypeLabel;
    
    

    /// <summary>
    /// Joint-type combos and labels for the primary (right or lower) bar, created in
    /// InitializeComponent like the secondary set.
    /// </summary>
    public ComboBox primaryLowerFlangeJointTypeComboBox;
    public Label rightLowerPlatesConnectionTypeLabel;
    public ComboBox primaryWebJointTypeComboBox;
    public Label rightWebPlatesConnectionTypeLabel;
    public ComboBox primaryUpperFlangeJointTypeComboBox;
    public Label rightUpperPlatesConnectionTypeLabel;
  }
}
