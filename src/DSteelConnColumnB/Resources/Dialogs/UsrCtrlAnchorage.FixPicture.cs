/*
 * Chooses the two drawings on the anchorage page from the current joint data, writing only the
 * Image of arrangePictureBox and of pictureBox. The arrangement drawing depends on the code and
 * the section shape. The detail drawing is picked by a nested decision on code group, section
 * shape, base stiffener type (with isUpperPlate and the stiffener subtype in some branches) and
 * anchor type. Each leaf picks a resource whose name combines a shape prefix, a stiffener part and
 * an anchor suffix. Any combination with no leaf leaves the earlier image in place, so what shows
 * can depend on earlier calls. Nothing in ThisData is changed.
 */
#region usings

using Autodesk.REX.Framework;
using REX.DSteelConnColumnB.Data;
using System;
using System.Drawing;
using WF = System.Windows.Forms;

#endregion usings

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    internal partial class UsrCtrlAnchorage : UserControlBaseClass
    {
        /// <summary>
        /// Set proper anchorage picture 
        /// </summary>
        void SetFixProperPicture()
        {
            // The arrangement drawing depends only on the code and the section shape. It is set
            // for every code, including codes that get no detail drawing below. Code 515 takes the
            // CM66 set and every other code takes the default set. A shape other than I, O or R
            // matches no case, so arrangePictureBox keeps its current image.
            if (ThisData.Global.code == ColumnBaseCodes.DETAILS_515_PinPlate)
            {
                // For example, code 515 with an O section shows BMP_Anchors_Fix_O_arrange_CM66.
                // Code 514 is grouped with 515 for the detail drawing below, but it fails this
                // test and takes the default arrangement set.
                switch (ThisData.SectionShapeType.sectionShapeType)
                {
                    case SectionShapeTypeParams.SectionShapeType.I:
                        arrangePictureBox.Image = Properties.Resources.BMP_Anchors_Fix_arrange_CM66;
                        break;

                    case SectionShapeTypeParams.SectionShapeType.O:
                        arrangePictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_arrange_CM66;
                        break;

                    case SectionShapeTypeParams.SectionShapeType.R:
                        arrangePictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_arrange_CM66;
                        break;
                }
            }
            else
            {
                // Reached by every code except 515, including codes that get no detail drawing.
                // For example, code 514 with an R section shows BMP_Anchors_Fix_R_arrange.
                switch (ThisData.SectionShapeType.sectionShapeType)
                {
                    case SectionShapeTypeParams.SectionShapeType.I:
                        arrangePictureBox.Image = Properties.Resources.BMP_Anchors_Fix_arrange;
                        break;

                    case SectionShapeTypeParams.SectionShapeType.O:
                        arrangePictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_arrange;
                        break;

                    case SectionShapeTypeParams.SectionShapeType.R:
                        arrangePictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_arrange;
                        break;
                }
            }

            // Only these five codes and the 515/514 pair below get a detail drawing. For any
            // other code, pictureBox keeps whatever image it already showed. The two groups use
            // different tables: this group splits I-shape stiffeners by isUpperPlate and by
            // subtype, and the other group does not.
            if ((ThisData.Global.code == ColumnBaseCodes.DETAILS_523_PinHalfRound) ||
                    (ThisData.Global.code == ColumnBaseCodes.DETAILS_526_PinDoubleRound)||
                    (ThisData.Global.code == ColumnBaseCodes.DETAILS_524_PinHalfSquare)||
                    (ThisData.Global.code == ColumnBaseCodes.DETAILS_527_PinDoubleSquare)||
                    (ThisData.Global.code == ColumnBaseCodes.DETAILS_508_PosPinBolts))
            {
                // In this group the I-shape case has no complex branch, so a complex stiffener
                // leaves the detail image unchanged.
                switch (ThisData.SectionShapeType.sectionShapeType)
                {
                    // I shape
                    case SectionShapeTypeParams.SectionShapeType.I:
                        // The stiffener tests are mutually exclusive: None, then simple and
                        // trapezoid each split by isUpperPlate. At most one branch runs, and their
                        // order does not change the result.
                        if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.None)
                        {
                            // The anchor type picks the suffix: rod gives _a, simple gives _b, and
                            // plate and None share _c. Any other anchor type matches none of these
                            // and keeps the current image. The same mapping holds in every branch
                            // of this method.
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_without_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_without_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_without_c;
                        }
                        else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple && (ThisData.BaseStiffTypes.isUpperPlate == false))
                        {
                            // Subtypes None, jfst_2 and jfst_4 take the _2 drawings, and any other
                            // subtype falls through to the single drawings below. The trapezoid
                            // branch splits on a different list (None, jfst_1, jfst_3, jfst_5), so
                            // the two lists are not interchangeable.
                            if (((ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.None) ||
                                (ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_2)|| (ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_4)))
                            {
                                // with 2 plates
                                if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_simple_2_a;
                                else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_simple_2_b;
                                else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_simple_2_c;
                            }
                            else
                            {
                                if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_simple_a;
                                else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_simple_b;
                                else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_simple_c;
                            }
                        }
                        else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple && (ThisData.BaseStiffTypes.isUpperPlate == true))
                        {
                            // With an upper plate, the simple stiffener always uses the plate_2
                            // drawings, whatever its subtype.
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_plate_2_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_plate_2_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_plate_2_c;
                        }
                        else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid && (ThisData.BaseStiffTypes.isUpperPlate == true))
                        {
                            // with plates
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_plate_1_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_plate_1_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_plate_1_c;
                        }
                        else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid && (ThisData.BaseStiffTypes.isUpperPlate == false))
                        {
                            // with 1 plate
                            if ((ThisData.Stiffeners.trapezoidStiff.subType == StiffParams.SubTypes.None) ||
                                (ThisData.Stiffeners.trapezoidStiff.subType == StiffParams.SubTypes.jfst_1) ||
                                (ThisData.Stiffeners.trapezoidStiff.subType == StiffParams.SubTypes.jfst_3) ||
                                (ThisData.Stiffeners.trapezoidStiff.subType == StiffParams.SubTypes.jfst_5))
                            {
                                // This branch is reached for subtypes None, jfst_1, jfst_3 and
                                // jfst_5. Every other trapezoid subtype takes the single trapezoid
                                // drawings below.
                                if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_trapezoid_2_a;
                                else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_trapezoid_2_b;
                                else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_trapezoid_2_c;
                            }
                            else
                            {
                                // Trapezoid subtypes outside the four listed, such as jfst_2 or
                                // jfst_4, land here. For example, code 527 with plate anchors
                                // shows BMP_Anchors_Fix_trapezoid_c.
                                if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_trapezoid_a;
                                else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_trapezoid_b;
                                else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_trapezoid_c;
                            }
                        }
                        break;

                    // O shape
                    case SectionShapeTypeParams.SectionShapeType.O:
                        // In this group only None and simple stiffeners have O-shape drawings. A
                        // trapezoid or complex stiffener leaves the detail image unchanged.
                        if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.None)
                        {
                            // For example, code 524 with an O section, no stiffener and simple
                            // anchors shows BMP_Anchors_Fix_O_without_b.
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_without_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_without_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_without_c;
                        }
                        else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
                        {
                            // In this group the O simple drawing ignores the stiffener subtype, so
                            // jfst_3 shows the same image as jfst_0. The 515/514 group splits
                            // these by subtype.
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_simple_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_simple_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_simple_c;
                        }
                        break;

                    // R shape
                    case SectionShapeTypeParams.SectionShapeType.R:
                        // The R shape covers None, simple and trapezoid. Here the simple drawing
                        // does not depend on the stiffener subtype, unlike the R branch of the
                        // 515/514 group.
                        if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.None)
                        {
                            // This is the same R table without stiffeners that the 515/514 group
                            // uses further down.
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_without_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_without_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_without_c;
                        }
                        else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
                        {
                            // These three tests are separate ifs rather than an else-if chain. The
                            // anchor type can equal only one of the compared values, so at most
                            // one assignment runs and the result matches the chained form.
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_simple_a;
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_simple_b;
                            if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_simple_c;
                        }
                        else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
                        {
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_trapezoid_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_trapezoid_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_trapezoid_c;
                        }
                        break;
                }
            }
            else if ((ThisData.Global.code == ColumnBaseCodes.DETAILS_515_PinPlate) || (ThisData.Global.code == ColumnBaseCodes.DETAILS_514_PinRaisedPlate))
            {
                // fixed
                switch (ThisData.SectionShapeType.sectionShapeType)
                {
                    // I shape
                    case SectionShapeTypeParams.SectionShapeType.I:
                        // For codes 515 and 514, the I-shape drawing depends only on the stiffener
                        // type and the anchor type. isUpperPlate and the stiffener subtype are not
                        // consulted.
                        if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.None)
                        {
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_without_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_without_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_without_c;
                        }
                        else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
                        {
                            // isUpperPlate is not read here. A simple stiffener with an upper
                            // plate therefore shows the simple drawings, where the other group
                            // would show plate_2.
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_simple_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_simple_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_simple_c;
                        }
                        else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
                        {
                            // A trapezoid stiffener with an upper plate shows the trapezoid
                            // drawings here, where the other group shows plate_1 for the same
                            // case.
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_trapezoid_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_trapezoid_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_trapezoid_c;
                        }
                        else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.complex)
                        {
                            // A complex stiffener reuses the plate_1 drawings, which the other
                            // code group shows for a trapezoid stiffener with an upper plate. The
                            // other group has no complex branch, so for those codes the detail
                            // image is left unchanged.
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_plate_1_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_plate_1_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_plate_1_c;
                        }
                        break;

                    // O shape
                    case SectionShapeTypeParams.SectionShapeType.O:
                        // In this group the O shape also covers only None and simple stiffeners.
                        // The simple case additionally depends on the stiffener subtype.
                        if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.None)
                        {
                            // This matches the other group's O table without stiffeners, so codes
                            // 514 and 515 share those images.
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_without_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_without_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_without_c;
                        }
                        else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
                        {
                            // The subtype switch is repeated once per anchor type, so each anchor
                            // type picks its own _a, _b or _c image for a given subtype.
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                // The outer test picks the anchor suffix and the inner switch
                                // picks the subtype drawing. For example, rod anchors with subtype
                                // jfst_2 show BMP_Anchors_Fix_O_simple_2_a.
                                switch (ThisData.Stiffeners.simpleStiff.subType)
                                {
                                    // jfst_0 and jfst_1 share the single-stiffener drawing, and
                                    // jfst_2 and jfst_3 each have their own. Any other subtype,
                                    // None included, matches no case and leaves the previous image
                                    // in place.
                                    case StiffParams.SubTypes.jfst_0:
                                    // The empty jfst_0 label falls through, so jfst_0 and jfst_1
                                    // both set the plain O simple image.
                                    case StiffParams.SubTypes.jfst_1:
                                        pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_simple_a;
                                        break;
                                    case StiffParams.SubTypes.jfst_2:
                                        pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_simple_2_a;
                                        break;
                                    case StiffParams.SubTypes.jfst_3:
                                        pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_simple_3_a;
                                        break;
                                }
                            }
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                // For example, simple anchors with subtype jfst_3 show
                                // BMP_Anchors_Fix_O_simple_3_b.
                                switch (ThisData.Stiffeners.simpleStiff.subType)
                                {
                                    case StiffParams.SubTypes.jfst_0:
                                    case StiffParams.SubTypes.jfst_1:
                                        pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_simple_b;
                                        break;
                                    case StiffParams.SubTypes.jfst_2:
                                        pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_simple_2_b;
                                        break;
                                    case StiffParams.SubTypes.jfst_3:
                                        pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_simple_3_b;
                                        break;
                                }
                            }
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                            {
                                // Plate and None anchors share the _c images. For example, subtype
                                // jfst_1 shows BMP_Anchors_Fix_O_simple_c.
                                switch (ThisData.Stiffeners.simpleStiff.subType)
                                {
                                    case StiffParams.SubTypes.jfst_0:
                                    case StiffParams.SubTypes.jfst_1:
                                        pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_simple_c;
                                        break;
                                    case StiffParams.SubTypes.jfst_2:
                                        pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_simple_2_c;
                                        break;
                                    case StiffParams.SubTypes.jfst_3:
                                        pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_O_simple_3_c;
                                        break;
                                }
                            }
                        }


                        break;

                    // R shape
                    case SectionShapeTypeParams.SectionShapeType.R:
                        // None and trapezoid map exactly as in the other group. Only the simple
                        // branch adds a split on the stiffener subtype.
                        if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.None)
                        {
                            // This is identical to the R table without stiffeners in the first
                            // group.
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_without_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_without_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_without_c;
                        }
                        else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
                        {
                            // Unlike the O-shape branch, only None takes the plain drawing here.
                            // Every other subtype gets the _2 drawing.
                            if (ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.None)
                            {
                                // For example, code 515 with an R section, a simple stiffener of
                                // subtype None and rod anchors shows BMP_Anchors_Fix_R_simple_a.
                                if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_simple_a;
                                if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_simple_b;
                                if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_simple_c;
                            }
                            else
                            {
                                // Covers jfst_0 and jfst_1 too, which share the plain drawing for
                                // the O shape. For example, subtype jfst_1 with simple anchors
                                // shows BMP_Anchors_Fix_R_simple_2_b.
                                if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_simple_2_a;
                                if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_simple_2_b;
                                if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                    pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_simple_2_c;
                            }
                        }
                        else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
                        {
                            // The subtype is not read here, so every trapezoid subtype with rod
                            // anchors shows BMP_Anchors_Fix_R_trapezoid_a.
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_trapezoid_a;
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_trapezoid_b;
                            else if ((ThisData.Anchors.Type == AnchorParams.AnchorType.plate) || (ThisData.Anchors.Type == AnchorParams.AnchorType.None))
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Fix_R_trapezoid_c;
                        }
                        break;
                }
            }
        }
    }
}
