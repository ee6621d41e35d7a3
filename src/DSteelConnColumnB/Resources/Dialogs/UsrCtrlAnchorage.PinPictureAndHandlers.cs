/*
 * Picks a preview bitmap for pictureBox from the section shape, stiffener type, structural code,
 * bolt arrangement and anchor type, and handles the anchorage combo boxes, edit boxes and check
 * boxes by writing the user's choice into ThisData and into edit boxes through DFM. The combo
 * handlers change ThisData first and only then call SetProperPicture and
 * Query(QUERY_PROPER_CONTROLS). Row and column counts become bolt spacing lists only when their
 * edit boxes lose focus, through UpdateRows and UpdateCols. The equal-spacing check boxes rebuild
 * those lists from the edit box values and from the counts that the last Leave stored. Spacing
 * lists are filled only for a FIXED column base.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Common;
using REX.DSteelConnColumnB.Data;
using REX.Common.Engine.Controls;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    internal partial class UsrCtrlAnchorage : UserControlBaseClass
    {
        #region Private Methods

        /// <summary>
        /// Sets pictureBox.Image by walking a decision tree: section shape, then stiffener type,
        /// then in most branches the bolt arrangement, and last the anchor type, which picks the a,
        /// b or c variant. Each leaf only assigns an image; no data is changed. Example: shape I,
        /// stiffType simple, arrangement _2vert and anchor simple end at
        /// BMP_Anchors_Pin_simple_2_b.
        /// </summary>
        private void SetPinProperPicture()
        {
            // Shapes other than I, O and R match no case, so the picture is left as it was. The
            // same holds inside each case whenever a combination has no branch, for example anchor
            // type pin, which no leaf tests.
            switch (ThisData.SectionShapeType.sectionShapeType)
            {
                #region IShape Picture
                case SectionShapeTypeParams.SectionShapeType.I:
                    //CAD A5:
                    // Stiffeners generator: Nu
                    if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.no)
                    {
                        //CAD A5 AISC 360-16:
                        if (ThisData.Global.code == StructuralCodes.AISC_360_16LRFD || ThisData.Global.code == StructuralCodes.AISC_360_16ASD)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                // With no stiffeners and either AISC 360-16 code, the choice rests
                                // on the anchor type alone. The bolt arrangement is not read, and
                                // the _CM images are used.
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_without_2_a_CM;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_without_2_b_CM;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                // Anchor type none shows the same picture as plate, here and in
                                // every leaf below.
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_without_2_c_CM;
                            }

                        }
                        // CAD A5 other codes:
                        else if(ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4vert)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                // For codes other than AISC 360-16, the arrangement picks the
                                // image set: _4vert gives the _1 images, _2vert gives the _2
                                // images and _4comb gives the unsuffixed ones. _2hor has no branch
                                // here, so the picture stays unchanged for it.
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_without_1_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_without_1_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_without_1_c;
                            }                    
                        }
                        else if (ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2vert)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_without_2_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_without_2_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_without_2_c;
                            }
                        }
                        else if (ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4comb)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_without_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_without_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_without_c;
                            }
                        }

                    }
                    //Stiffeners generator:Sim
                    else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
                    {
                        if (ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4vert)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                // With simple stiffeners, _4vert, _2vert and _4comb map to sets 1,
                                // 2 and 3. The structural code is not consulted in this branch or
                                // in the trapezoid one.
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_simple_1_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_simple_1_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_simple_1_c;
                            }
                        }
                        else if (ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2vert)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_simple_2_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_simple_2_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_simple_2_c;
                            }
                        }
                        else if (ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4comb)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_simple_3_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_simple_3_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_simple_3_c;
                            }
                        }          
                    }
                    //Stiffeners generator:Trap
                    else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid)
                    {
                        if (ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4vert)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                // Trapezoid stiffeners use the same arrangement-to-set mapping as
                                // simple ones, with the trapezoid images.
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_trapezoid_1_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_trapezoid_1_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_trapezoid_1_c;
                            }
                        }
                        else if (ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2vert)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_trapezoid_2_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_trapezoid_2_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_trapezoid_2_c;
                            }
                        }
                        else if (ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4comb)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_trapezoid_3_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_trapezoid_3_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_trapezoid_3_c;
                            }
                        }
                    }

                    break;
                #endregion

                #region OShape Picture
                // Shape O has branches for no stiffeners and simple stiffeners only. With
                // trapezoid stiffeners the picture is not changed. With no stiffeners, only the
                // anchor type is read.
                case SectionShapeTypeParams.SectionShapeType.O:
                    //CAD A1:
                    // Stiffeners generator: Nu
                    if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.no)
                    {
                        //Pin:
                        if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                        {
                            pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_O_without_a;
                        }
                        //Simple:
                        else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                        {
                            pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_O_without_b;
                        }
                        //Plate:
                        else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                        {
                           pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_O_without_c;
                        }

                    }
                    //Stiffeners generator:Sim
                    else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
                    {
                        // _4vert and _2vert share image set 1. _4comb gets set 2, and _2hor
                        // matches neither branch.
                        if (ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4vert ||
                            ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2vert)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_O_simple_1_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_O_simple_1_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_O_simple_1_c;
                            }


                        }
                        else if (ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4comb)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_O_simple_2_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_O_simple_2_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_O_simple_2_c;
                            }
                        }

                    }
                    break;
                #endregion

                #region RShape Picture
                // Shape R also has branches for no stiffeners and simple stiffeners only.
                case SectionShapeTypeParams.SectionShapeType.R:
                    //CAD A2:
                    //Stiffeners generator: Nu
                    if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.no)
                    {
                        // Same grouping as shape O with simple stiffeners: the two vertical
                        // arrangements share set 1 and _4comb uses set 2.
                        if (ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4vert ||
                            ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._2vert)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_R_without_1_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_R_without_1_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_R_without_1_c;
                            }
                        }
                        else if (ThisData.Anchors.Bolts.arrangement == FootBoltsParams.BoltsArrangement._4comb)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_R_without_2_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_R_without_2_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_R_without_2_c;
                            }
                        }
                    }
                    //Stiffeners generator:Sim
                    else if (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple)
                    {
                        //CAD A2  SIMPLE JFST-3
                        if (ThisData.Stiffeners.trapezoidStiff.subType == StiffParams.SubTypes.jfst_3)
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                // Under simple stiffeners the choice comes from
                                // ThisData.Stiffeners.trapezoidStiff.subType, not from the
                                // arrangement. jfst_3 selects the R_simple images, and any other
                                // subtype falls to the R_trapezoid images below.
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_R_simple_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_R_simple_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_R_simple_c;
                            }

                        }
                        else  //CAD A2 TRAPEZOID JFST-2 - JFST-1
                        {
                            //Pin:
                            if (ThisData.Anchors.Type == AnchorParams.AnchorType.rod)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_R_trapezoid_a;
                            }
                            //Simple:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.simple)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_R_trapezoid_b;
                            }
                            //Plate:
                            else if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate || ThisData.Anchors.Type == AnchorParams.AnchorType.none)
                            {
                                pictureBox.Image = Properties.Resources.BMP_Anchors_Pin_R_trapezoid_c;
                            }
                        }
                      
                    }

                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Maps the arrangement combo index to an arrangement and its counts. Index 0 gives _2vert
        /// with 2 in nVEditBox and 1 in nHEditBox, index 1 gives _2hor with 1 and 2, and index 2
        /// gives _4comb with 2 and 2. Any other index leaves arrangement and counts alone, but the
        /// picture and controls are still refreshed. This handler does not call UpdateRows or
        /// UpdateCols, which copy the counts into Bolts.rows and Bolts.cols.
        /// </summary>
        private void AnchorageComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxImage c = sender as ComboBoxImage;
            switch (c.SelectedIndex)
            {
                case 0:
                    ThisData.Anchors.Bolts.arrangement = FootBoltsParams.BoltsArrangement._2vert;
                   
                    DFM.SetDataBase(nVEditBox, 2);
                    DFM.SetDataBase(nHEditBox, 1);
          
                    break;

                case 1:
                    ThisData.Anchors.Bolts.arrangement = FootBoltsParams.BoltsArrangement._2hor;
                  
                    DFM.SetDataBase(nVEditBox, 1);
                    DFM.SetDataBase(nHEditBox, 2);
                   
                    break;

                case 2:
                    ThisData.Anchors.Bolts.arrangement = FootBoltsParams.BoltsArrangement._4comb;

                    DFM.SetDataBase(nVEditBox, 2);
                    DFM.SetDataBase(nHEditBox, 2);
                    
                    break;
            }

            // Both calls come after the data change, so anything they read from ThisData already
            // holds the new arrangement.
            SetProperPicture();
            Query(QUERY_PROPER_CONTROLS);
        }

        /// <summary>
        /// Maps the anchor type combo index to ThisData.Anchors. Index 0 gives plate with a rect
        /// plate, 1 gives rod, 2 gives plate with a tube plate, 3 depends on the code, and 4 gives
        /// simple. Indexes 1, 3 and 4 leave AnchorPlate.type as it was.
        /// </summary>
        private void TypeComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxImage c = sender as ComboBoxImage;

            switch (c.SelectedIndex)
            {
                case 0:
                    ThisData.Anchors.Type = AnchorParams.AnchorType.plate;

                    ThisData.Anchors.AnchorPlate.type = AnchorPlateParams.AnchorPlateType.rect;
                    break;

                case 1:
                    ThisData.Anchors.Type = AnchorParams.AnchorType.rod;
                    break;

                //tube:
                case 2:
                    ThisData.Anchors.Type = AnchorParams.AnchorType.plate;
                    ThisData.Anchors.AnchorPlate.type = AnchorPlateParams.AnchorPlateType.tube;
                    break;

                //pin:
                case 3:
                    // Index 3 stores pin only under the two AISC 360-16 codes, and stores simple
                    // under AS4100, HK, UK_ISO, NEN100025 and NONE. Under any other code the
                    // anchor type is left unchanged.
                    if (ThisData.Global.code == StructuralCodes.AISC_360_16LRFD || ThisData.Global.code == StructuralCodes.AISC_360_16ASD)
                    {
                        ThisData.Anchors.Type = AnchorParams.AnchorType.pin;
                    }
                    if (ThisData.Global.code == StructuralCodes.AS4100 || ThisData.Global.code == StructuralCodes.HK || ThisData.Global.code == StructuralCodes.UK_ISO || ThisData.Global.code == StructuralCodes.NEN100025 || ThisData.Global.code == StructuralCodes.NONE)
                    {
                        ThisData.Anchors.Type = AnchorParams.AnchorType.simple;
                    }
                    break;

                //simple:
                case 4:
                    ThisData.Anchors.Type = AnchorParams.AnchorType.simple;
                    break;
            }

            // The bolt list is reloaded only in a Robot context with AS4100.
            if (ThisMainExtension.IsRobotContext && ThisData.Global.code == StructuralCodes.AS4100)
            {
                // Passes the combo index plus one, so index 0 sends 1.
                ThisMainExtension.RobotFactory.LoadAnchorBolts(c.SelectedIndex + 1);
                // The current diameter text is saved before Items.Clear so that it can be put back
                // afterwards.
                string v = DiameterComboBox.Text;
                DiameterComboBox.Items.Clear();
                // The diameter array is read only after LoadAnchorBolts has run. When the array is
                // empty, the combo gets the saved text as its only item.
                if (ThisData.Global.availableAnchorBoltDiameters.Length != 0)
                    DiameterComboBox.Items.AddRange(ThisData.Global.availableAnchorBoltDiameters);
                else
                    DiameterComboBox.Items.Add(v);

                DiameterComboBox.SelectedItem = v;
               
                // If no item equals the saved text, SelectedIndex stays below zero, so the text is
                // appended and selected and the shown diameter does not change. Example: saved 20
                // with new items 16 and 24 ends with items 16, 24, 20 and 20 selected.
                if (DiameterComboBox.SelectedIndex < 0)
                {
                    DiameterComboBox.Items.Add(v);
                    DiameterComboBox.SelectedItem = v;
                }
            }
            SetProperPicture();
            Query(QUERY_PROPER_CONTROLS);

        }           

        /// <summary>
        /// Runs on every text change of bp. For a tube plate it overwrites lp with the same text,
        /// which keeps the two sizes equal. Nothing here copies lp back to bp, and lp is untouched
        /// for other anchor types.
        /// </summary>
        private void bpEditBox_TextChanged(object sender, EventArgs e)
        {
            //Size - Simetric Plate - Tube
            if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate && ThisData.Anchors.AnchorPlate.type == AnchorPlateParams.AnchorPlateType.tube)
            {
                lpEditBox.Text = bpEditBox.Text;
            }
        }

        //Set m: 
        // - UIAnchorage
        public void Set_m(Double m)
        {
            // Writes m into mEditBox through DFM; ThisData is not changed here.
            DFM.SetDataBase(mEditBox, m);
        }

        /// <summary>
        /// Public refresh: re-initialises both type combos, then sets the picture and runs the
        /// control query.
        /// </summary>
        public void RefreshControls()
        {
            // Does nothing until ThisData has been set.
            if (ThisData == null) return;
            
            AnchorTypeComboInitialize();
            AnchorageTypeComboInitialize();
            SetProperPicture();
            Query(QUERY_PROPER_CONTROLS);
        }

        /// <summary>
        /// Copies the chosen bolt dimension into the bottom plate's diameter_d0 and shows it, plus
        /// an allowance, in d0EditBox. The index is checked against availableDimensionsBolts, not
        /// against the combo's own items.
        /// </summary>
        private void DiameterComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            EUnitType U = EUnitType.UT_LENGTH_SMALL;
            ComboBox cb = sender as ComboBox;
            if (cb == null) return;

            // Takes 0.02 in interface small-length units and converts it to base units, so it can
            // be added to a value held in base units.
            double d_sp_Unit = ThisExtension.Units.BaseFromInterface(20.0 / 1000.0, U);

            int k = cb.SelectedIndex; //start with 0
            // An index past the end of availableDimensionsBolts, or -1 when nothing is selected,
            // returns with nothing changed.
            if (k >= ThisData.Global.availableDimensionsBolts.Length) return;
            if (k < 0) return;
            ThisData.Plates.Down.diameter_d0 = ThisData.Global.availableDimensionsBolts[k];

            // The box shows d0 plus the allowance, while diameter_d0 keeps the bare list value.
            // Example: a list value of 0.024 and an allowance of 0.002 give 0.026 in the box.
            DFM.SetDataBase(d0EditBox, ThisData.Plates.Down.diameter_d0 + d_sp_Unit);
        }

        /// <summary>
        /// Reads the row count from nVEditBox, casting to int so any fraction is dropped, stores it
        /// in Bolts.rows and rebuilds vecSpacingV. The old spacings are copied into va and the list
        /// is cleared for every base type. The list is refilled, and eVEditBox rewritten, only for
        /// a FIXED base; otherwise it stays empty.
        /// </summary>
        void UpdateRows()
        {
            Boolean bFixed = ThisData.Global.columnBaseType == ColumnBaseType.FIXED;
            var DFM = ThisExtension.DFM;
            int nRows = (int)DFM.GetDataBase(nVEditBox);
            ThisData.Anchors.Bolts.rows = nRows;
            // Fallback spacing of 2.5 × bolt diameter, used when there is no old spacing to copy.
            // Example: diameter 20 gives 50.
            double sp = 2.5 * ThisData.Anchors.Bolts.diameter;
            double[] va = new double[ThisData.Anchors.Bolts.vecSpacingV.Count];
            ThisData.Anchors.Bolts.vecSpacingV.CopyTo(va);
            ThisData.Anchors.Bolts.vecSpacingV.Clear();
            if (bFixed)
            {
                // Number of spacing entries. For any positive count this works out to half the
                // rows rounded down: 6 gives 3, 5 gives 2, 3 gives 1, 2 gives 1 and 1 gives 0. A
                // count of zero gives -1, so the loop adds nothing.
                int nnn = 0;
                if (nRows > 2)
                {
                    //odd:
                    if ((nRows % 2) == 1) nnn = (nRows - 1) / 2;
                    else nnn = nRows / 2;
                }
                else nnn = nRows - 1;

                for (int i = 0; i < nnn; i++)
                {
                    // Keeps existing entries in order and fills new slots with the last old
                    // spacing, or with 2.5 × diameter when there were none. Example: old [40, 60]
                    // with 4 entries needed gives [40, 60, 60, 60]; old [40, 60, 70] with 2 needed
                    // gives [40, 60].
                    if ((i != 0) && ((i - 1) < va.Length))
                        sp = va[i - 1];
                    ThisData.Anchors.Bolts.vecSpacingV.Add(i < va.Length ? va[i] : sp);
                }

                // Writes the rebuilt list back so the box shows exactly the entries that were kept
                // or added.
                DFM.SetComplexDataBase(eVEditBox, ThisData.Anchors.Bolts.vecSpacingV);
            }
        }

        /// <summary>
        /// Column counterpart of UpdateRows. It does the same steps with nHEditBox, Bolts.cols,
        /// vecSpacingH and eHEditBox, so the entry count, fallback and fill rules are the same.
        /// </summary>
        void UpdateCols()
        {
            Boolean bFixed = ThisData.Global.columnBaseType == ColumnBaseType.FIXED;
            var DFM = ThisExtension.DFM;
            int nCols = (int)DFM.GetDataBase(nHEditBox);
            ThisData.Anchors.Bolts.cols = nCols;
            double sp = 2.5 * ThisData.Anchors.Bolts.diameter;
            double[] va = new double[ThisData.Anchors.Bolts.vecSpacingH.Count];
            ThisData.Anchors.Bolts.vecSpacingH.CopyTo(va);
            ThisData.Anchors.Bolts.vecSpacingH.Clear();
            // Here too vecSpacingH has already been cleared, and it is refilled only for a FIXED
            // base.
            if (bFixed)
            {
                int nnn = 0;
                if (nCols > 2)
                {
                    //odd:
                    if ((nCols % 2) == 1) nnn = (nCols - 1) / 2;
                    else nnn = nCols / 2;
                }
                else nnn = nCols - 1;

                for (int i = 0; i < nnn; i++)
                {
                    if ((i != 0) && ((i - 1) < va.Length))
                        sp = va[i - 1];
                    ThisData.Anchors.Bolts.vecSpacingH.Add(i < va.Length ? va[i] : sp);
                }

                DFM.SetComplexDataBase(eHEditBox, ThisData.Anchors.Bolts.vecSpacingH);
            }
        }

        /// <summary>
        /// The row count is applied when focus leaves the box, not on each keystroke. Until then,
        /// Bolts.rows and vecSpacingV keep their old values.
        /// </summary>
        private void nVEditBox_Leave(object sender, EventArgs e)
        {
            UpdateRows();
        }

        /// <summary>
        /// The column count is applied on Leave, the same way as the row count.
        /// </summary>
        private void nHEditBox_Leave(object sender, EventArgs e)
        {
            UpdateCols();
        }

        /// <summary>
        /// Rebuilds vecSpacingV from eVEditBox when the check box flips, for a FIXED base only.
        /// When checked, every entry takes the first box value. When unchecked, entries are read
        /// from the box in order, and any entries past its end repeat its last value.
        /// </summary>
        private void vertEqualSpacCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ThisData.Global.columnBaseType == ColumnBaseType.FIXED)
            {
                ThisData.Anchors.Bolts.equalVertSpacing = vertEqualSpacCheckBox.Checked;
                var DFM = ThisExtension.DFM;
                List<double> list = new List<double>();
                list = DFM.GetComplexDataBase(eVEditBox);
 
                // eVEditBox may be empty when there is a single row, so the first value is read
                // only if present.
                double a1 = list.Count > 0 ? list[0] : 0;
                double a = 0;
                ThisData.Anchors.Bolts.vecSpacingV.Clear();
                int nnn = 0;
                // The entry count comes from Bolts.rows as stored by the last UpdateRows, not from
                // nVEditBox. A row count typed but not yet applied through Leave is therefore
                // ignored.
                var nnn_noBolts = ThisData.Anchors.Bolts.rows; //so we have to test nnn_noBolts like in UpdateRows
                if (nnn_noBolts > 2)
                {
                    //odd:
                    if ((nnn_noBolts % 2) == 1) nnn = (nnn_noBolts - 1) / 2;
                    else nnn = nnn_noBolts / 2;
                }
                else nnn = nnn_noBolts - 1;

                for (int i = 0; i < nnn; i++)
                {
                    // Example: box [40, 60] and 6 rows (3 entries) give [40, 40, 40] when checked
                    // and [40, 60, 60] when unchecked.
                    a = (i > list.Count - 1) ? (list[list.Count - 1]) : list[i];
                    ThisData.Anchors.Bolts.vecSpacingV.Add(vertEqualSpacCheckBox.Checked ? a1 : a);
                }
                // The equalised list is written to the box, so unchecking later reads those equal
                // values back rather than the earlier distinct ones.
                DFM.SetComplexDataBase(eVEditBox, ThisData.Anchors.Bolts.vecSpacingV);
            }
        }

        /// <summary>
        /// Column counterpart of the handler above, using eHEditBox, Bolts.cols and vecSpacingH
        /// with the same count and fill rules. Nothing happens for a non-FIXED base.
        /// </summary>
        private void horEqualSpacCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ThisData.Global.columnBaseType == ColumnBaseType.FIXED)
            {
                ThisData.Anchors.Bolts.equalHorSpacing = horEqualSpacCheckBox.Checked;
                var DFM = ThisExtension.DFM;
                List<double> list = new List<double>();
                list = DFM.GetComplexDataBase(eHEditBox);

                // eHEditBox may be empty when there is a single column, so the first value is
                // read only if present.
                double a1 = list.Count > 0 ? list[0] : 0;
                double a = 0;
                ThisData.Anchors.Bolts.vecSpacingH.Clear();
                int nnn = 0;
                // Uses the column count stored by the last UpdateCols, not the value now in
                // nHEditBox.
                var nnn_noBolts = ThisData.Anchors.Bolts.cols; //so we have to test nnn_noBolts like in UpdateCols
                if (nnn_noBolts > 2)
                {
                    //odd:
                    if ((nnn_noBolts % 2) == 1) nnn = (nnn_noBolts - 1) / 2;
                    else nnn = nnn_noBolts / 2;
                }
                else nnn = nnn_noBolts - 1;

                for (int i = 0; i < nnn; i++)
                {
                    // Entries past the end of the box repeat its last value, for example box [30]
                    // with 5 columns gives [30, 30].
                    a = (i > list.Count - 1) ? (list[list.Count - 1]) : list[i];
                    ThisData.Anchors.Bolts.vecSpacingH.Add(horEqualSpacCheckBox.Checked ? a1 : a);
                }
                // Writes the rebuilt list back, so a later uncheck starts from these values.
                DFM.SetComplexDataBase(eHEditBox, ThisData.Anchors.Bolts.vecSpacingH);

            }
        }
        #endregion
    }
}
