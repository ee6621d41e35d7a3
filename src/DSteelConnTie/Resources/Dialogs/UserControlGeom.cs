/*
 * Edits the stiffener and bar-section part of a tie joint: a stiffener type picked from an image
 * combo, five stiffener dimensions, the stiffener material, an optional material shared with the
 * plates, and the heights and widths of two bars, which are shown but never read back. Everything
 * chosen is drawn in a picture box through ImageDrawing. SetLayout fills the material lists, and
 * SetDialog copies ThisData into the boxes and into connImage.Params. User events then change
 * connImage.Params, redraw, and notify the plates and connectors tabs, and SetData copies the
 * boxes and Params back into ThisData. The onSetFlag field is the state the fill methods share
 * with the event handlers, so that filling is not taken as user input. Each step has a Common body
 * used by both the code-independent and the Robot variants, and the Robot variants add a joint
 * name control and two bar controls.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using RobotOM;
using Autodesk.REX.Framework;

using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using REX.Common.Engine.Controls;
using REX.Controls.Forms;
using REX.Controls.Common;
using REX.DSteelConnTie.Properties;

namespace REX.DSteelConnTie.Resources.Dialogs
{
    /// <summary>
    /// The geometry tab shows the stiffener type, dimensions and material, plus the section sizes
    /// of both bars. It keeps the two bars' sections consistent with each other and with the
    /// analysis model. Stiffener state lives in connImage.Params until SetData_Common copies it
    /// into ThisData.
    /// </summary>
    internal class UserControlGeom : UserControlBaseClass
    {
        /// <summary>
        /// Assigned only in InitializeControl_Robot, so it stays null in the code-independent
        /// variant; SetData_Robot, SetDialog_Robot and SetLayout_Robot use it without a check.
        /// </summary>
        public UserControlJointNoName controlRobotJointNoName;
        /// <summary>
        /// The secondary bar's section picker, created in InitializeControl_Robot; its section
        /// button calls SecondarySectionButtonAfterClick, which is registered in SetLayout_Robot.
        /// </summary>
        private UserControlRobotElemWithLabels controlSecondaryBar;
        /// <summary>
        /// The primary bar's section picker, created in InitializeControl_Robot; its section button
        /// calls PrimarySectionButtonAfterClick, which is registered in SetLayout_Robot.
        /// </summary>
        private UserControlRobotElemWithLabels controlPrimaryBar;

        /// <summary>
        /// This flag is true while the dialog is filled from data. It stops the change handlers
        /// from overwriting connImage.Params or pushing materials to the plates tab during that
        /// fill.
        /// </summary>
        bool onSetFlag = false;
        /// <summary>
        /// Null until InitializeControl_Common runs, and every handler, fill and redraw below reads
        /// or writes its Params, so nothing here may run before the constructor has finished.
        /// </summary>
        ImageDrawing connImage = null;

        /// <summary>
        /// The extension passed in is handed to the base class, and this control later reaches the
        /// other tabs through ThisExtension.ControlPlates and ThisExtension.ControlConnectors.
        /// </summary>
        public UserControlGeom(Common.REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            // InitializeControl uses the designer-created edit boxes and picture box, so it must
            // run after InitializeComponent.
            InitializeControl();
            stiffenersTypesComboBox.AdjustToCurrentResolution();
        }

        protected override void InitializeControl_Common()
        {
            // All nine edit boxes share the profile-size unit, so stiffener dimensions and section
            // sizes are shown in the same length unit.
            var unitObject = EUnitType.UT_Profile_Size;
            DFM.AddUnitObject(hsEditBox, unitObject, 1);
            DFM.AddUnitObject(lsEditBox, unitObject, 1);
            DFM.AddUnitObject(tsEditBox, unitObject, 1);
            DFM.AddUnitObject(csEditBox, unitObject, 1);
            DFM.AddUnitObject(cs2EditBox, unitObject, 1);
            // The section size boxes get units but no minimum, because SetData_Common never reads
            // them back. They only display the section data.
            DFM.AddUnitObject(h1EditBox, unitObject, 1);
            DFM.AddUnitObject(b1EditBox, unitObject, 1);
            DFM.AddUnitObject(h2EditBox, unitObject, 1);
            DFM.AddUnitObject(b2EditBox, unitObject, 1);
            // Height, length and thickness get a positive floor, and the two cut boxes below get a
            // floor just under zero.
            DFM.SetBaseMinValue(hsEditBox, true, 1e-12);
            DFM.SetBaseMinValue(lsEditBox, true, 1e-12);
            DFM.SetBaseMinValue(tsEditBox, true, 1e-12);
            // The cut dimensions may be zero, so their floor sits just below zero. A cut of 0
            // passes (0 ≥ -1e-12), while height, length and thickness must be above zero (0 <
            // 1e-12 is rejected).
            DFM.SetBaseMinValue(csEditBox, true, -1e-12);
            DFM.SetBaseMinValue(cs2EditBox, true, -1e-12);

            // The drawing is bound to the picture box, and every stiffener choice on this tab is
            // held in its Params.
            connImage = new ImageDrawing(this.pictureBox, ImageDrawing.TabType.Geometry);
        }

        protected override void InitializeControl_CodeIndependent()
        {
            // The code-independent variant needs only the shared unit setup and the drawing, with
            // no joint or bar controls.
            InitializeControl_Common();
        }
        protected override void InitializeControl_Robot()
        {
            // The shared setup runs first, so connImage exists before the Robot controls are
            // added.
            InitializeControl_Common();

            // The joint name control fills jointNoNamePanel and takes part in SetData_Robot,
            // SetDialog_Robot and SetLayout_Robot.
            controlRobotJointNoName = new UserControlJointNoName(ThisExtension);
            this.jointNoNamePanel.Controls.Add(controlRobotJointNoName);

            // Both bar controls are built with the beam component type and are placed in their own
            // panels, inside the primary and secondary group boxes.
            controlSecondaryBar = new UserControlRobotElemWithLabels(
                ThisExtension,
                IRJointComponentType.I_RJCT_BEAM);
            this.secondaryBarPanel.Controls.Add(controlSecondaryBar);

            controlPrimaryBar = new UserControlRobotElemWithLabels(
                ThisExtension,
                IRJointComponentType.I_RJCT_BEAM);
            this.primaryBarPanel.Controls.Add(controlPrimaryBar);
        }

        /// <summary>
        /// Only CalcCode changes here, and nothing is redrawn, so the new drawing variant shows at
        /// the next Draw or ReDraw.
        /// </summary>
        public void SetCodeNumber(REX.Common.Steel.Connections.JointCodeNumber code)
        {
            // NeNc508 selects the PN90 drawing variant, and every other code number selects EC32.
            if (code == REX.Common.Steel.Connections.JointCodeNumber.NeNc508)
            {
                connImage.Params.CalcCode = ImageDrawing.Parameters.Calc_Code.Code_PN90;
            }
            else
            {
                connImage.Params.CalcCode = ImageDrawing.Parameters.Calc_Code.Code_EC32;
            }
        }

        /// <summary>
        /// This refreshes the stiffener choices after connImage.Params.boltsArrangement has
        /// changed, because the available R choices depend on it.
        /// </summary>
        public void SetArrangement()
        {
            // A Rectangular bolt arrangement drops a Radial stiffener choice back to No, before
            // the index is taken, because the Rectangular R list has no Radial entry.
            if (connImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Rectangular && connImage.Params.stiffenersType == Data.StiffenersParams.Type.Radial)
            {
                // For example, with section R, Edge bolts and a Radial stiffener (index 4),
                // switching to Rectangular bolts sets the type to No here, and the list rebuilt
                // below then has four items and index 0.
                connImage.Params.stiffenersType = Data.StiffenersParams.Type.No;
            }

            // Items.Clear inside the fill leaves no selection, so the assignment that follows is
            // always a change. With onSetFlag false here, it runs
            // stiffenersTypesCombo_SelectedIndexChanged, which maps the index back into
            // stiffenersType and tells the connectors tab.
            FillStiffenersTypesCombo();
            stiffenersTypesComboBox.SelectedIndex = StiffenersTypesIndex();

            // Called again after the handler, so the boxes also match the type when the handler
            // did not run.
            EnableControls();

            connImage.ReDraw();
        }

        /// <summary>
        /// This tab answers no queries.
        /// </summary>
        protected override object Query_Common(string query, params object[] args)
        {
            return null;
        }

        protected override void SetData_Common()
        {
            // The type comes from connImage.Params, not from the combo index, because the handler
            // has already turned the index into a type.
            this.ThisData.Stiffeners.type = connImage.Params.stiffenersType;

            // Values are read in base units, the same units the minimums in
            // InitializeControl_Common are set in.
            this.ThisData.Stiffeners.heigth = DFM.GetDataBase(hsEditBox);
            this.ThisData.Stiffeners.length = DFM.GetDataBase(lsEditBox);
            this.ThisData.Stiffeners.thickness = DFM.GetDataBase(tsEditBox);
            this.ThisData.Stiffeners.cutVertical = DFM.GetDataBase(csEditBox);
            this.ThisData.Stiffeners.cutHorizontal = DFM.GetDataBase(cs2EditBox);
            // With nothing selected, the previously stored material name is kept.
            if (stiffenersMaterialComboBox.SelectedIndex > -1)
            {
                this.ThisData.Stiffeners.materialName = stiffenersMaterialComboBox.Text;
            }
            // Only the flag is stored; the shared material name itself goes to the plates tab
            // through ControlPlates.SetTheSameMaterial and is not written here.
            this.ThisData.Geometry.theSameMaterial = theSameMaterialCheckBox.Checked;
        }

        protected override void SetData_CodeIndependent()
        {
            SetData_Common();
        }
        protected override void SetData_Robot()
        {
            // The stiffener data is written first, then each Robot sub-control writes its own part
            // of the joint data.
            SetData_Common();

            this.controlRobotJointNoName.SetData();
            this.controlSecondaryBar.SetData();
            this.controlPrimaryBar.SetData();
        }

        /// <summary>
        /// Copies ThisData into the boxes and the drawing. It relies on SetLayout_Common having
        /// filled the material combos, because the selections below look names up in those lists.
        /// </summary>
        protected override void SetDialog_Common()
        {
            // The flag must be cleared on every path out, or later user changes would be ignored.
            onSetFlag = true;

            // This first fill uses whatever stiffenersType the drawing already holds. The fill is
            // repeated after the stored type is copied in, since the combo index is computed from
            // that type.
            DifferentBarsFunctionality();

            // From here on the stiffener combo is built for the stored type, whatever the first
            // fill used.
            connImage.Params.stiffenersType = ThisData.Stiffeners.type;

            FillStiffenersTypesCombo();
            // onSetFlag is true, so this selection does not run the combo handler, and the type
            // just copied stays as stored even when it maps to index 0.
            stiffenersTypesComboBox.SelectedIndex = StiffenersTypesIndex();

            // All five stiffener boxes are filled even when the type is No; EnableControls then
            // disables them without clearing their values.
            DFM.SetDataBase(hsEditBox, this.ThisData.Stiffeners.heigth);
            DFM.SetDataBase(lsEditBox, this.ThisData.Stiffeners.length);
            DFM.SetDataBase(tsEditBox, this.ThisData.Stiffeners.thickness);
            DFM.SetDataBase(csEditBox, this.ThisData.Stiffeners.cutVertical);
            DFM.SetDataBase(cs2EditBox, this.ThisData.Stiffeners.cutHorizontal);
            // The section boxes show ThisData's bar dimensions in base units, and they are
            // refreshed again only after a section-button callback replaces a section.
            DFM.SetDataBase(h1EditBox, this.ThisData.PrimaryBar.Section.Dimens.h);
            DFM.SetDataBase(b1EditBox, this.ThisData.PrimaryBar.Section.Dimens.b);
            DFM.SetDataBase(h2EditBox, this.ThisData.SecondaryBar.Section.Dimens.h);
            DFM.SetDataBase(b2EditBox, this.ThisData.SecondaryBar.Section.Dimens.b);
            // FindStringExact returns -1 for a name missing from the list, which clears the
            // selection. SetData_Common then leaves Stiffeners.materialName untouched rather than
            // storing an empty name.
            stiffenersMaterialComboBox.SelectedIndex = stiffenersMaterialComboBox.FindStringExact(this.ThisData.Stiffeners.materialName);
            // Setting Checked raises CheckedChanged, but the handler returns at once while
            // onSetFlag is true.
            theSameMaterialCheckBox.Checked = this.ThisData.Geometry.theSameMaterial;
            // This is set here explicitly because the CheckedChanged handler returns early while
            // onSetFlag is true, so it would not update the drawing.
            connImage.Params.SameMaterials = theSameMaterialCheckBox.Checked;
            // If the plate material is not among the available ones, the default index 0 set in
            // SetLayout_Common stays selected.
            int indPlate = theSameMaterialComboBox.Items.IndexOf(this.ThisData.Plates.materialName);
            if (indPlate > -1)
            {
                // With onSetFlag true, this selection does not push the material to the stiffeners
                // or the plates tab.
                theSameMaterialComboBox.SelectedIndex = indPlate;
            }

            // Runs after the type, the SameMaterials flag and the checkbox are all set, since it
            // reads all three to enable the controls.
            EnableControls();

            // The drawing is painted once, after every parameter it depends on has been set.
            connImage.Draw();

            // Cleared last, so that any event raised during the fill above is ignored.
            onSetFlag = false;
        }

        protected override void SetDialog_CodeIndependent()
        {
            // The code-independent variant has no bar controls and no section type from the model,
            // so it only runs the shared fill.
            SetDialog_Common();
        }

        protected override void SetDialog_Robot()
        {
            // The drawing's section type follows the primary bar only. Any other shape keeps the
            // previous TypeSec.
            switch (RobotTieFactory.TieTypeSec(ThisData.PrimaryBar.Section.shapeType))
            {
                case RobotTieFactory.TypeSec.O:
                    connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_O;
                    break;
                case RobotTieFactory.TypeSec.R:
                    connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_R;
                    break;
                default: break;
            }

            // TypeSec, bolt arrangement and stiffener type must be in connImage.Params before
            // SetDialog_Common, because the stiffener combo is built from them.
            connImage.Params.boltsArrangement = ThisData.Bolts.arrangement;
            connImage.Params.stiffenersType = ThisData.Stiffeners.type;

            // By this point connImage.Params holds the stored bolt arrangement and stiffener type,
            // so the combo fill inside SetDialog_Common picks the stored entry.
            SetDialog_Common();

            // A direct cast, so a CurrentFactory of any other type throws here.
            var factoryRobot = (RobotTieFactory)CurrentFactory;
            // The bar controls are filled after the shared fill, from the factory's JointTie
            // profiles and JointInfo rather than from ThisData.
            controlRobotJointNoName.SetDialog(factoryRobot.JointInfo);
            controlPrimaryBar.SetDialog(factoryRobot.JointTie.PrimaryProfile, factoryRobot.JointInfo);
            // For joints taken from the structure, each bar control also receives the other bar's
            // profile.
            if (ThisData.Geometry.isFromStructure)
            {
                controlPrimaryBar.SetSecondProfile(
                   ThisData.SecondaryBar.Section,
                   factoryRobot.JointTie.SecondaryProfile,
                   factoryRobot.m_RobotApp,
                   ThisExtension.Units);
            }

            // The secondary control is filled in the same way as the primary, with the other bar's
            // profile added only for joints taken from the structure.
            controlSecondaryBar.SetDialog(factoryRobot.JointTie.SecondaryProfile, factoryRobot.JointInfo);
            if (ThisData.Geometry.isFromStructure)
            {
                controlSecondaryBar.SetSecondProfile(
                   ThisData.PrimaryBar.Section,
                   factoryRobot.JointTie.PrimaryProfile,
                   factoryRobot.m_RobotApp,
                   ThisExtension.Units);
            }
        }

        /// <summary>
        /// AddRange appends and never clears, so each material list holds one copy of the available
        /// materials only as long as this runs once.
        /// </summary>
        protected override void SetLayout_Common()
        {
            // Filling the material lists selects items, and those selections must not trigger the
            // handlers.
            onSetFlag = true;

            REXTools.UpdateUnitName(ThisExtension, this);

            // Index 0 is a default selection only when the list is not empty; SetDialog_Common may
            // replace it with the stored material.
            stiffenersMaterialComboBox.Items.AddRange(ThisData.availableMaterials);
            if (stiffenersMaterialComboBox.Items.Count > 0)
            {
                stiffenersMaterialComboBox.SelectedIndex = 0;
            }
            theSameMaterialComboBox.Items.AddRange(ThisData.availableMaterials);
            if (theSameMaterialComboBox.Items.Count > 0)
            {
                theSameMaterialComboBox.SelectedIndex = 0;
            }

            // The flag is cleared here, so SetDialog_Common, which sets it again, must still run
            // before the handlers see a fully filled dialog.
            onSetFlag = false;
        }

        protected override void SetLayout_CodeIndependent()
        {
            // The code-independent layout only needs the units and the material lists.
            SetLayout_Common();
        }

        protected override void SetLayout_Robot()
        {
            // The joint name and bar controls are laid out before the shared material lists are
            // filled.
            controlRobotJointNoName.SetLayout();

            // The section-button callbacks are registered here. They keep the two bars' sections
            // matched after the user picks a new one.
            controlPrimaryBar.SetLayout(ThisData.PrimaryBar.Section, this.PrimarySectionButtonAfterClick);
            controlSecondaryBar.SetLayout(ThisData.SecondaryBar.Section, this.SecondarySectionButtonAfterClick);
            SetLayout_Common();
        }

        /// <summary>
        /// The drawing is repainted whenever the tab is shown again.
        /// </summary>
        private void UserControlGeom_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires on hiding as well as on showing, and the handler does not check
            // Visible, so it redraws both times.
            connImage.ReDraw();
        }

        private void PrimarySectionButtonAfterClick()
        {
            // True when the secondary bar must take the primary's section, because either the
            // shapes or the sizes differ.
            bool CreateTie = false;
            // curSec is the section the user just picked in the primary control. The comparisons
            // below use the sections held in ThisData.
            var curSec = controlPrimaryBar.usrCtrlProfileLabels.Section;

            // Only sections that TieTypeSec reports as O or R take part. Any other shape leaves
            // CreateTie false, so only the primary button text and the stiffener combo are
            // refreshed.
            switch (RobotTieFactory.TieTypeSec(ThisData.PrimaryBar.Section.shapeType))
            {
                case RobotTieFactory.TypeSec.O:
                    switch (RobotTieFactory.TieTypeSec(ThisData.SecondaryBar.Section.shapeType))
                    {
                        case RobotTieFactory.TypeSec.O:
                            // Two circular sections count as equal when their h differs by at most
                            // 1e-8 in base units. For example, 0.1 and 0.1 + 5e-9 are treated as
                            // the same size, and no copy is made.
                            if (Math.Abs(ThisData.PrimaryBar.Section.Dimens.h - ThisData.SecondaryBar.Section.Dimens.h) > 1e-8)
                            {
                                CreateTie = true;
                            }
                            break;
                        // A circular primary with a rectangular secondary forces the secondary to
                        // take the primary section. The drawing switches to O, the plates tab gets
                        // the primary's h and b, and bolts become Staggered.
                        case RobotTieFactory.TypeSec.R:
                            CreateTie = true;
                            // The drawing now follows the primary's circular shape, so the rebuilt
                            // stiffener combo offers the circular entries.
                            connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_O;
                            // The plates tab is told the new profile size before the secondary
                            // bar's section is replaced below.
                            ThisExtension.ControlPlates.ChangeProfile(ThisData.PrimaryBar.Section.Dimens.h, ThisData.PrimaryBar.Section.Dimens.b);
                            ThisExtension.ControlConnectors.SetArrangement(Data.BoltsParams.ArrangementType.Staggered);
                            break;
                        default:
                            break;
                    }
                    break;
                case RobotTieFactory.TypeSec.R:
                    switch (RobotTieFactory.TieTypeSec(ThisData.SecondaryBar.Section.shapeType))
                    {
                        // A rectangular primary with a circular secondary switches the drawing to
                        // R and resets stiffeners to No, because the circular-only choices have no
                        // entry in the R list. The plates tab takes the primary's h and b, and
                        // bolts become Rectangular.
                        case RobotTieFactory.TypeSec.O:
                            // For example, a primary changed to R while the secondary is still O
                            // replaces the secondary, resets stiffeners to No, and lets the
                            // rebuilt R list start at No.
                            CreateTie = true;
                            connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_R;
                            connImage.Params.stiffenersType = Data.StiffenersParams.Type.No;
                            ThisExtension.ControlPlates.ChangeProfile(ThisData.PrimaryBar.Section.Dimens.h, ThisData.PrimaryBar.Section.Dimens.b);
                            ThisExtension.ControlConnectors.SetArrangement(Data.BoltsParams.ArrangementType.Rectangular);
                            break;
                        case RobotTieFactory.TypeSec.R:
                            // Two rectangular sections must match in both h and b within 1e-8, or
                            // the secondary is replaced.
                            if (Math.Abs(ThisData.PrimaryBar.Section.Dimens.h - ThisData.SecondaryBar.Section.Dimens.h) > 1e-8 ||
                                Math.Abs(ThisData.PrimaryBar.Section.Dimens.b - ThisData.SecondaryBar.Section.Dimens.b) > 1e-8)
                            {
                                CreateTie = true;
                            }
                            break;
                        default: break;
                    }
                    break;
                default: break;
            }

            // A fresh SectionParams is filled from the control's section, so the bar that receives
            // it does not share one object with the bar that was edited.
            var curSecCopy = new Common.Robot.Tools.SectionParams();
            curSecCopy.Copy(curSec);
            // The primary button shows the new name whether or not the secondary bar is replaced.
            controlPrimaryBar.usrCtrlProfileLabels.sectionButton.Text = curSecCopy.name;

            // The factory is read once here and used both for the joint profiles and for the
            // refresh at the end.
            var factoryRobot = (RobotTieFactory)CurrentFactory;
            if (CreateTie)
            {
                // The same copy goes into ThisData and into the secondary control, so both
                // describe one section object.
                ThisData.SecondaryBar.Section = curSecCopy;
                controlSecondaryBar.usrCtrlProfileLabels.Section = curSecCopy;
                controlSecondaryBar.usrCtrlProfileLabels.sectionButton.Text = curSecCopy.name;
                // If the material is not in the secondary control's list, its material combo keeps
                // its previous selection, although the section itself carries
                // curSecCopy.materialName.
                int indexMaterialCtrl = controlSecondaryBar.usrCtrlProfileLabels.materialCombo.Items.IndexOf(curSecCopy.materialName);
                if (indexMaterialCtrl > -1)
                {
                    controlSecondaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = indexMaterialCtrl;
                }
                // The direct cast throws for any other factory type, so null here only means no
                // factory is set.
                if (factoryRobot != null)
                {
                    // The joint profile takes only the section and material names, not the copy
                    // object.
                    factoryRobot.JointTie.SecondaryProfile.Section = curSecCopy.name;
                    factoryRobot.JointTie.SecondaryProfile.Material = curSecCopy.materialName;
                }

                // All four size boxes are refreshed, because one bar's section has been replaced
                // by the other's.
                DFM.SetDataBase(h1EditBox, this.ThisData.PrimaryBar.Section.Dimens.h);
                DFM.SetDataBase(b1EditBox, this.ThisData.PrimaryBar.Section.Dimens.b);
                DFM.SetDataBase(h2EditBox, this.ThisData.SecondaryBar.Section.Dimens.h);
                DFM.SetDataBase(b2EditBox, this.ThisData.SecondaryBar.Section.Dimens.b);
            }

            // The stiffener combo is refilled because the drawing's TypeSec may have changed
            // above.
            DifferentBarsFunctionality(true);

            // Each bar control is given the other bar's section as well, so both must be refreshed
            // after either one changes.
            if (ThisData.Geometry.isFromStructure)
            {
                // Both SetDialog calls are repeated, because after a replacement each control must
                // show the section the other bar now holds.
                if (factoryRobot != null)
                {
                    controlPrimaryBar.SetDialog(factoryRobot.JointTie.PrimaryProfile, factoryRobot.JointInfo);
                    controlPrimaryBar.SetSecondProfile(
                       ThisData.SecondaryBar.Section,
                       factoryRobot.JointTie.SecondaryProfile,
                       factoryRobot.m_RobotApp,
                       ThisExtension.Units);

                    controlSecondaryBar.SetDialog(factoryRobot.JointTie.SecondaryProfile, factoryRobot.JointInfo);
                    controlSecondaryBar.SetSecondProfile(
                       ThisData.PrimaryBar.Section,
                       factoryRobot.JointTie.PrimaryProfile,
                       factoryRobot.m_RobotApp,
                       ThisExtension.Units);
                }
            }
        }

        private void SecondarySectionButtonAfterClick()
        {
            bool CreateTie = false;
            // curSec is the section just picked in the secondary control, while the switch below
            // compares the sections held in ThisData.
            var curSec = controlSecondaryBar.usrCtrlProfileLabels.Section;

            // This mirrors PrimarySectionButtonAfterClick with the roles swapped. Here the primary
            // bar is overwritten from the secondary, and plates take the secondary's h and b.
            switch (RobotTieFactory.TieTypeSec(ThisData.SecondaryBar.Section.shapeType))
            {
                case RobotTieFactory.TypeSec.O:
                    switch (RobotTieFactory.TieTypeSec(ThisData.PrimaryBar.Section.shapeType))
                    {
                        case RobotTieFactory.TypeSec.O:
                            if (Math.Abs(ThisData.SecondaryBar.Section.Dimens.h - ThisData.PrimaryBar.Section.Dimens.h) > 1e-8)
                            {
                                CreateTie = true;
                            }
                            break;
                        case RobotTieFactory.TypeSec.R:
                            CreateTie = true;
                            connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_O;
                            // The plates tab takes the secondary's size here, since it is now the
                            // secondary section that both bars will share.
                            ThisExtension.ControlPlates.ChangeProfile(ThisData.SecondaryBar.Section.Dimens.h, ThisData.SecondaryBar.Section.Dimens.b);
                            ThisExtension.ControlConnectors.SetArrangement(Data.BoltsParams.ArrangementType.Staggered);
                            break;
                        default:
                            break;
                    }
                    break;
                case RobotTieFactory.TypeSec.R:
                    switch (RobotTieFactory.TieTypeSec(ThisData.PrimaryBar.Section.shapeType))
                    {
                        case RobotTieFactory.TypeSec.O:
                            CreateTie = true;
                            connImage.Params.TypeSec = ImageDrawing.Parameters.TYPE_SECTION.TYPE_R;
                            // As on the primary side, circular-only stiffener choices are dropped
                            // to No because the R list has no entry for them.
                            connImage.Params.stiffenersType = Data.StiffenersParams.Type.No;
                            ThisExtension.ControlPlates.ChangeProfile(ThisData.SecondaryBar.Section.Dimens.h, ThisData.SecondaryBar.Section.Dimens.b);
                            ThisExtension.ControlConnectors.SetArrangement(Data.BoltsParams.ArrangementType.Rectangular);
                            break;
                        case RobotTieFactory.TypeSec.R:
                            // For example, a secondary with h 0.3 against a primary with h 0.3 and
                            // b equal within 1e-8 leaves CreateTie false, so the primary is kept.
                            if (Math.Abs(ThisData.SecondaryBar.Section.Dimens.h - ThisData.PrimaryBar.Section.Dimens.h) > 1e-8 ||
                                Math.Abs(ThisData.SecondaryBar.Section.Dimens.b - ThisData.PrimaryBar.Section.Dimens.b) > 1e-8)
                            {
                                CreateTie = true;
                            }
                            break;
                        default: break;
                    }
                    break;
                default: break;
            }

            // A fresh copy, so that the primary bar, if replaced, does not share one object with
            // the secondary control's section.
            var curSecCopy = new Common.Robot.Tools.SectionParams();
            curSecCopy.Copy(curSec);
            controlSecondaryBar.usrCtrlProfileLabels.sectionButton.Text = curSecCopy.name;

            var factoryRobot = (RobotTieFactory)CurrentFactory;
            if (CreateTie)
            {
                // ThisData, the primary control and the joint profile below all get the same name
                // and material.
                ThisData.PrimaryBar.Section = curSecCopy;
                controlPrimaryBar.usrCtrlProfileLabels.Section = curSecCopy;
                controlPrimaryBar.usrCtrlProfileLabels.sectionButton.Text = curSecCopy.name;
                int indexMaterialCtrl = controlPrimaryBar.usrCtrlProfileLabels.materialCombo.Items.IndexOf(curSecCopy.materialName);
                if (indexMaterialCtrl > -1)
                {
                    controlPrimaryBar.usrCtrlProfileLabels.materialCombo.SelectedIndex = indexMaterialCtrl;
                }
                if (factoryRobot != null)
                {
                    factoryRobot.JointTie.PrimaryProfile.Section = curSecCopy.name;
                    factoryRobot.JointTie.PrimaryProfile.Material = curSecCopy.materialName;
                }

                // All four boxes are refreshed, although only the primary values have changed.
                DFM.SetDataBase(h1EditBox, this.ThisData.PrimaryBar.Section.Dimens.h);
                DFM.SetDataBase(b1EditBox, this.ThisData.PrimaryBar.Section.Dimens.b);
                DFM.SetDataBase(h2EditBox, this.ThisData.SecondaryBar.Section.Dimens.h);
                DFM.SetDataBase(b2EditBox, this.ThisData.SecondaryBar.Section.Dimens.b);
            }

            // As on the primary side, this rebuilds the stiffener list and runs the stiffener
            // handler.
            DifferentBarsFunctionality(true);

            // Each control shows the other bar's profile, so both are refreshed whichever bar was
            // changed.
            if (ThisData.Geometry.isFromStructure)
            {
                if (factoryRobot != null)
                {
                    controlPrimaryBar.SetDialog(factoryRobot.JointTie.PrimaryProfile, factoryRobot.JointInfo);
                    controlPrimaryBar.SetSecondProfile(
                       ThisData.SecondaryBar.Section,
                       factoryRobot.JointTie.SecondaryProfile,
                       factoryRobot.m_RobotApp,
                       ThisExtension.Units);

                    controlSecondaryBar.SetDialog(factoryRobot.JointTie.SecondaryProfile, factoryRobot.JointInfo);
                    controlSecondaryBar.SetSecondProfile(
                       ThisData.PrimaryBar.Section,
                       factoryRobot.JointTie.PrimaryProfile,
                       factoryRobot.m_RobotApp,
                       ThisExtension.Units);
                }
            }
        }
        private void stiffenersTypesCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the selections made by SetDialog_Common and by the fill in SetLayout, so
            // stored data is not overwritten while the dialog is being filled.
            if (onSetFlag) return;
            ComboBox CurCombo = sender as ComboBox;
            // The index-to-type mapping must match the item order built in
            // FillStiffenersTypesCombo and the reverse mapping in StiffenersTypesIndex. TYPE_NoDef
            // falls into the circular mapping.
            switch (connImage.Params.TypeSec)
            {
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_O:
                default:
                    switch (CurCombo.SelectedIndex)
                    {
                        case 0: connImage.Params.stiffenersType = Data.StiffenersParams.Type.No; break;
                        case 1: connImage.Params.stiffenersType = Data.StiffenersParams.Type.Radial; break;
                        case 2: connImage.Params.stiffenersType = Data.StiffenersParams.Type.Radial2Bolts; break;
                        // An index outside the list, including -1 with no selection, is read as
                        // No.
                        default: connImage.Params.stiffenersType = Data.StiffenersParams.Type.No; break;
                    }
                    break;
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_R:
                    switch (CurCombo.SelectedIndex)
                    {
                        case 0: connImage.Params.stiffenersType = Data.StiffenersParams.Type.No; break;
                        case 1: connImage.Params.stiffenersType = Data.StiffenersParams.Type.Vertical; break;
                        case 2: connImage.Params.stiffenersType = Data.StiffenersParams.Type.Horizontal; break;
                        case 3: connImage.Params.stiffenersType = Data.StiffenersParams.Type.VerticalAndHorizontal; break;
                        case 4: connImage.Params.stiffenersType = Data.StiffenersParams.Type.Radial; break;
                        default: connImage.Params.stiffenersType = Data.StiffenersParams.Type.No; break;
                    }
                    break;
            }

            // The dimension boxes and the material combo follow the new type at once.
            EnableControls();

            connImage.ReDraw();
            // The connectors tab is told after the drawing is updated, so it reads the newly
            // chosen type.
            ThisExtension.ControlConnectors.SetStiffenersType();
        }

        private void theSameMaterialCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The flag check matters because SetDialog_Common sets Checked directly.
            if (onSetFlag) return;

            CheckBox cb = sender as CheckBox;
            // SameMaterials must be updated before SetTheSameMaterials, which does nothing unless
            // the flag is true.
            connImage.Params.SameMaterials = cb.Checked;
            // The shared material combo is usable only while the box is ticked.
            ControlEnable.Enable(theSameMaterialComboBox, cb.Checked, false);
            // Unticking the box leaves the stiffener material and the plates as they are, since
            // SetTheSameMaterials then returns without doing anything.
            SetTheSameMaterials(theSameMaterialComboBox.Text);
            // Re-enables the stiffener material combo when sharing is off, or locks it to the
            // shared index when sharing is on.
            EnableControls();
            connImage.ReDraw();
        }

        private void theSameMaterialComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During a fill, the stored plate material has been chosen by SetDialog_Common and
            // must not be pushed back to the other controls.
            if (onSetFlag) return;

            // The chosen material is applied to the stiffeners and the plates tab only when
            // sharing is on.
            SetTheSameMaterials(theSameMaterialComboBox.Text);
        }

        private void FillStiffenersTypesCombo()
        {
            // The image list is rebuilt in step with the items, because each ImageComboItem refers
            // to its picture by position in the list.
            connectingPlatesImageList.Images.Clear();
            stiffenersTypesComboBox.ImageList = connectingPlatesImageList;
            stiffenersTypesComboBox.Items.Clear();
            // Each item carries its position as its image index, so the first item shows the first
            // image added, the second the second, and so on.
            int index = 0;
            switch (connImage.Params.TypeSec)
            {
                // Item order here is No, Radial, Radial2Bolts, matching indices 0 to 2 in the
                // handler and in StiffenersTypesIndex.
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_O:
                    connectingPlatesImageList.Images.Add(Properties.Resources.Stiffeners_No_Circle);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("1", index++));
                    connectingPlatesImageList.Images.Add(Properties.Resources.Stiffeners_Circle);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("2", index++));
                    connectingPlatesImageList.Images.Add(Properties.Resources.Stiffeners_2Bolts_Circle);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("3", index++));
                    break;
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_R:
                    // Item order here is No, Vertical, Horizontal, VerticalAndHorizontal, then
                    // optionally Radial, matching indices 0 to 4.
                    connectingPlatesImageList.Images.Add(Properties.Resources.Stiffeners_No_Rect);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("1", index++));
                    connectingPlatesImageList.Images.Add(Properties.Resources.Stiffeners_Rect_V);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("2", index++));
                    connectingPlatesImageList.Images.Add(Properties.Resources.Stiffeners_Rect_H);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("3", index++));
                    connectingPlatesImageList.Images.Add(Properties.Resources.Stiffeners_Rect_VH);
                    stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("4", index++));
                    // The fifth rectangular choice (Radial, index 4) exists only with the Edge
                    // bolt arrangement. In every other arrangement the R list holds four items.
                    if (connImage.Params.boltsArrangement == Data.BoltsParams.ArrangementType.Edge)
                    {
                        connectingPlatesImageList.Images.Add(Properties.Resources.Stiffeners_Rect_X);
                        stiffenersTypesComboBox.Items.Add(new REX.Common.Engine.Controls.ImageComboItem("5", index++));
                    }
                    break;
                // No section type is known yet, so the combo stays empty.
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_NoDef:
                    break;
                default:
                    break;
            }
        }
        private void SetTheSameMaterials(string materialName)
        {
            // Nothing happens unless materials are shared. A name missing from the stiffener list
            // leaves its selection unchanged, but the plates tab still gets the shared combo's
            // text.
            if (connImage.Params.SameMaterials)
            {
                // Looks the shared name up in the stiffener list, so it applies only when both
                // combos hold the same material names, as SetLayout_Common fills them.
                int ind = this.stiffenersMaterialComboBox.Items.IndexOf(materialName);
                if (ind > -1)
                {
                    stiffenersMaterialComboBox.SelectedIndex = ind;
                    // Tag remembers the index so EnableControls can restore it later.
                    // Convert.ToInt16 turns a Tag that was never set (null) into 0.
                    stiffenersMaterialComboBox.Tag = ind;
                }
                // Both callers pass theSameMaterialComboBox.Text, so the plates tab gets the same
                // name that was looked up above.
                this.ThisExtension.ControlPlates.SetTheSameMaterial(this.theSameMaterialComboBox.Text);
            }
        }
        private int StiffenersTypesIndex()
        {
            // Inverse of the handler's index-to-type mapping, used each time the combo is rebuilt,
            // so the selection matches connImage.Params.stiffenersType.
            switch (connImage.Params.TypeSec)
            {
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_O:
                default:
                    switch (connImage.Params.stiffenersType)
                    {
                        case Data.StiffenersParams.Type.No: return 0;
                        case Data.StiffenersParams.Type.Radial: return 1;
                        case Data.StiffenersParams.Type.Radial2Bolts: return 2;
                        // For example, Vertical with section O reaches here and ends up as 0.
                        default: break;
                    }
                    break;
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_R:
                    switch (connImage.Params.stiffenersType)
                    {
                        case Data.StiffenersParams.Type.No: return 0;
                        case Data.StiffenersParams.Type.Vertical: return 1;
                        case Data.StiffenersParams.Type.Horizontal: return 2;
                        case Data.StiffenersParams.Type.VerticalAndHorizontal: return 3;
                        case Data.StiffenersParams.Type.Radial: return 4;
                        // For example, Radial2Bolts with section R reaches here and ends up as 0.
                        default: break;
                    }
                    break;
            }

            // Types that are not in the list for the current section map to the first entry, No.
            return 0;
        }

        /// <summary>
        /// This rebuilds the stiffener choices for the current section type and bolt arrangement,
        /// then redraws.
        /// </summary>
        private void DifferentBarsFunctionality(bool afterSectionChanging = false)
        {
            // The list depends on connImage.Params.TypeSec and boltsArrangement, so both must be
            // set before this call.
            FillStiffenersTypesCombo();
            // Outside a fill this runs the stiffener handler and therefore also tells the
            // connectors tab; during SetDialog_Common the flag suppresses the handler.
            stiffenersTypesComboBox.SelectedIndex = StiffenersTypesIndex();

            // Redraws even when nothing in the stiffener choice has changed, so that a new section
            // type shows up as well.
            connImage.ReDraw();
        }

        private void EnableControls()
        {
            // Every stiffener input depends only on whether any stiffener type other than No is
            // chosen.
            bool stiffenersTrue = connImage.Params.stiffenersType == Data.StiffenersParams.Type.No ? false : true;

            hsIndexLabel.Enabled = stiffenersTrue;
            hsEditBox.Enabled = stiffenersTrue;
            hsEditBox.OnDisableAction = hsEditBox.Enabled ? EOnDisable.UpdateBack : EOnDisable.Disable;
            lsIndexLabel.Enabled = stiffenersTrue;
            lsEditBox.Enabled = stiffenersTrue;
            lsEditBox.OnDisableAction = lsEditBox.Enabled ? EOnDisable.UpdateBack : EOnDisable.Disable;
            tsIndexLabel.Enabled = stiffenersTrue;
            tsEditBox.Enabled = stiffenersTrue;
            tsEditBox.OnDisableAction = tsEditBox.Enabled ? EOnDisable.UpdateBack : EOnDisable.Disable;
            csIndexLabel.Enabled = stiffenersTrue;
            csEditBox.Enabled = stiffenersTrue;
            csEditBox.OnDisableAction = csEditBox.Enabled ? EOnDisable.UpdateBack : EOnDisable.Disable;
            cs2IndexLabel.Enabled = stiffenersTrue;
            cs2EditBox.Enabled = stiffenersTrue;
            cs2EditBox.OnDisableAction = cs2EditBox.Enabled ? EOnDisable.UpdateBack : EOnDisable.Disable;
            // The stiffener material can be picked only when stiffeners exist and materials are
            // not shared with the plates.
            ControlEnable.Enable(stiffenersMaterialComboBox, stiffenersTrue && !connImage.Params.SameMaterials, false);
            // While materials are shared, the selection is forced back to the index saved by
            // SetTheSameMaterials.
            if (stiffenersTrue && connImage.Params.SameMaterials)
            {
                stiffenersMaterialComboBox.SelectedIndex = Convert.ToInt16(stiffenersMaterialComboBox.Tag);
            }

            // The shared material combo follows the checkbox alone, whether or not any stiffener
            // is chosen.
            ControlEnable.Enable(theSameMaterialComboBox, theSameMaterialCheckBox.Checked, false);
        }


        #region Windows Form Designer generated code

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
            // Only components created in the components container are released here; the child
            // controls are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rebuilt by FillStiffenersTypesCombo each time the stiffener choices change, and bound to
        /// stiffenersTypesComboBox there.
        /// </summary>
        private ImageList connectingPlatesImageList;
        private GroupBox secondaryBarGroup;
        private REXPictureBox pictureBox;
        private Panel secondaryBarPanel;
        private Panel jointNoNamePanel;
        private Panel primaryBarPanel;
        private GroupBox primaryBarGroup;
        private GroupBox stiffenersGroupBox;
        private REXEditBox csEditBox;
        private REXEditBox tsEditBox;
        private REXEditBox lsEditBox;
        private REXEditBox hsEditBox;
        private Label materialLabel;
        private Label c1sDimensionLabel;
        private Label thicknessLabel;
        private Label lenghtLabel;
        private Label heightLabel;
        /// <summary>
        /// Owner-drawn, showing the pictures from connectingPlatesImageList, and its
        /// SelectedIndexChanged runs stiffenersTypesCombo_SelectedIndexChanged.
        /// </summary>
        private ComboBoxImage stiffenersTypesComboBox;
        private Label typeLabel;
        /// <summary>
        /// Its selection reaches the stiffeners and the plates tab only through
        /// SetTheSameMaterials, while sharing is ticked.
        /// </summary>
        private ComboBox theSameMaterialComboBox;
        private CheckBox theSameMaterialCheckBox;
        /// <summary>
        /// No change handler is wired to this combo, so a user's pick reaches ThisData only when
        /// SetData_Common reads its text.
        /// </summary>
        private ComboBox stiffenersMaterialComboBox;
        private REXIndexLabel csIndexLabel;
        private REXIndexLabel tsIndexLabel;
        private REXIndexLabel lsIndexLabel;
        private REXIndexLabel hsIndexLabel;
        private REXIndexLabel cs2IndexLabel;
        private REXEditBox cs2EditBox;
        private Label c2sDimensionLabel;
        private REXIndexLabel b2IndexLabel;
        private REXIndexLabel h2IndexLabel;
        private REXEditBox b1EditBox;
        private REXEditBox h2EditBox;
        private Label Width2Label;
        private Label Height2Label;
        private REXIndexLabel b1IndexLabel;
        private REXIndexLabel h1IndexLabel;
        private REXEditBox b2EditBox;
        private REXEditBox h1EditBox;
        private Label Width1Label;
        private Label Height1Label;

        /// <summary>
        /// Creates and places every control and wires four handlers: the stiffener type combo, the
        /// shared material combo, the sharing checkbox and VisibleChanged. InitializeControl_Common
        /// needs these controls, so this must run first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlGeom));
            this.secondaryBarGroup = new System.Windows.Forms.GroupBox();
            this.b2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.h2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.b1EditBox = new REX.Controls.Forms.REXEditBox();
            this.h2EditBox = new REX.Controls.Forms.REXEditBox();
            this.Width2Label = new System.Windows.Forms.Label();
            this.Height2Label = new System.Windows.Forms.Label();
            this.secondaryBarPanel = new System.Windows.Forms.Panel();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.jointNoNamePanel = new System.Windows.Forms.Panel();
            this.connectingPlatesImageList = new System.Windows.Forms.ImageList(this.components);
            this.primaryBarPanel = new System.Windows.Forms.Panel();
            this.primaryBarGroup = new System.Windows.Forms.GroupBox();
            this.b1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.h1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.b2EditBox = new REX.Controls.Forms.REXEditBox();
            this.h1EditBox = new REX.Controls.Forms.REXEditBox();
            this.Width1Label = new System.Windows.Forms.Label();
            this.Height1Label = new System.Windows.Forms.Label();
            this.stiffenersGroupBox = new System.Windows.Forms.GroupBox();
            this.cs2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.cs2EditBox = new REX.Controls.Forms.REXEditBox();
            this.c2sDimensionLabel = new System.Windows.Forms.Label();
            this.csIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.hsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.stiffenersMaterialComboBox = new System.Windows.Forms.ComboBox();
            this.csEditBox = new REX.Controls.Forms.REXEditBox();
            this.tsEditBox = new REX.Controls.Forms.REXEditBox();
            this.lsEditBox = new REX.Controls.Forms.REXEditBox();
            this.hsEditBox = new REX.Controls.Forms.REXEditBox();
            this.materialLabel = new System.Windows.Forms.Label();
            this.c1sDimensionLabel = new System.Windows.Forms.Label();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.lenghtLabel = new System.Windows.Forms.Label();
            this.heightLabel = new System.Windows.Forms.Label();
            this.stiffenersTypesComboBox = new REX.Common.Engine.Controls.ComboBoxImage();
            this.typeLabel = new System.Windows.Forms.Label();
            this.theSameMaterialComboBox = new System.Windows.Forms.ComboBox();
            this.theSameMaterialCheckBox = new System.Windows.Forms.CheckBox();
            this.secondaryBarGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.primaryBarGroup.SuspendLayout();
            this.stiffenersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // secondaryBarGroup
            // 
            this.secondaryBarGroup.Controls.Add(this.b2IndexLabel);
            this.secondaryBarGroup.Controls.Add(this.h2IndexLabel);
            this.secondaryBarGroup.Controls.Add(this.b1EditBox);
            this.secondaryBarGroup.Controls.Add(this.h2EditBox);
            this.secondaryBarGroup.Controls.Add(this.Width2Label);
            this.secondaryBarGroup.Controls.Add(this.Height2Label);
            this.secondaryBarGroup.Controls.Add(this.secondaryBarPanel);
            this.secondaryBarGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.secondaryBarGroup, "secondaryBarGroup");
            this.secondaryBarGroup.Name = "secondaryBarGroup";
            this.secondaryBarGroup.TabStop = false;
            // 
            // b2IndexLabel
            // 
            resources.ApplyResources(this.b2IndexLabel, "b2IndexLabel");
            this.b2IndexLabel.IndexCoeff = 0.9D;
            this.b2IndexLabel.LeftAlign = false;
            this.b2IndexLabel.Name = "b2IndexLabel";
            // 
            // h2IndexLabel
            // 
            resources.ApplyResources(this.h2IndexLabel, "h2IndexLabel");
            this.h2IndexLabel.IndexCoeff = 0.9D;
            this.h2IndexLabel.LeftAlign = false;
            this.h2IndexLabel.Name = "h2IndexLabel";
            // 
            // b1EditBox
            // 
            this.b1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.b1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.b1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.b1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.b1EditBox.Complex = false;
            this.b1EditBox.ComplexSeparator = "\u00A0";
            this.b1EditBox.ComplexSpaceSeparator = false;
            this.b1EditBox.ComplexUnitOnEnd = false;
            this.b1EditBox.CorrectValue = "";
            this.b1EditBox.DataType = REX.Controls.Common.EControlType.Number;
            resources.ApplyResources(this.b1EditBox, "b1EditBox");
            this.b1EditBox.Epsilon = 0D;
            this.b1EditBox.InvalidCharacters = "";
            this.b1EditBox.MaxTokens = 0;
            this.b1EditBox.MinTokens = 0;
            this.b1EditBox.Name = "b1EditBox";
            this.b1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.UpdateBack;
            this.b1EditBox.OriginalTextOnEnter = true;
            this.b1EditBox.RangeMax = 0D;
            this.b1EditBox.RangeMin = 0D;
            this.b1EditBox.RememberCorrect = true;
            this.b1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.b1EditBox.RoundingIncrement = 0.01D;
            this.b1EditBox.Separator = ",";
            this.b1EditBox.Tag = "UC_SectionDim";
            // 
            // h2EditBox
            // 
            this.h2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.h2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.h2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.h2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.h2EditBox.Complex = false;
            this.h2EditBox.ComplexSeparator = "\u00A0";
            this.h2EditBox.ComplexSpaceSeparator = false;
            this.h2EditBox.ComplexUnitOnEnd = false;
            this.h2EditBox.CorrectValue = "";
            this.h2EditBox.DataType = REX.Controls.Common.EControlType.Number;
            resources.ApplyResources(this.h2EditBox, "h2EditBox");
            this.h2EditBox.Epsilon = 0D;
            this.h2EditBox.InvalidCharacters = "";
            this.h2EditBox.MaxTokens = 0;
            this.h2EditBox.MinTokens = 0;
            this.h2EditBox.Name = "h2EditBox";
            this.h2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.UpdateBack;
            this.h2EditBox.OriginalTextOnEnter = true;
            this.h2EditBox.RangeMax = 0D;
            this.h2EditBox.RangeMin = 0D;
            this.h2EditBox.RememberCorrect = true;
            this.h2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.h2EditBox.RoundingIncrement = 0.01D;
            this.h2EditBox.Separator = ",";
            this.h2EditBox.Tag = "UC_SectionDim";
            // 
            // Width2Label
            // 
            resources.ApplyResources(this.Width2Label, "Width2Label");
            this.Width2Label.Name = "Width2Label";
            // 
            // Height2Label
            // 
            resources.ApplyResources(this.Height2Label, "Height2Label");
            this.Height2Label.Name = "Height2Label";
            this.Height2Label.UseMnemonic = false;
            // 
            // secondaryBarPanel
            // 
            this.secondaryBarPanel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.secondaryBarPanel, "secondaryBarPanel");
            this.secondaryBarPanel.Name = "secondaryBarPanel";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // jointNoNamePanel
            // 
            resources.ApplyResources(this.jointNoNamePanel, "jointNoNamePanel");
            this.jointNoNamePanel.Name = "jointNoNamePanel";
            // 
            // connectingPlatesImageList
            // 
            this.connectingPlatesImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.connectingPlatesImageList, "connectingPlatesImageList");
            this.connectingPlatesImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // primaryBarPanel
            // 
            this.primaryBarPanel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.primaryBarPanel, "primaryBarPanel");
            this.primaryBarPanel.Name = "primaryBarPanel";
            // 
            // primaryBarGroup
            // 
            this.primaryBarGroup.Controls.Add(this.b1IndexLabel);
            this.primaryBarGroup.Controls.Add(this.h1IndexLabel);
            this.primaryBarGroup.Controls.Add(this.b2EditBox);
            this.primaryBarGroup.Controls.Add(this.h1EditBox);
            this.primaryBarGroup.Controls.Add(this.Width1Label);
            this.primaryBarGroup.Controls.Add(this.Height1Label);
            this.primaryBarGroup.Controls.Add(this.primaryBarPanel);
            this.primaryBarGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.primaryBarGroup, "primaryBarGroup");
            this.primaryBarGroup.Name = "primaryBarGroup";
            this.primaryBarGroup.TabStop = false;
            // 
            // b1IndexLabel
            // 
            resources.ApplyResources(this.b1IndexLabel, "b1IndexLabel");
            this.b1IndexLabel.IndexCoeff = 0.9D;
            this.b1IndexLabel.LeftAlign = false;
            this.b1IndexLabel.Name = "b1IndexLabel";
            // 
            // h1IndexLabel
            // 
            resources.ApplyResources(this.h1IndexLabel, "h1IndexLabel");
            this.h1IndexLabel.IndexCoeff = 0.9D;
            this.h1IndexLabel.LeftAlign = false;
            this.h1IndexLabel.Name = "h1IndexLabel";
            // 
            // b2EditBox
            // 
            this.b2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.b2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.b2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.b2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.b2EditBox.Complex = false;
            this.b2EditBox.ComplexSeparator = "\u00A0";
            this.b2EditBox.ComplexSpaceSeparator = false;
            this.b2EditBox.ComplexUnitOnEnd = false;
            this.b2EditBox.CorrectValue = "";
            this.b2EditBox.DataType = REX.Controls.Common.EControlType.Number;
            resources.ApplyResources(this.b2EditBox, "b2EditBox");
            this.b2EditBox.Epsilon = 0D;
            this.b2EditBox.InvalidCharacters = "";
            this.b2EditBox.MaxTokens = 0;
            this.b2EditBox.MinTokens = 0;
            this.b2EditBox.Name = "b2EditBox";
            this.b2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.UpdateBack;
            this.b2EditBox.OriginalTextOnEnter = true;
            this.b2EditBox.RangeMax = 0D;
            this.b2EditBox.RangeMin = 0D;
            this.b2EditBox.RememberCorrect = true;
            this.b2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.b2EditBox.RoundingIncrement = 0.01D;
            this.b2EditBox.Separator = ",";
            this.b2EditBox.Tag = "UC_SectionDim";
            // 
            // h1EditBox
            // 
            this.h1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.h1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.h1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.h1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.h1EditBox.Complex = false;
            this.h1EditBox.ComplexSeparator = "\u00A0";
            this.h1EditBox.ComplexSpaceSeparator = false;
            this.h1EditBox.ComplexUnitOnEnd = false;
            this.h1EditBox.CorrectValue = "";
            this.h1EditBox.DataType = REX.Controls.Common.EControlType.Number;
            resources.ApplyResources(this.h1EditBox, "h1EditBox");
            this.h1EditBox.Epsilon = 0D;
            this.h1EditBox.InvalidCharacters = "";
            this.h1EditBox.MaxTokens = 0;
            this.h1EditBox.MinTokens = 0;
            this.h1EditBox.Name = "h1EditBox";
            this.h1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.UpdateBack;
            this.h1EditBox.OriginalTextOnEnter = true;
            this.h1EditBox.RangeMax = 0D;
            this.h1EditBox.RangeMin = 0D;
            this.h1EditBox.RememberCorrect = true;
            this.h1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.h1EditBox.RoundingIncrement = 0.01D;
            this.h1EditBox.Separator = ",";
            this.h1EditBox.Tag = "UC_SectionDim";
            // 
            // Width1Label
            // 
            resources.ApplyResources(this.Width1Label, "Width1Label");
            this.Width1Label.Name = "Width1Label";
            // 
            // Height1Label
            // 
            resources.ApplyResources(this.Height1Label, "Height1Label");
            this.Height1Label.Name = "Height1Label";
            this.Height1Label.UseMnemonic = false;
            // 
            // stiffenersGroupBox
            // 
            this.stiffenersGroupBox.Controls.Add(this.cs2IndexLabel);
            this.stiffenersGroupBox.Controls.Add(this.cs2EditBox);
            this.stiffenersGroupBox.Controls.Add(this.c2sDimensionLabel);
            this.stiffenersGroupBox.Controls.Add(this.csIndexLabel);
            this.stiffenersGroupBox.Controls.Add(this.tsIndexLabel);
            this.stiffenersGroupBox.Controls.Add(this.lsIndexLabel);
            this.stiffenersGroupBox.Controls.Add(this.hsIndexLabel);
            this.stiffenersGroupBox.Controls.Add(this.stiffenersMaterialComboBox);
            this.stiffenersGroupBox.Controls.Add(this.csEditBox);
            this.stiffenersGroupBox.Controls.Add(this.tsEditBox);
            this.stiffenersGroupBox.Controls.Add(this.lsEditBox);
            this.stiffenersGroupBox.Controls.Add(this.hsEditBox);
            this.stiffenersGroupBox.Controls.Add(this.materialLabel);
            this.stiffenersGroupBox.Controls.Add(this.c1sDimensionLabel);
            this.stiffenersGroupBox.Controls.Add(this.thicknessLabel);
            this.stiffenersGroupBox.Controls.Add(this.lenghtLabel);
            this.stiffenersGroupBox.Controls.Add(this.heightLabel);
            this.stiffenersGroupBox.Controls.Add(this.stiffenersTypesComboBox);
            this.stiffenersGroupBox.Controls.Add(this.typeLabel);
            resources.ApplyResources(this.stiffenersGroupBox, "stiffenersGroupBox");
            this.stiffenersGroupBox.Name = "stiffenersGroupBox";
            this.stiffenersGroupBox.TabStop = false;
            // 
            // cs2IndexLabel
            // 
            resources.ApplyResources(this.cs2IndexLabel, "cs2IndexLabel");
            this.cs2IndexLabel.IndexCoeff = 0.9D;
            this.cs2IndexLabel.LeftAlign = false;
            this.cs2IndexLabel.Name = "cs2IndexLabel";
            // 
            // cs2EditBox
            // 
            this.cs2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.cs2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.cs2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.cs2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.cs2EditBox.Complex = false;
            this.cs2EditBox.ComplexSeparator = "\u00A0";
            this.cs2EditBox.ComplexSpaceSeparator = false;
            this.cs2EditBox.ComplexUnitOnEnd = false;
            this.cs2EditBox.CorrectValue = "";
            this.cs2EditBox.DataType = REX.Controls.Common.EControlType.Number;
            this.cs2EditBox.Epsilon = 0D;
            this.cs2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.cs2EditBox, "cs2EditBox");
            this.cs2EditBox.MaxTokens = 0;
            this.cs2EditBox.MinTokens = 0;
            this.cs2EditBox.Name = "cs2EditBox";
            this.cs2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.UpdateBack;
            this.cs2EditBox.OriginalTextOnEnter = true;
            this.cs2EditBox.RangeMax = 0D;
            this.cs2EditBox.RangeMin = 0D;
            this.cs2EditBox.RememberCorrect = true;
            this.cs2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.cs2EditBox.RoundingIncrement = 0.01D;
            this.cs2EditBox.Separator = ",";
            this.cs2EditBox.Tag = "UC_SectionDim";
            // 
            // c2sDimensionLabel
            // 
            resources.ApplyResources(this.c2sDimensionLabel, "c2sDimensionLabel");
            this.c2sDimensionLabel.Name = "c2sDimensionLabel";
            // 
            // csIndexLabel
            // 
            resources.ApplyResources(this.csIndexLabel, "csIndexLabel");
            this.csIndexLabel.IndexCoeff = 0.9D;
            this.csIndexLabel.LeftAlign = false;
            this.csIndexLabel.Name = "csIndexLabel";
            // 
            // tsIndexLabel
            // 
            resources.ApplyResources(this.tsIndexLabel, "tsIndexLabel");
            this.tsIndexLabel.IndexCoeff = 0.9D;
            this.tsIndexLabel.LeftAlign = false;
            this.tsIndexLabel.Name = "tsIndexLabel";
            // 
            // lsIndexLabel
            // 
            resources.ApplyResources(this.lsIndexLabel, "lsIndexLabel");
            this.lsIndexLabel.IndexCoeff = 0.9D;
            this.lsIndexLabel.LeftAlign = false;
            this.lsIndexLabel.Name = "lsIndexLabel";
            // 
            // hsIndexLabel
            // 
            this.hsIndexLabel.IndexCoeff = 0.9D;
            this.hsIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.hsIndexLabel, "hsIndexLabel");
            this.hsIndexLabel.Name = "hsIndexLabel";
            // 
            // stiffenersMaterialComboBox
            // 
            this.stiffenersMaterialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stiffenersMaterialComboBox.DropDownWidth = 118;
            this.stiffenersMaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.stiffenersMaterialComboBox, "stiffenersMaterialComboBox");
            this.stiffenersMaterialComboBox.Name = "stiffenersMaterialComboBox";
            // 
            // csEditBox
            // 
            this.csEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.csEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.csEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.csEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.csEditBox.Complex = false;
            this.csEditBox.ComplexSeparator = "\u00A0";
            this.csEditBox.ComplexSpaceSeparator = false;
            this.csEditBox.ComplexUnitOnEnd = false;
            this.csEditBox.CorrectValue = "";
            this.csEditBox.DataType = REX.Controls.Common.EControlType.Number;
            this.csEditBox.Epsilon = 0D;
            this.csEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.csEditBox, "csEditBox");
            this.csEditBox.MaxTokens = 0;
            this.csEditBox.MinTokens = 0;
            this.csEditBox.Name = "csEditBox";
            this.csEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.UpdateBack;
            this.csEditBox.OriginalTextOnEnter = true;
            this.csEditBox.RangeMax = 0D;
            this.csEditBox.RangeMin = 0D;
            this.csEditBox.RememberCorrect = true;
            this.csEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.csEditBox.RoundingIncrement = 0.01D;
            this.csEditBox.Separator = ",";
            this.csEditBox.Tag = "UC_SectionDim";
            // 
            // tsEditBox
            // 
            this.tsEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tsEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.tsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tsEditBox.Complex = false;
            this.tsEditBox.ComplexSeparator = "\u00A0";
            this.tsEditBox.ComplexSpaceSeparator = false;
            this.tsEditBox.ComplexUnitOnEnd = false;
            this.tsEditBox.CorrectValue = "";
            this.tsEditBox.DataType = REX.Controls.Common.EControlType.Number;
            this.tsEditBox.Epsilon = 0D;
            this.tsEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tsEditBox, "tsEditBox");
            this.tsEditBox.MaxTokens = 0;
            this.tsEditBox.MinTokens = 0;
            this.tsEditBox.Name = "tsEditBox";
            this.tsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.UpdateBack;
            this.tsEditBox.OriginalTextOnEnter = true;
            this.tsEditBox.RangeMax = 0D;
            this.tsEditBox.RangeMin = 0D;
            this.tsEditBox.RememberCorrect = true;
            this.tsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.tsEditBox.RoundingIncrement = 0.01D;
            this.tsEditBox.Separator = ",";
            this.tsEditBox.Tag = "UC_SectionDim";
            // 
            // lsEditBox
            // 
            this.lsEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lsEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.lsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.lsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.lsEditBox.Complex = false;
            this.lsEditBox.ComplexSeparator = "\u00A0";
            this.lsEditBox.ComplexSpaceSeparator = false;
            this.lsEditBox.ComplexUnitOnEnd = false;
            this.lsEditBox.CorrectValue = "";
            this.lsEditBox.DataType = REX.Controls.Common.EControlType.Number;
            this.lsEditBox.Epsilon = 0D;
            this.lsEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lsEditBox, "lsEditBox");
            this.lsEditBox.MaxTokens = 0;
            this.lsEditBox.MinTokens = 0;
            this.lsEditBox.Name = "lsEditBox";
            this.lsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.UpdateBack;
            this.lsEditBox.OriginalTextOnEnter = true;
            this.lsEditBox.RangeMax = 0D;
            this.lsEditBox.RangeMin = 0D;
            this.lsEditBox.RememberCorrect = true;
            this.lsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.lsEditBox.RoundingIncrement = 0.01D;
            this.lsEditBox.Separator = ",";
            this.lsEditBox.Tag = "UC_SectionDim";
            // 
            // hsEditBox
            // 
            this.hsEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.hsEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.hsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.hsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.hsEditBox.Complex = false;
            this.hsEditBox.ComplexSeparator = "\u00A0";
            this.hsEditBox.ComplexSpaceSeparator = false;
            this.hsEditBox.ComplexUnitOnEnd = false;
            this.hsEditBox.CorrectValue = "";
            this.hsEditBox.DataType = REX.Controls.Common.EControlType.Number;
            this.hsEditBox.Epsilon = 0D;
            this.hsEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.hsEditBox, "hsEditBox");
            this.hsEditBox.MaxTokens = 0;
            this.hsEditBox.MinTokens = 0;
            this.hsEditBox.Name = "hsEditBox";
            this.hsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.UpdateBack;
            this.hsEditBox.OriginalTextOnEnter = true;
            this.hsEditBox.RangeMax = 0D;
            this.hsEditBox.RangeMin = 0D;
            this.hsEditBox.RememberCorrect = true;
            this.hsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.NoRound;
            this.hsEditBox.RoundingIncrement = 0.01D;
            this.hsEditBox.Separator = ",";
            this.hsEditBox.Tag = "UC_SectionDim";
            // 
            // materialLabel
            // 
            resources.ApplyResources(this.materialLabel, "materialLabel");
            this.materialLabel.Name = "materialLabel";
            // 
            // c1sDimensionLabel
            // 
            resources.ApplyResources(this.c1sDimensionLabel, "c1sDimensionLabel");
            this.c1sDimensionLabel.Name = "c1sDimensionLabel";
            // 
            // thicknessLabel
            // 
            resources.ApplyResources(this.thicknessLabel, "thicknessLabel");
            this.thicknessLabel.Name = "thicknessLabel";
            // 
            // lenghtLabel
            // 
            resources.ApplyResources(this.lenghtLabel, "lenghtLabel");
            this.lenghtLabel.Name = "lenghtLabel";
            // 
            // heightLabel
            // 
            resources.ApplyResources(this.heightLabel, "heightLabel");
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.UseMnemonic = false;
            // 
            // stiffenersTypesComboBox
            // 
            this.stiffenersTypesComboBox.AllowDrop = true;
            this.stiffenersTypesComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.stiffenersTypesComboBox.DropDownHeight = 240;
            this.stiffenersTypesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stiffenersTypesComboBox.DropDownWidth = 42;
            this.stiffenersTypesComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.stiffenersTypesComboBox, "stiffenersTypesComboBox");
            this.stiffenersTypesComboBox.Name = "stiffenersTypesComboBox";
            this.stiffenersTypesComboBox.SelectedIndexChanged += new System.EventHandler(this.stiffenersTypesCombo_SelectedIndexChanged);
            // 
            // typeLabel
            // 
            resources.ApplyResources(this.typeLabel, "typeLabel");
            this.typeLabel.Name = "typeLabel";
            // 
            // theSameMaterialComboBox
            // 
            this.theSameMaterialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.theSameMaterialComboBox.DropDownWidth = 118;
            this.theSameMaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.theSameMaterialComboBox, "theSameMaterialComboBox");
            this.theSameMaterialComboBox.Name = "theSameMaterialComboBox";
            this.theSameMaterialComboBox.SelectedIndexChanged += new System.EventHandler(this.theSameMaterialComboBox_SelectedIndexChanged);
            // 
            // theSameMaterialCheckBox
            // 
            resources.ApplyResources(this.theSameMaterialCheckBox, "theSameMaterialCheckBox");
            this.theSameMaterialCheckBox.Name = "theSameMaterialCheckBox";
            this.theSameMaterialCheckBox.UseVisualStyleBackColor = true;
            this.theSameMaterialCheckBox.CheckedChanged += new System.EventHandler(this.theSameMaterialCheckBox_CheckedChanged);
            // 
            // UserControlGeom
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.theSameMaterialComboBox);
            this.Controls.Add(this.theSameMaterialCheckBox);
            this.Controls.Add(this.stiffenersGroupBox);
            this.Controls.Add(this.jointNoNamePanel);
            this.Controls.Add(this.primaryBarGroup);
            this.Controls.Add(this.secondaryBarGroup);
            this.Controls.Add(this.pictureBox);
            this.Name = "UserControlGeom";
            this.VisibleChanged += new System.EventHandler(this.UserControlGeom_VisibleChanged);
            this.secondaryBarGroup.ResumeLayout(false);
            this.secondaryBarGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.primaryBarGroup.ResumeLayout(false);
            this.primaryBarGroup.PerformLayout();
            this.stiffenersGroupBox.ResumeLayout(false);
            this.stiffenersGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
