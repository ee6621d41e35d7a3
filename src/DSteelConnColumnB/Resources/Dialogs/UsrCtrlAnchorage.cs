/*
 * Moves anchorage input (bolt rows, columns and spacings, the anchor plate, the washer, materials,
 * bolt class and diameter) between the ThisData model and the controls of this dialog page.
 * SetDialog_Robot fills the controls from the data. It then lays them out in one of two column
 * arrangements: list-valued spacings when the Robot joint type is Fixed, single spacing values
 * otherwise. SetData_CodeIndependent and SetData_Robot read the same controls back into ThisData,
 * so they rely on the combos having been filled by SetDialog_Robot first. The Query overrides
 * route QUERY_PROPER_CONTROLS to the matching ShowProperControls routine, and SetDialog_Robot
 * issues that query as its last step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using REX.Common.Engine.Controls;
using REX.Controls.Forms;
using REX.DSteelConnColumnB.Data;

using ColumnBaseType = REX.DSteelConnColumnB.Data.ColumnBaseType;
using static REX.DSteelConnColumnB.Data.FootBoltsParams;
using REX.Controls.Common;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    internal partial class UsrCtrlAnchorage : UserControlBaseClass
    {
        /// <summary>
        /// Runs in this order: correct the input data, load bolt data, initialise the type combos,
        /// bind values to controls, fill the material, class and diameter combos, rearrange the
        /// layout, and finally pick the picture and the visible controls from the populated state.
        /// </summary>
        protected override void SetDialog_Robot()
        {

            // For a Fixed joint with detail 514, the column count is forced to 2 before nHEditBox
            // is bound below, so the dialog shows 2 whatever value was stored.
            if (RobotColumnBFactory.ColumnBTypes.Fixed == ThisMainExtension.RobotFactory.JointType && ThisData.Global.code == ColumnBaseCodes.DETAILS_514_PinRaisedPlate)
            {
                // ------------------------------------------------------------------------
                // kontrola vstupních dat
                // ------------------------------------------------------------------------
                ThisData.Anchors.Bolts.cols = 2;
            }

            // Every code except 508 calls LoadAnchorBolts(0) before any combo is filled, so the
            // class and diameter lists read whatever that call leaves in ThisData.Global.
            if (ThisData.Global.code != ColumnBaseCodes.DETAILS_508_PosPinBolts)
                ThisMainExtension.RobotFactory.LoadAnchorBolts(0);

            // Both type combos are initialised before the value bindings and before
            // SetProperPicture, which runs at the end of this method.
            AnchorageTypeComboInitialize();
            AnchorTypeComboInitialize();
           
            // The label must match the list loaded into ClassMaterComboBox further down: detail
            // 508 lists bolt materials, and every other code lists anchor bolt classes.
            if (ThisData.Global.code == ColumnBaseCodes.DETAILS_508_PosPinBolts)
            {
                ClassMaterLabel.Text = m_MaterText;
            }
            else 
            {
                ClassMaterLabel.Text = REX.DSteelConnColumnB.Resources.Strings.Texts.ANCHORAGE_Class;
            }

            // Rows are bound to nVEditBox and columns to nHEditBox; both SetData methods read them
            // back and cast the values to int.
            DFM.SetDataBase(nVEditBox, ThisData.Anchors.Bolts.rows);
            DFM.SetDataBase(nHEditBox, ThisData.Anchors.Bolts.cols);
            // True only for a Fixed joint type. It decides three things: whether eVEditBox and
            // eHEditBox take a list of spacings or a single value, whether the equal-spacing
            // checkboxes are visible, and which of the two layouts below is applied.
            bool KOTVENI_ROZTECI = (RobotColumnBFactory.ColumnBTypes.Fixed == ThisMainExtension.RobotFactory.JointType);
            if (KOTVENI_ROZTECI)
            {
                // The current culture's list separator splits the entered spacings. With ";" as
                // separator a user can type "100;150;100", and spaces are also accepted as
                // separators.
                string separ = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
                eVEditBox.Complex = true;
                eVEditBox.ComplexSeparator = separ;
                eHEditBox.Complex = true;
                eHEditBox.ComplexSeparator = separ;
                eVEditBox.ComplexSpaceSeparator = true;
                eHEditBox.ComplexSpaceSeparator = true;
                eVEditBox.ComplexUnitOnEnd = true;
                eHEditBox.ComplexUnitOnEnd = true;
                // In complex mode the boxes are bound to the spacing vectors, which SetData_Robot
                // reads back with GetComplexDataBase.
                DFM.SetComplexDataBase(eVEditBox, ThisData.Anchors.Bolts.vecSpacingV);
                DFM.SetComplexDataBase(eHEditBox, ThisData.Anchors.Bolts.vecSpacingH);
            }
            else
            {
                // Complex mode is switched off explicitly, because the same boxes may still carry
                // the complex settings from an earlier Fixed configuration.
                eVEditBox.Complex = false;
                eVEditBox.ComplexSpaceSeparator = false;
                eHEditBox.Complex = false;
                eHEditBox.ComplexSpaceSeparator = false;
                eVEditBox.ComplexUnitOnEnd = false;
                eHEditBox.ComplexUnitOnEnd = false;
                DFM.SetDataBase(eVEditBox, ThisData.Anchors.Bolts.spacingV);
                DFM.SetDataBase(eHEditBox, ThisData.Anchors.Bolts.spacingH);
                // mEditBox shows the same spacingH value as eHEditBox. SetData_Robot reads
                // spacingH from mEditBox instead for pinned details 514 and 515. In the Fixed
                // branch mEditBox is not bound at all.
                DFM.SetDataBase(mEditBox, ThisData.Anchors.Bolts.spacingH);
            }
            DFM.SetDataBase(L1EditBox, ThisData.Anchors.Tigle.L1);
            DFM.SetDataBase(L2EditBox, ThisData.Anchors.Tigle.L2);
            DFM.SetDataBase(L3EditBox, ThisData.Anchors.Tigle.L3);
            DFM.SetDataBase(L4EditBox, ThisData.Anchors.Tigle.L4);

            DFM.SetDataBase(d0EditBox, ThisData.Plates.Down.diameter_d0);
            DFM.SetDataBase(lpEditBox, ThisData.Anchors.AnchorPlate.length);
            DFM.SetDataBase(bpEditBox, ThisData.Anchors.AnchorPlate.width);
            DFM.SetDataBase(tpEditBox, ThisData.Anchors.AnchorPlate.thick);

            // Index 0 is selected before the stored name is applied, so the combo still has a
            // selection when the stored name is empty. Setting index 0 requires availableMaterials
            // to contain at least one entry.
            comboBox1.Items.Clear();
            comboBox1.Items.AddRange(ThisData.Global.availableMaterials);
            comboBox1.SelectedIndex = 0;
            if (ThisData.Anchors.AnchorPlate.materialName.Length > 0)
            {
                // A non-empty stored name replaces the default first entry.
                comboBox1.SelectedItem = ThisData.Anchors.AnchorPlate.materialName;
            }
            DFM.SetDataBase(lppEditBox, ThisData.Anchors.Washer.length);
            DFM.SetDataBase(bppEditBox, ThisData.Anchors.Washer.width);
            DFM.SetDataBase(tppEditBox, ThisData.Anchors.Washer.thick);

            // The washer material combo follows the same rule as the anchor plate combo, using the
            // same material list.
            comboBox2.Items.Clear();
            comboBox2.Items.AddRange(ThisData.Global.availableMaterials);
            comboBox2.SelectedIndex = 0;
            if (ThisData.Anchors.Washer.materialName.Length > 0)
            {
                comboBox2.SelectedItem = ThisData.Anchors.Washer.materialName;
            }

            // The list is rebuilt from scratch on each call. Code 508 fills it with materials and
            // selects by the bolt material name; every other code fills it with bolt classes and
            // selects by the bolt class name.
            ClassMaterComboBox.Items.Clear();
            if (ThisData.Global.code == ColumnBaseCodes.DETAILS_508_PosPinBolts)
            {
                ClassMaterComboBox.Items.AddRange(ThisData.Global.availableMaterials);
                ClassMaterComboBox.SelectedIndex = 0;
                if (ThisData.Anchors.Bolts.materialName.Length > 0)
                {
                    ClassMaterComboBox.SelectedItem = ThisData.Anchors.Bolts.materialName;
                }
            }
            else
            {
                ClassMaterComboBox.Items.AddRange(ThisData.Global.availableAnchorBoltsClasses);
                ClassMaterComboBox.SelectedIndex = 0;
                if (ThisData.Anchors.Bolts.className.Length > 0)
                {
                    ClassMaterComboBox.SelectedItem = ThisData.Anchors.Bolts.className;
                }
            }

            // The diameter combo gets the full diameter list, or only the stored diameter when
            // that list is empty.
            DiameterComboBox.Items.Clear();

            if (ThisData.Global.availableAnchorBoltDiameters.Length == 0)
            {
                DiameterComboBox.Items.Add(ThisData.Anchors.Bolts.diameterName);
            }
            else
            {
                DiameterComboBox.Items.AddRange(ThisData.Global.availableAnchorBoltDiameters);
            }
            // The list was just cleared, so if the stored name is missing SelectedIndex stays
            // below zero. The name is then appended and selected. Example: list {M16, M20} with
            // stored M24 becomes {M16, M20, M24} with M24 selected.
            DiameterComboBox.SelectedItem = ThisData.Anchors.Bolts.diameterName;
            if (DiameterComboBox.SelectedIndex < 0)
            {
                DiameterComboBox.Items.Add(ThisData.Anchors.Bolts.diameterName);
                DiameterComboBox.SelectedItem = ThisData.Anchors.Bolts.diameterName;
            }

            // ------------------------------------------------------------------
            // KOTVENÍ SLOUP(U3)
            // ------------------------------------------------------------------
            {
                // The checkboxes are shown only for a Fixed joint, but their checked state is
                // loaded here and written back by both SetData methods in every mode.
                horEqualSpacCheckBox.Visible = KOTVENI_ROZTECI;
                vertEqualSpacCheckBox.Visible = KOTVENI_ROZTECI;

                horEqualSpacCheckBox.Checked = ThisData.Anchors.Bolts.equalHorSpacing;
                vertEqualSpacCheckBox.Checked = ThisData.Anchors.Bolts.equalVertSpacing;
            }

            // ---------------------------------------------------------------
            // Úprava indexů v kompletním režimu
            // ---------------------------------------------------------------
            if (KOTVENI_ROZTECI)
            {
                // In the Fixed layout the index labels show a list pattern. Both take their size
                // from eHIndexLabelHelp so the longer text fits.
                eHIndexLabel.Text = "e{H1};e{H2};...=";
                eHIndexLabel.Size = eHIndexLabelHelp.Size;

                eVIndexLabel.Text = "e{V1};e{V2};...=";
                eVIndexLabel.Size = eHIndexLabelHelp.Size;

                // posuny popisků
                {
                    // kapitola 1 - předpony
                    {
                        // Each column is moved to the X position of a marker control while every
                        // control keeps its own Y, so only the horizontal placement changes. Point
                        // is a struct, so tmp is copied on each assignment and can be reused with
                        // only Y changed.
                        Point tmp = new Point(LineTittlePosFixed.Location.X, nVlabel.Location.Y);
                        nVlabel.Location = tmp;

                        tmp.Y = nHLabel.Location.Y;
                        nHLabel.Location = tmp;

                        tmp.Y = eHLabel.Location.Y;
                        eHLabel.Location = tmp;

                        tmp.Y = eVLabel.Location.Y;
                        eVLabel.Location = tmp;

                        tmp.Y = mLabel.Location.Y;
                        mLabel.Location = tmp;
                    }

                    // kapitola 2 - indexy
                    {
                        // Index labels of the count and m rows move to the LineValPosFixed column.
                        Point tmp = new Point(LineValPosFixed.Location.X, nVIndexLabel.Location.Y);
                        nVIndexLabel.Location = tmp;

                        tmp.Y = nHIndexLabel.Location.Y;
                        nHIndexLabel.Location = tmp;

                        tmp.Y = mIndexLabel.Location.Y;
                        mIndexLabel.Location = tmp;
                    }

                    // Presun v indexech
                    {
                        // The eH and eV index labels go to a separate column at LineSpacePosFixed,
                        // because their list text is wider than the other index labels.
                        Point tmp = new Point(LineSpacePosFixed.Location.X, eHIndexLabel.Location.Y);
                        eHIndexLabel.Location = tmp;
                        tmp.Y = eVIndexLabel.Location.Y;
                        eVIndexLabel.Location = tmp;
                    }

                    // kapitola 3 - proměnné
                    {
                        // Edit boxes move to the LineEditPosFixed column.
                        Point tmp = new Point(LineEditPosFixed.Location.X, nVEditBox.Location.Y);
                        nVEditBox.Location = tmp;

                        tmp.Y = nHEditBox.Location.Y;
                        nHEditBox.Location = tmp;

                        tmp.Y = eHEditBox.Location.Y;
                        eHEditBox.Location = tmp;

                        // Both spacing boxes get the width of rectSpaceEditSizeFixed and the
                        // height of nVEditBox, leaving room for several values.
                        Size editSize = new Size(rectSpaceEditSizeFixed.Size.Width, nVEditBox.Height);
                        eHEditBox.Size = editSize;

                        tmp.Y = eVEditBox.Location.Y;
                        eVEditBox.Location = tmp;

                        eVEditBox.Size = editSize;

                        tmp.Y = mEditBox.Location.Y;
                        mEditBox.Location = tmp;
                    }

                    // Posun checkboxů
                    Point p = new Point();
                    // x + šířka editu <NL> + margin
                    p.X = nVEditBox.Location.X + nVEditBox.Width + 10;
                    // The group box is placed 10 pixels right of nVEditBox and 3 pixels above its
                    // top. Example: nVEditBox at X=120 with width 60 puts the group box at X=190.
                    p.Y = nVEditBox.Location.Y - 3;
                    ShearPlaneGroupBox.Location = p;
                }
            }
            else
            {
                // The Pinned layout uses single-value labels, sized like the count labels.
                eHIndexLabel.Text = "e{H} =";
                eHIndexLabel.Size = nHIndexLabel.Size;

                eVIndexLabel.Text = "e{V} =";
                eVIndexLabel.Size = nVIndexLabel.Size;

                // posuny popisků
                {
                    // kapitola 1 - předpony
                    {
                        // All five prefix labels move to the LineTittlePosPinned column.
                        Point tmp = new Point(LineTittlePosPinned.Location.X, nVlabel.Location.Y);
                        nVlabel.Location = tmp;

                        tmp.Y = nHLabel.Location.Y;
                        nHLabel.Location = tmp;

                        tmp.Y = eHLabel.Location.Y;
                        eHLabel.Location = tmp;

                        tmp.Y = eVLabel.Location.Y;
                        eVLabel.Location = tmp;

                        tmp.Y = mLabel.Location.Y;
                        mLabel.Location = tmp;
                    }

                    // kapitola 2 - indexy
                    {

                        // In this layout the spacing index labels share the column of the other
                        // index labels.
                        Point tmp = new Point(LineValPosPinned.Location.X, nVIndexLabel.Location.Y);
                        nVIndexLabel.Location = tmp;

                        tmp.Y = nHIndexLabel.Location.Y;
                        nHIndexLabel.Location = tmp;

                        tmp.Y = eHIndexLabel.Location.Y;
                        eHIndexLabel.Location = tmp;

                        tmp.Y = eVIndexLabel.Location.Y;
                        eVIndexLabel.Location = tmp;

                        tmp.Y = mIndexLabel.Location.Y;
                        mIndexLabel.Location = tmp;
                    }

                    // kapitola 3 - proměnné
                    {
                        // Sizes are reset to those of the count boxes first, which undoes the
                        // wider size set by the Fixed layout.
                        eHEditBox.Size = nHEditBox.Size;
                        eVEditBox.Size = nVEditBox.Size;

                        // Edit boxes move to the LineEditPosPinned column.
                        Point tmp = new Point(LineEditPosPinned.Location.X, nVEditBox.Location.Y);
                        nVEditBox.Location = tmp;

                        tmp.Y = nHEditBox.Location.Y;
                        nHEditBox.Location = tmp;

                        tmp.Y = eHEditBox.Location.Y;
                        eHEditBox.Location = tmp;

                        tmp.Y = eVEditBox.Location.Y;
                        eVEditBox.Location = tmp;

                        tmp.Y = mEditBox.Location.Y;
                        mEditBox.Location = tmp;
                    }
                }

                // Posun checkboxů
                Point p = new Point();
                // Here the group box goes 3 pixels below the bottom of arrangeComboBoxImage, using
                // the X of the Fixed title marker.
                p.X = LineTittlePosFixed.Location.X;
                p.Y = arrangeComboBoxImage.Location.Y + arrangeComboBoxImage.Height + 3;
                ShearPlaneGroupBox.Location = p;
            }

            // Any shearPortion other than unthreaded selects the threaded button.
            if (ThisData.Anchors.Bolts.shearPortion == ShearPortionType.unthreaded)
            {
                UnthreadedRadioButton.Checked = true;
            }
            else
            {
                ThreadedRadioButton.Checked = true;
            }


            // ---------------------------------------------------------
            // Nastaveni spravnych editboxu
            // ---------------------------------------------------------
            SetProperPicture();

            // Issued last so that choosing the visible controls sees the fully bound and laid-out
            // controls.
            Query(QUERY_PROPER_CONTROLS);
        }

        /// <summary>
        /// Reads the controls back without Robot data. The Fixed case is decided here by
        /// columnBaseType == FIXED, not by the Robot joint type.
        /// </summary>
        protected override void SetData_CodeIndependent()
        {
            bool isRaised = ThisData.Global.columnBaseType == ColumnBaseType.FIXED;

            ThisData.Anchors.Bolts.rows = (int)DFM.GetDataBase(nVEditBox);
            ThisData.Anchors.Bolts.cols = (int)DFM.GetDataBase(nHEditBox);

            ThisData.Anchors.Bolts.equalHorSpacing = horEqualSpacCheckBox.Checked;
            ThisData.Anchors.Bolts.equalVertSpacing = vertEqualSpacCheckBox.Checked;

            // A raised base reads the spacing vectors from complex boxes; any other base reads
            // single spacing values.
            if (isRaised) ThisData.Anchors.Bolts.vecSpacingV = DFM.GetComplexDataBase(eVEditBox);
            else ThisData.Anchors.Bolts.spacingV = DFM.GetDataBase(eVEditBox);

            if (isRaised) ThisData.Anchors.Bolts.vecSpacingH = DFM.GetComplexDataBase(eHEditBox);
            else ThisData.Anchors.Bolts.spacingH = DFM.GetDataBase(eHEditBox);

            // For a pinned base, the arrangement overrides the edited counts, because it is
            // applied after them. Example: _2vert gives rows 2 and cols 1 whatever nVEditBox
            // holds. Any other arrangement keeps the edited values.
            if (ThisData.Global.columnBaseType == ColumnBaseType.PINNED)
            {
                switch (ThisData.Anchors.Bolts.arrangement)
                {
                    case BoltsArrangement._2hor:
                        {
                            ThisData.Anchors.Bolts.rows = 1;
                            ThisData.Anchors.Bolts.cols = 2;
                            break;
                        }
                    case BoltsArrangement._2vert:
                        {
                            ThisData.Anchors.Bolts.rows = 2;
                            ThisData.Anchors.Bolts.cols = 1;
                            break;
                        }

                    case BoltsArrangement._4comb:
                        {
                            ThisData.Anchors.Bolts.rows = 2;
                            ThisData.Anchors.Bolts.cols = 2;
                            break;
                        }
                    default:
                        break;
                }
                
                
            }

            // Lengths, hole diameter and plate and washer sizes are written back in every mode.
            ThisData.Anchors.Tigle.L1 = DFM.GetDataBase(L1EditBox);
            ThisData.Anchors.Tigle.L2 = DFM.GetDataBase(L2EditBox);
            ThisData.Anchors.Tigle.L3 = DFM.GetDataBase(L3EditBox);
            ThisData.Anchors.Tigle.L4 = DFM.GetDataBase(L4EditBox);

            ThisData.Plates.Down.diameter_d0 = DFM.GetDataBase(d0EditBox);
            ThisData.Anchors.AnchorPlate.length = DFM.GetDataBase(lpEditBox);
            ThisData.Anchors.AnchorPlate.width = DFM.GetDataBase(bpEditBox);
            ThisData.Anchors.AnchorPlate.thick = DFM.GetDataBase(tpEditBox);
            ThisData.Anchors.Washer.length = DFM.GetDataBase(lppEditBox);
            ThisData.Anchors.Washer.width = DFM.GetDataBase(bppEditBox);
            ThisData.Anchors.Washer.thick = DFM.GetDataBase(tppEditBox);

            // A material is written back only when the data already held a non-empty name. An
            // empty stored name stays empty even if the user picks a combo entry.
            if (ThisData.Anchors.AnchorPlate.materialName.Length > 0 && comboBox1.SelectedItem != null)
            {
                ThisData.Anchors.AnchorPlate.materialName = comboBox1.SelectedItem.ToString();
            }

            if (ThisData.Anchors.Washer.materialName.Length > 0 && comboBox2.SelectedItem != null)
            {
                ThisData.Anchors.Washer.materialName = comboBox2.SelectedItem.ToString();
            }

            // Only the bolt class name is written here, under the same non-empty rule, whatever
            // list the combo holds.
            if (ThisData.Anchors.Bolts.className.Length > 0 && ClassMaterComboBox.SelectedItem != null)
            {
                ThisData.Anchors.Bolts.className = ClassMaterComboBox.SelectedItem.ToString();
            }

            // R161
            if (DiameterComboBox.SelectedIndex >= 0)
            {
                ThisData.Anchors.Bolts.diameterName = DiameterComboBox.SelectedItem.ToString();
            }
        }


        /// <summary>
        /// Robot read-back. Counts and checkboxes are read first, then the spacings, then pinned
        /// special cases that override spacingH, then sizes, materials and shear portion.
        /// </summary>
        protected override void SetData_Robot()
        {
            bool KOTVENI_ROZTECI = (RobotColumnBFactory.ColumnBTypes.Fixed == ThisMainExtension.RobotFactory.JointType);

            ThisData.Anchors.Bolts.rows = (int)DFM.GetDataBase(nVEditBox);
            ThisData.Anchors.Bolts.cols = (int)DFM.GetDataBase(nHEditBox);

            ThisData.Anchors.Bolts.equalHorSpacing = horEqualSpacCheckBox.Checked;
            ThisData.Anchors.Bolts.equalVertSpacing = vertEqualSpacCheckBox.Checked;

            if (KOTVENI_ROZTECI)
            {
                // UpdateRows runs right after the new vertical vector is stored, so it works on
                // the value just read rather than the previous one.
                ThisData.Anchors.Bolts.vecSpacingV = DFM.GetComplexDataBase(eVEditBox);
                UpdateRows();
            }
            else
            {
                ThisData.Anchors.Bolts.spacingV = DFM.GetDataBase(eVEditBox);
            }

            // Pinned details 515 and 514 take their horizontal spacing from mEditBox. This branch
            // is tested before the Fixed branch, so it wins when both conditions hold.
            if (ThisData.Global.columnBaseType == ColumnBaseType.PINNED &&
                (ThisData.Global.code == ColumnBaseCodes.DETAILS_515_PinPlate ||
                 ThisData.Global.code == ColumnBaseCodes.DETAILS_514_PinRaisedPlate))
            {
                // Указатели на PIN Detail
                ThisData.Anchors.Bolts.spacingH = DFM.GetDataBase(mEditBox);
            }
            else if (KOTVENI_ROZTECI)
            {
                // UpdateCols follows the horizontal vector in the same way UpdateRows follows the
                // vertical one.
                ThisData.Anchors.Bolts.vecSpacingH = DFM.GetComplexDataBase(eHEditBox);
                UpdateCols();
            }
            else
            {
                ThisData.Anchors.Bolts.spacingH = DFM.GetDataBase(eHEditBox);
            }

            // For the listed pinned details with two bolts placed vertically, spacingH is replaced
            // by half the column dimension h, overriding the value read above. Example: h = 300
            // gives spacingH = 150.
            if (ThisData.Global.columnBaseType == ColumnBaseType.PINNED &&
                (ThisData.Global.code == ColumnBaseCodes.DETAILS_523_PinHalfRound ||
                 ThisData.Global.code == ColumnBaseCodes.DETAILS_524_PinHalfSquare ||
                 ThisData.Global.code == ColumnBaseCodes.DETAILS_526_PinDoubleRound ||
                 ThisData.Global.code == ColumnBaseCodes.DETAILS_527_PinDoubleSquare ||
                 ThisData.Global.code == ColumnBaseCodes.DETAILS_508_PosPinBolts) &&
                 ThisData.Anchors.Bolts.arrangement == BoltsArrangement._2vert)
            {
                ThisData.Anchors.Bolts.spacingH = ThisData.Column.Dimens.h / 2;
            }

            // Lengths, hole diameter, plate and washer dimensions are read the same way as in
            // SetData_CodeIndependent.
            ThisData.Anchors.Tigle.L1 = DFM.GetDataBase(L1EditBox);
            ThisData.Anchors.Tigle.L2 = DFM.GetDataBase(L2EditBox);
            ThisData.Anchors.Tigle.L3 = DFM.GetDataBase(L3EditBox);
            ThisData.Anchors.Tigle.L4 = DFM.GetDataBase(L4EditBox);

            ThisData.Plates.Down.diameter_d0 = DFM.GetDataBase(d0EditBox);
            ThisData.Anchors.AnchorPlate.length = DFM.GetDataBase(lpEditBox);
            ThisData.Anchors.AnchorPlate.width = DFM.GetDataBase(bpEditBox);
            ThisData.Anchors.AnchorPlate.thick = DFM.GetDataBase(tpEditBox);
            ThisData.Anchors.Washer.length = DFM.GetDataBase(lppEditBox);
            ThisData.Anchors.Washer.width = DFM.GetDataBase(bppEditBox);
            ThisData.Anchors.Washer.thick = DFM.GetDataBase(tppEditBox);

            // Plate and washer materials keep the rule that only a non-empty stored name is
            // replaced.
            if (ThisData.Anchors.AnchorPlate.materialName.Length > 0 && comboBox1.SelectedItem != null)
            {
                ThisData.Anchors.AnchorPlate.materialName = comboBox1.SelectedItem.ToString();
            }

            if (ThisData.Anchors.Washer.materialName.Length > 0 && comboBox2.SelectedItem != null)
            {
                ThisData.Anchors.Washer.materialName = comboBox2.SelectedItem.ToString();
            }

            // The combo was filled with materials for 508 and with classes otherwise, so the
            // selection is written to the matching field, again only over a non-empty stored
            // value.
            if (ThisData.Global.code == ColumnBaseCodes.DETAILS_508_PosPinBolts)
            {
                if(ThisData.Anchors.Bolts.materialName.Length > 0 && ClassMaterComboBox.SelectedItem != null)
                {
                    ThisData.Anchors.Bolts.materialName = ClassMaterComboBox.SelectedItem.ToString();
                }
            }
            else
            {
                if (ThisData.Anchors.Bolts.className.Length > 0 && ClassMaterComboBox.SelectedItem != null)
                {
                    ThisData.Anchors.Bolts.className = ClassMaterComboBox.SelectedItem.ToString();
                }
            }
           
            // R161
            if (DiameterComboBox.SelectedIndex >= 0)
            {
                ThisData.Anchors.Bolts.diameterName = DiameterComboBox.SelectedItem.ToString();
            }
            // The radio buttons map to two shearPortion values; if the unthreaded button is not
            // checked, the result is threaded.
            if(UnthreadedRadioButton.Checked)
            {
                ThisData.Anchors.Bolts.shearPortion = ShearPortionType.unthreaded;
            }
            else
            {
                ThisData.Anchors.Bolts.shearPortion = ShearPortionType.threaded;
            }
        }
        /// <summary>
        /// Handles only QUERY_PROPER_CONTROLS. Other query strings do nothing, and the result is
        /// null in every case.
        /// </summary>
        protected override object Query_CodeIndependent(String query, params object[] args)
        {
            switch (query)
            {
                case QUERY_PROPER_CONTROLS:
                    ShowProperControls_CodeIndependent();
                    break;
                default:
                    break;
            }
            return null;
        }
        /// <summary>
        /// The Robot counterpart: the same single query is routed to ShowProperControls_Robot, and
        /// null is returned for any query.
        /// </summary>
        protected override object Query_Robot(String query, params object[] args)
        {
            switch (query)
            {
                case QUERY_PROPER_CONTROLS:
                    ShowProperControls_Robot();
                    break;
                default:
                    break;
            }
            return null;
        }
    }
}
