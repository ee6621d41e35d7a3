/*
 * Edits three chamfer lengths (stiffener, column rib and beam rib) and whether rib chamfers are
 * straight or round, for a steel connection dialog. Values move in both directions through
 * ThisData.StiffenerDetails. SetDialog_Common loads the stored values into the edits and radio
 * buttons, and SetData_Common writes the edit values and the straight choice back. Each edit is
 * first registered with the extension's DFM as a length object, and the loading, storing and
 * enabling steps all go through that registration. After loading, SetStiffDetControls enables each
 * field from the current bracket and stiffener data.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Autodesk.REX.Framework;

using REX.Common.Steel.Connections;
using REX.Common.Steel.Connections.Stiffeners;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Common;
using REX.Common.Engine.Controls;

using REX.DSteelConnB2CEP.Resources;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
   /// <summary>
   /// Settings panel for stiffener and rib chamfer sizes and the straight or round rib chamfer
   /// choice, with each field enabled only when the parts it applies to are present.
   /// </summary>
   internal class UserControlStiffenerDetails : UserControlBaseClass
   {
      #region Fields

      /// <summary>
      /// Owns the image list, and Dispose releases it.
      /// </summary>
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Shows the stiffener detail bitmap, which SetProperPicture assigns as its background image.
      /// </summary>
      private REXPictureBox pictureBox;
      private System.Windows.Forms.ImageList addWebStiffTypeImageList;
      private System.Windows.Forms.CheckBox verColStiffCheck;
      private System.Windows.Forms.Label verColStiffUpThickLabel;
      private System.Windows.Forms.Label verColStiffUpThickLabel2;
      private System.Windows.Forms.Label verColStiffUpThickLabel3;
      private REXEditBox verColStiffUpThickEdit;
      private System.Windows.Forms.Label verColStiffDownThickLabel;
      private System.Windows.Forms.Label verColStiffDownThickLabel2;
      private System.Windows.Forms.Label verColStiffDownThickLabel3;
      private REXEditBox verColStiffDownThickEdit;
      private REX.Common.Engine.Controls.REXIndexLabel bsIndexLabel;
      /// <summary>
      /// Stiffener chamfer length, stored in StiffenerDetails.stiffChamf.
      /// </summary>
      private REXEditBox bsEdit;
      private System.Windows.Forms.Label bsTextLabel;
      private System.Windows.Forms.GroupBox stiffenerGroup;
      private System.Windows.Forms.GroupBox ribGroup;
      private System.Windows.Forms.GroupBox chamfTypeGroup;
      private System.Windows.Forms.RadioButton roundRadio;
      private System.Windows.Forms.RadioButton straightRadio;
      private REX.Common.Engine.Controls.REXIndexLabel bbrIndexLabel;
      /// <summary>
      /// Beam rib chamfer length, stored in StiffenerDetails.ribBeamChamf.
      /// </summary>
      private REXEditBox bbrEdit;
      private System.Windows.Forms.Label bbrTextLabel;
      private REX.Common.Engine.Controls.REXIndexLabel bcrIndexLabel;
      /// <summary>
      /// Column rib chamfer length, stored in StiffenerDetails.ribColumnChamf.
      /// </summary>
      private REXEditBox bcrEdit;
      private System.Windows.Forms.Label bcrTextLabel;

      #endregion

      #region Constructors

      public UserControlStiffenerDetails(REX.Common.REXExtension Ext)
         : base(Ext)
      {
         // The designer controls must be created first, because InitializeControl registers them
         // with the unit system.
         InitializeComponent();
         InitializeControl();
      }

      #endregion

      #region Functions

      public void SetComponentMaterials(int index)
      {
      }

      #endregion

      #region Local functions

      public void SetProperPicture()
      {
         pictureBox.BackgroundImage = REX.DSteelConnB2CEP.Properties.Resources.BMP_StiffDet;
      }

      /// <summary>
      /// Example: with the upper bracket Absent, the lower bracket present, no horizontal column
      /// stiffener, AddClmnWeb Absent and a vertical beam stiffener, bsEdit and bbrEdit are
      /// enabled, bcrEdit is disabled with Clear, and the chamfer type group is enabled.
      /// </summary>
      public void SetStiffDetControls()
      {
         //stiffChamfers
         bool bValue = (!ThisData.BracketUpper.type.Equals(BracketUpper.EType.Absent) ||
            !ThisData.BracketLower.type.Equals(BracketLower.EType.Absent));
         // The stiffener chamfer applies when either the upper or the lower bracket is not Absent.
         bsEdit.Enabled = bValue;
         // The disable action is set together with Enabled: Clear while the field is disabled,
         // CleanNotActive while it is enabled.
         bsEdit.OnDisableAction = bValue ? EOnDisable.CleanNotActive : EOnDisable.Clear;

         //ribColumnChamfers
         bool bBeamStiffenersActive = ThisData.Stiffeners.HorClmn.exist || !ThisData.Stiffeners.AddClmnWeb.type.Equals(AddClmnWeb.EType.Absent);

         // The column rib chamfer applies to horizontal column stiffeners or to any additional
         // column web type other than Absent.
         bcrEdit.Enabled = bBeamStiffenersActive;
         bcrEdit.OnDisableAction = bBeamStiffenersActive ? EOnDisable.CleanNotActive : EOnDisable.Clear;

         //ribBeamChamfers
         bool bVerticalBeam = ThisData.Stiffeners.VerBeam.exist;

         // The beam rib chamfer depends only on whether vertical beam stiffeners exist.
         bbrEdit.Enabled = bVerticalBeam;
         bbrEdit.OnDisableAction = bVerticalBeam ? EOnDisable.CleanNotActive : EOnDisable.Clear;

         // The chamfer type group depends only on the two rib fields, so brackets alone leave it
         // disabled.
         bool bAnyActive = bBeamStiffenersActive || bVerticalBeam;

         // The group is disabled only when both rib edits are disabled.
         chamfTypeGroup.Enabled = bAnyActive;
      }

      internal void ShowCodeDependentControls(JointCodeNumber code)
      {
      }

      #endregion

      #region Protected members

      /// <summary>
      /// Initialize all controls to the coresponding ControlProperties objects
      /// </summary>
      protected override void InitializeControl_Common()
      {
         SetProperPicture();

         Extension extension = ThisExtension;

         // All three edits share the length unit type.
         EUnitType type = EUnitType.Length;

         // Each edit is registered as a length unit object before its minimum is set.
         ThisExtension.DFM.AddUnitObject(bsEdit, type, 1);
         ThisExtension.DFM.AddUnitObject(bcrEdit, type, 1);
         ThisExtension.DFM.AddUnitObject(bbrEdit, type, 1);

         // A minimum of 1e-12 rather than 0 keeps the chamfer lower limit just above zero.
         ThisExtension.DFM.SetBaseMinValue(bsEdit, true, 1e-12);
         ThisExtension.DFM.SetBaseMinValue(bcrEdit, true, 1e-12);
         ThisExtension.DFM.SetBaseMinValue(bbrEdit, true, 1e-12);
      }

      /// <summary>
      /// Sets data from controls
      /// </summary>
      protected override void SetData_Common()
      {
         // Each read goes through the DFM registration made in InitializeControl_Common, so it
         // expects that setup to have run.
         ThisData.StiffenerDetails.stiffChamf = ThisExtension.DFM.GetDataBase(bsEdit);
         ThisData.StiffenerDetails.ribColumnChamf = ThisExtension.DFM.GetDataBase(bcrEdit);
         ThisData.StiffenerDetails.ribBeamChamf = ThisExtension.DFM.GetDataBase(bbrEdit);

         // Only the straight button is read; a round chamfer is stored as false.
         ThisData.StiffenerDetails.isRibChamfStraight = straightRadio.Checked;
      }

      /// <summary>
      /// The code-independent path only delegates, so it loads the same values as the common path.
      /// </summary>
      protected override void SetDialog_CodeIndependent()
      {
         SetDialog_Common();
      }

      protected override void SetDialog_Common()
      {
         // Writing through DFM lets the registered length unit handle the display of the stored
         // values.
         DFM.SetDataBase(bsEdit, ThisData.StiffenerDetails.stiffChamf);
         DFM.SetDataBase(bcrEdit, ThisData.StiffenerDetails.ribColumnChamf);
         DFM.SetDataBase(bbrEdit, ThisData.StiffenerDetails.ribBeamChamf);

         // Both buttons are set explicitly so exactly one of them is checked after loading.
         straightRadio.Checked = ThisData.StiffenerDetails.isRibChamfStraight;
         roundRadio.Checked = !ThisData.StiffenerDetails.isRibChamfStraight;

         // The picture is set again here as well as during initialisation.
         SetProperPicture();

         // Enabling runs after the values are loaded and depends on the current bracket and
         // stiffener data.
         SetStiffDetControls();
      }

      protected override void SetLayout_Common()
      {
         // Refreshes the unit names shown in this control for the extension's current units.
         REXTools.UpdateUnitName(ThisExtension, this);
      }

      #endregion

      #region Private Members

      /// <summary>
      /// Releases the components container only when called with disposing set to true, then lets
      /// the base class dispose.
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
      /// Builds the controls and applies their localized resources. The stiffener chamfer edit goes
      /// in stiffenerGroup, the two rib edits and chamfTypeGroup go in ribGroup, and the radio
      /// buttons go in chamfTypeGroup. Layout stays suspended until all nesting is done. Each edit
      /// starts with the CleanNotActive disable action, which SetStiffDetControls later replaces
      /// per edit.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlStiffenerDetails));
         addWebStiffTypeImageList = new System.Windows.Forms.ImageList(components);
         pictureBox = new REXPictureBox();
         verColStiffCheck = new System.Windows.Forms.CheckBox();
         verColStiffUpThickLabel = new System.Windows.Forms.Label();
         verColStiffUpThickLabel2 = new System.Windows.Forms.Label();
         verColStiffUpThickLabel3 = new System.Windows.Forms.Label();
         verColStiffUpThickEdit = new REXEditBox();
         verColStiffDownThickLabel = new System.Windows.Forms.Label();
         verColStiffDownThickLabel2 = new System.Windows.Forms.Label();
         verColStiffDownThickLabel3 = new System.Windows.Forms.Label();
         verColStiffDownThickEdit = new REXEditBox();
         bsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
         bsEdit = new REXEditBox();
         bsTextLabel = new System.Windows.Forms.Label();
         stiffenerGroup = new System.Windows.Forms.GroupBox();
         ribGroup = new System.Windows.Forms.GroupBox();
         chamfTypeGroup = new System.Windows.Forms.GroupBox();
         roundRadio = new System.Windows.Forms.RadioButton();
         straightRadio = new System.Windows.Forms.RadioButton();
         bbrIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
         bbrEdit = new REXEditBox();
         bbrTextLabel = new System.Windows.Forms.Label();
         bcrIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
         bcrEdit = new REXEditBox();
         bcrTextLabel = new System.Windows.Forms.Label();
         ((System.ComponentModel.ISupportInitialize)(pictureBox)).BeginInit();
         stiffenerGroup.SuspendLayout();
         ribGroup.SuspendLayout();
         chamfTypeGroup.SuspendLayout();
         SuspendLayout();
         // 
         // addWebStiffTypeImageList
         // 
         addWebStiffTypeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
         resources.ApplyResources(addWebStiffTypeImageList, "addWebStiffTypeImageList");
         addWebStiffTypeImageList.TransparentColor = System.Drawing.Color.Transparent;
         // 
         // pictureBox
         // 
         pictureBox.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(pictureBox, "pictureBox");
         pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         pictureBox.InitialImage = null;
         pictureBox.Name = "pictureBox";
         pictureBox.TabStop = false;
         // 
         // verColStiffCheck
         // 
         resources.ApplyResources(verColStiffCheck, "verColStiffCheck");
         verColStiffCheck.Name = "verColStiffCheck";
         // 
         // verColStiffUpThickLabel
         // 
         resources.ApplyResources(verColStiffUpThickLabel, "verColStiffUpThickLabel");
         verColStiffUpThickLabel.Name = "verColStiffUpThickLabel";
         // 
         // verColStiffUpThickLabel2
         // 
         resources.ApplyResources(verColStiffUpThickLabel2, "verColStiffUpThickLabel2");
         verColStiffUpThickLabel2.Name = "verColStiffUpThickLabel2";
         // 
         // verColStiffUpThickLabel3
         // 
         resources.ApplyResources(verColStiffUpThickLabel3, "verColStiffUpThickLabel3");
         verColStiffUpThickLabel3.Name = "verColStiffUpThickLabel3";
         // 
         // verColStiffUpThickEdit
         // 
         verColStiffUpThickEdit.BackColor = System.Drawing.Color.LightCoral;
         verColStiffUpThickEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
         verColStiffUpThickEdit.Complex = false;
         verColStiffUpThickEdit.ComplexSeparator = "\u00A0";
         verColStiffUpThickEdit.ComplexSpaceSeparator = false;
         verColStiffUpThickEdit.ComplexUnitOnEnd = false;
         verColStiffUpThickEdit.CorrectValue = "";
         verColStiffUpThickEdit.DataType = REX.Controls.Common.EControlType.AnyText;
         verColStiffUpThickEdit.Epsilon = 0;
         verColStiffUpThickEdit.InvalidCharacters = "";
         resources.ApplyResources(verColStiffUpThickEdit, "verColStiffUpThickEdit");
         verColStiffUpThickEdit.MaxTokens = 0;
         verColStiffUpThickEdit.MinTokens = 0;
         verColStiffUpThickEdit.Name = "verColStiffUpThickEdit";
         verColStiffUpThickEdit.OnDisableAction = REX.Controls.Common.EOnDisable.CleanNotActive;
         verColStiffUpThickEdit.OriginalTextOnEnter = true;
         verColStiffUpThickEdit.RangeMax = 0;
         verColStiffUpThickEdit.RangeMin = 0;
         verColStiffUpThickEdit.RememberCorrect = true;
         verColStiffUpThickEdit.RoundingFractional = REX.Controls.Common.EFractialRound.No;
         verColStiffUpThickEdit.RoundingIncrement = 0.01D;
         verColStiffUpThickEdit.Separator = ",";
         verColStiffUpThickEdit.Tag = "UC_SectionDim";
         // 
         // verColStiffDownThickLabel
         // 
         resources.ApplyResources(verColStiffDownThickLabel, "verColStiffDownThickLabel");
         verColStiffDownThickLabel.Name = "verColStiffDownThickLabel";
         // 
         // verColStiffDownThickLabel2
         // 
         resources.ApplyResources(verColStiffDownThickLabel2, "verColStiffDownThickLabel2");
         verColStiffDownThickLabel2.Name = "verColStiffDownThickLabel2";
         // 
         // verColStiffDownThickLabel3
         // 
         resources.ApplyResources(verColStiffDownThickLabel3, "verColStiffDownThickLabel3");
         verColStiffDownThickLabel3.Name = "verColStiffDownThickLabel3";
         // 
         // verColStiffDownThickEdit
         // 
         verColStiffDownThickEdit.BackColor = System.Drawing.Color.LightCoral;
         verColStiffDownThickEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
         verColStiffDownThickEdit.Complex = false;
         verColStiffDownThickEdit.ComplexSeparator = "\u00A0";
         verColStiffDownThickEdit.ComplexSpaceSeparator = false;
         verColStiffDownThickEdit.ComplexUnitOnEnd = false;
         verColStiffDownThickEdit.CorrectValue = "";
         verColStiffDownThickEdit.DataType = REX.Controls.Common.EControlType.AnyText;
         verColStiffDownThickEdit.Epsilon = 0;
         verColStiffDownThickEdit.InvalidCharacters = "";
         resources.ApplyResources(verColStiffDownThickEdit, "verColStiffDownThickEdit");
         verColStiffDownThickEdit.MaxTokens = 0;
         verColStiffDownThickEdit.MinTokens = 0;
         verColStiffDownThickEdit.Name = "verColStiffDownThickEdit";
         verColStiffDownThickEdit.OnDisableAction = REX.Controls.Common.EOnDisable.CleanNotActive;
         verColStiffDownThickEdit.OriginalTextOnEnter = true;
         verColStiffDownThickEdit.RangeMax = 0;
         verColStiffDownThickEdit.RangeMin = 0;
         verColStiffDownThickEdit.RememberCorrect = true;
         verColStiffDownThickEdit.RoundingFractional = REX.Controls.Common.EFractialRound.No;
         verColStiffDownThickEdit.RoundingIncrement = 0.01D;
         verColStiffDownThickEdit.Separator = ",";
         verColStiffDownThickEdit.Tag = "UC_SectionDim";
         // 
         // bsIndexLabel
         // 
         resources.ApplyResources(bsIndexLabel, "bsIndexLabel");
         bsIndexLabel.IndexCoeff = 0.9D;
         bsIndexLabel.LeftAlign = false;
         bsIndexLabel.Name = "bsIndexLabel";
         // 
         // bsEdit
         // 
         bsEdit.BackColor = System.Drawing.Color.LightCoral;
         bsEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
         bsEdit.Complex = false;
         bsEdit.ComplexSeparator = "\u00A0";
         bsEdit.ComplexSpaceSeparator = false;
         bsEdit.ComplexUnitOnEnd = false;
         bsEdit.CorrectValue = "";
         bsEdit.DataType = REX.Controls.Common.EControlType.AnyText;
         bsEdit.Epsilon = 0;
         bsEdit.InvalidCharacters = "";
         resources.ApplyResources(bsEdit, "bsEdit");
         bsEdit.MaxTokens = 0;
         bsEdit.MinTokens = 0;
         bsEdit.Name = "bsEdit";
         bsEdit.OnDisableAction = REX.Controls.Common.EOnDisable.CleanNotActive;
         bsEdit.OriginalTextOnEnter = true;
         bsEdit.RangeMax = 0;
         bsEdit.RangeMin = 0;
         bsEdit.RememberCorrect = true;
         bsEdit.RoundingFractional = REX.Controls.Common.EFractialRound.No;
         bsEdit.RoundingIncrement = 0.01D;
         bsEdit.Separator = ",";
         bsEdit.Tag = "UC_SectionDim";
         // 
         // bsTextLabel
         // 
         resources.ApplyResources(bsTextLabel, "bsTextLabel");
         bsTextLabel.Name = "bsTextLabel";
         // 
         // stiffenerGroup
         // 
         stiffenerGroup.Controls.Add(bsIndexLabel);
         stiffenerGroup.Controls.Add(bsEdit);
         stiffenerGroup.Controls.Add(bsTextLabel);
         stiffenerGroup.ForeColor = System.Drawing.SystemColors.ControlText;
         resources.ApplyResources(stiffenerGroup, "stiffenerGroup");
         stiffenerGroup.Name = "stiffenerGroup";
         stiffenerGroup.TabStop = false;
         // 
         // ribGroup
         // 
         ribGroup.Controls.Add(bcrIndexLabel);
         ribGroup.Controls.Add(bcrEdit);
         ribGroup.Controls.Add(bcrTextLabel);
         ribGroup.Controls.Add(chamfTypeGroup);
         ribGroup.Controls.Add(bbrIndexLabel);
         ribGroup.Controls.Add(bbrEdit);
         ribGroup.Controls.Add(bbrTextLabel);
         ribGroup.ForeColor = System.Drawing.SystemColors.ControlText;
         resources.ApplyResources(ribGroup, "ribGroup");
         ribGroup.Name = "ribGroup";
         ribGroup.TabStop = false;
         // 
         // chamfTypeGroup
         // 
         chamfTypeGroup.Controls.Add(roundRadio);
         chamfTypeGroup.Controls.Add(straightRadio);
         chamfTypeGroup.ForeColor = System.Drawing.SystemColors.ControlText;
         resources.ApplyResources(chamfTypeGroup, "chamfTypeGroup");
         chamfTypeGroup.Name = "chamfTypeGroup";
         chamfTypeGroup.TabStop = false;
         // 
         // roundRadio
         // 
         resources.ApplyResources(roundRadio, "roundRadio");
         roundRadio.Name = "roundRadio";
         roundRadio.TabStop = true;
         roundRadio.UseVisualStyleBackColor = true;
         // 
         // straightRadio
         // 
         resources.ApplyResources(straightRadio, "straightRadio");
         straightRadio.Name = "straightRadio";
         straightRadio.TabStop = true;
         straightRadio.UseVisualStyleBackColor = true;
         // 
         // bbrIndexLabel
         // 
         resources.ApplyResources(bbrIndexLabel, "bbrIndexLabel");
         bbrIndexLabel.IndexCoeff = 0.9D;
         bbrIndexLabel.LeftAlign = false;
         bbrIndexLabel.Name = "bbrIndexLabel";
         // 
         // bbrEdit
         // 
         bbrEdit.BackColor = System.Drawing.Color.LightCoral;
         bbrEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
         bbrEdit.Complex = false;
         bbrEdit.ComplexSeparator = "\u00A0";
         bbrEdit.ComplexSpaceSeparator = false;
         bbrEdit.ComplexUnitOnEnd = false;
         bbrEdit.CorrectValue = "";
         bbrEdit.DataType = REX.Controls.Common.EControlType.AnyText;
         bbrEdit.Epsilon = 0;
         bbrEdit.InvalidCharacters = "";
         resources.ApplyResources(bbrEdit, "bbrEdit");
         bbrEdit.MaxTokens = 0;
         bbrEdit.MinTokens = 0;
         bbrEdit.Name = "bbrEdit";
         bbrEdit.OnDisableAction = REX.Controls.Common.EOnDisable.CleanNotActive;
         bbrEdit.OriginalTextOnEnter = true;
         bbrEdit.RangeMax = 0;
         bbrEdit.RangeMin = 0;
         bbrEdit.RememberCorrect = true;
         bbrEdit.RoundingFractional = REX.Controls.Common.EFractialRound.No;
         bbrEdit.RoundingIncrement = 0.01D;
         bbrEdit.Separator = ",";
         bbrEdit.Tag = "UC_SectionDim";
         // 
         // bbrTextLabel
         // 
         resources.ApplyResources(bbrTextLabel, "bbrTextLabel");
         bbrTextLabel.Name = "bbrTextLabel";
         // 
         // bcrIndexLabel
         // 
         resources.ApplyResources(bcrIndexLabel, "bcrIndexLabel");
         bcrIndexLabel.IndexCoeff = 0.9D;
         bcrIndexLabel.LeftAlign = false;
         bcrIndexLabel.Name = "bcrIndexLabel";
         // 
         // bcrEdit
         // 
         bcrEdit.BackColor = System.Drawing.Color.LightCoral;
         bcrEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
         bcrEdit.Complex = false;
         bcrEdit.ComplexSeparator = "\u00A0";
         bcrEdit.ComplexSpaceSeparator = false;
         bcrEdit.ComplexUnitOnEnd = false;
         bcrEdit.CorrectValue = "";
         bcrEdit.DataType = REX.Controls.Common.EControlType.AnyText;
         bcrEdit.Epsilon = 0;
         bcrEdit.InvalidCharacters = "";
         resources.ApplyResources(bcrEdit, "bcrEdit");
         bcrEdit.MaxTokens = 0;
         bcrEdit.MinTokens = 0;
         bcrEdit.Name = "bcrEdit";
         bcrEdit.OnDisableAction = REX.Controls.Common.EOnDisable.CleanNotActive;
         bcrEdit.OriginalTextOnEnter = true;
         bcrEdit.RangeMax = 0;
         bcrEdit.RangeMin = 0;
         bcrEdit.RememberCorrect = true;
         bcrEdit.RoundingFractional = REX.Controls.Common.EFractialRound.No;
         bcrEdit.RoundingIncrement = 0.01D;
         bcrEdit.Separator = ",";
         bcrEdit.Tag = "UC_SectionDim";
         // 
         // bcrTextLabel
         // 
         resources.ApplyResources(bcrTextLabel, "bcrTextLabel");
         bcrTextLabel.Name = "bcrTextLabel";
         // 
         // UserControlStiffenerDetails
         // 
         resources.ApplyResources(this, "$this");
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         Controls.Add(ribGroup);
         Controls.Add(stiffenerGroup);
         Controls.Add(pictureBox);
         Name = "UserControlStiffenerDetails";
         ((System.ComponentModel.ISupportInitialize)(pictureBox)).EndInit();
         stiffenerGroup.ResumeLayout(false);
         stiffenerGroup.PerformLayout();
         ribGroup.ResumeLayout(false);
         ribGroup.PerformLayout();
         chamfTypeGroup.ResumeLayout(false);
         chamfTypeGroup.PerformLayout();
         ResumeLayout(false);

      }

      #endregion
   }
}
