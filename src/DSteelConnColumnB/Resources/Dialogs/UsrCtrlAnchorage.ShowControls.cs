/*
 * Adjusts the anchorage dialog page to the current connection data. It reads the base type, design
 * code, section shape, stiffener subtype, bolt arrangement and anchor type from ThisData. From
 * these it turns labels, edit boxes, check boxes and combo boxes on or off, and sets the
 * OnDisableAction of the edit boxes it disables. It also fills the image combos for anchor type
 * and for the pinned-base bolt arrangement. There are two layout routines, a generic one and one
 * that adds rules for the CM_66 and Khabaz_2018 codes, and both first reset the edit boxes of two
 * group boxes to enabled and then disable what the data rules out. Each combo initializer clears
 * and rebuilds its image list and items before it chooses a selection.
 */
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DSteelConnColumnB.Data;
using REX.DSteelConnColumnB.Properties;
using System;
using System.Windows.Forms;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    internal partial class UsrCtrlAnchorage : UserControlBaseClass
    {
        #region === Private functions ===

        /// <summary>
        /// Lays out the page without code-specific rules, resetting first and then restricting. The
        /// base type decides the arrangement picker and the m box. On a pinned base the bolt
        /// arrangement decides which of the nV, nH, eV and eH boxes stay on. The anchor type
        /// decides the bolt-type combo, the L3 and L4 boxes and the edit boxes in groupBox1.
        /// </summary>
        private void ShowProperControls_CodeIndependent()
        {
            // A fixed base hides the arrangement label and picker, and any other base type shows
            // them; the picture box is hidden in both branches.
            if (ThisData.Global.columnBaseType == ColumnBaseType.FIXED)
            {
                arrangeLabel.Visible = false;
                arrangeComboBoxImage.Visible = false;
                arrangePictureBox.Visible = false;
            }
            else
            {
                arrangeLabel.Visible = true;
                arrangeComboBoxImage.Visible = true;
                arrangePictureBox.Visible = false;
            }

            // Resets every edit box in these two groups to enabled with OD_PERSISTVALUE, so states
            // left by an earlier call with other data do not linger. Moving this reset after the
            // steps below would re-enable any of their boxes that sit in these groups.
            foreach (Control crtl in SpacesGroupBox.Controls)
            {
                if (crtl is REXEditBox)
                {
                    (crtl as REXEditBox).OnDisableAction = EOnDisable.OD_PERSISTVALUE;
                    (crtl as REXEditBox).Enabled = true;
                }
            }

            foreach (Control crtl in AnchorGroupBox.Controls)
            {
                if (crtl is REXEditBox)
                {
                    (crtl as REXEditBox).OnDisableAction = EOnDisable.OD_PERSISTVALUE;
                    (crtl as REXEditBox).Enabled = true;
                }
            }

            // All four flags start on, so a non-pinned base keeps the nV, nH, eV and eH boxes
            // enabled.
            bool showEVert = true;
            bool showEHor = true;
            bool showEndVert = true;
            bool showEndHor = true;

            // The m label, index label and edit box are usable only on a pinned base; on any other
            // base the box is disabled with OD_FIXEDVALUE.
            bool isPinType = (ThisData.Global.columnBaseType == ColumnBaseType.PINNED);
            mLabel.Enabled = isPinType;
            mIndexLabel.Enabled = isPinType;
            mEditBox.Enabled = isPinType;
            mEditBox.OnDisableAction = isPinType ? EOnDisable.OD_PERSISTVALUE : EOnDisable.OD_FIXEDVALUE;

            // A pinned base always turns off nV and nH, and the bolt arrangement then picks which
            // end boxes remain: _2hor drops eV, _2vert drops eH and _4comb keeps both. An
            // arrangement value not listed leaves both on.
            if (isPinType)
            {
                showEVert = false;
                showEHor = false;
                switch (ThisData.Anchors.Bolts.arrangement)
                {
                    case FootBoltsParams.BoltsArrangement._4comb:
                        {
                            break;
                        }
                    case FootBoltsParams.BoltsArrangement._2hor:
                        {
                            showEndVert = false;
                            break;
                        }
                    case FootBoltsParams.BoltsArrangement._2vert:
                        {
                            showEndHor = false;
                            break;
                        }
                }
            }


            nVlabel.Enabled = showEVert;
            nVIndexLabel.Enabled = showEVert;
            nVEditBox.Enabled = showEVert;
            // In this method the condition always holds: a non-pinned base keeps both show flags
            // true and a pinned base sets isPinType, so nV gets OD_PERSISTVALUE in every case, and
            // the same goes for nH below.
            nVEditBox.OnDisableAction = showEVert || showEHor || isPinType ? EOnDisable.OD_PERSISTVALUE : EOnDisable.OD_FIXEDVALUE;
            eVEditBox.OnDisableAction = showEVert ? EOnDisable.OD_PERSISTVALUE : EOnDisable.OD_FIXEDVALUE;
            nHLabel.Enabled = showEHor;
            nHIndexLabel.Enabled = showEHor;
            nHEditBox.Enabled = showEHor;
            nHEditBox.OnDisableAction = showEVert || showEHor || isPinType ? EOnDisable.OD_PERSISTVALUE : EOnDisable.OD_FIXEDVALUE;
            // eV and eH are enabled by the end flags, and both end up with OD_FIXEDVALUE as their
            // disable action whatever that state is.
            eVLabel.Enabled = showEndVert;
            eVIndexLabel.Enabled = showEndVert;
            eVEditBox.Enabled = showEndVert;
            eVEditBox.OnDisableAction = EOnDisable.OD_FIXEDVALUE;
            eHLabel.Enabled = showEndHor;
            eHIndexLabel.Enabled = showEndHor;
            eHEditBox.Enabled = showEndHor;
            eHEditBox.OnDisableAction = EOnDisable.OD_FIXEDVALUE;

            // These are the defaults for the plate type, which changes only L4, and for any type
            // not handled below: the bolt-type combo, L3 and the groupBox1 edit boxes stay enabled
            // with OD_PERSISTVALUE. The L4 and lp index labels are switched back on first, so
            // disabling from a previous call does not persist.
            bool showAnchorBoltType = true;
            bool showAnchorPlateType = true;
            EOnDisable anchorPlateEditboxActionType = EOnDisable.OD_PERSISTVALUE;
            EOnDisable l3Style = EOnDisable.OD_PERSISTVALUE;
            L4IndexLabel.Enabled = true;
            lpIndexLabel.Enabled = true;
            // Rod turns off the bolt-type combo and the groupBox1 boxes but keeps L3 enabled. Pin
            // and simple additionally turn off L3 and L4, with OD_FIXEDVALUE. Plate only turns off
            // L4.
            switch (ThisData.Anchors.Type)
            {
                case AnchorParams.AnchorType.plate:
                    L4IndexLabel.Enabled = false;
                    L4EditBox.Enabled = false;
                    L4EditBox.OnDisableAction = EOnDisable.OD_FIXEDVALUE;
                    break;
                case AnchorParams.AnchorType.rod:
                    showAnchorBoltType = false;
                    showAnchorPlateType = true;
                    anchorPlateEditboxActionType = EOnDisable.OD_FIXEDVALUE;
                    l3Style = EOnDisable.OD_PERSISTVALUE;
                    break;
                case AnchorParams.AnchorType.pin:
                    showAnchorBoltType = false;
                    showAnchorPlateType = false;
                    anchorPlateEditboxActionType = EOnDisable.OD_FIXEDVALUE;
                    l3Style = EOnDisable.OD_FIXEDVALUE;
                    L4IndexLabel.Enabled = false;
                    L4EditBox.Enabled = false;
                    L4EditBox.OnDisableAction = EOnDisable.OD_FIXEDVALUE;
                    break;
                case AnchorParams.AnchorType.simple:
                    showAnchorBoltType = false;
                    showAnchorPlateType = false;
                    anchorPlateEditboxActionType = EOnDisable.OD_FIXEDVALUE;
                    l3Style = EOnDisable.OD_FIXEDVALUE;
                    L4IndexLabel.Enabled = false;
                    L4EditBox.Enabled = false;
                    L4EditBox.OnDisableAction = EOnDisable.OD_FIXEDVALUE;
                    break;
            }

            // When the combo is disabled, its selection is cleared with index -1; otherwise the
            // item equal to the anchor plate material name's string form is selected.
            comboBox1.Enabled = showAnchorBoltType;
            if (!comboBox1.Enabled)
            {
                comboBox1.SelectedIndex = -1;
            }
            else
                comboBox1.SelectedItem = ThisData.Anchors.AnchorPlate.materialName.ToString();

            L3IndexLabel.Enabled = showAnchorPlateType;
            L3EditBox.Enabled = showAnchorPlateType;
            L3EditBox.OnDisableAction = l3Style;

            // Every edit box in groupBox1 takes the disable action chosen above and is enabled
            // only together with the bolt-type combo; for example, with a rod anchor they all end
            // disabled with OD_FIXEDVALUE.
            foreach (Control crtl in groupBox1.Controls)
            {
                if (crtl is REXEditBox)
                {
                    (crtl as REXEditBox).OnDisableAction = anchorPlateEditboxActionType;
                    (crtl as REXEditBox).Enabled = showAnchorBoltType;
                }
            }

            // A plate anchor of tube subtype gets no separate lp input: lp is disabled with
            // OD_FIXEDVALUE and its text is copied from bp, so both boxes show the same value.
            if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate && ThisData.Anchors.AnchorPlate.type == AnchorPlateParams.AnchorPlateType.tube)
            {
                lpIndexLabel.Enabled = false;
                lpEditBox.Enabled = false;
                lpEditBox.OnDisableAction = EOnDisable.OD_FIXEDVALUE;
                lpEditBox.Text = bpEditBox.Text;
            }

            // The shear plane group is hidden on every call of this layout.
            ShearPlaneGroupBox.Visible = false;
        }

        /// <summary>
        /// Follows the same reset-then-restrict sequence as ShowProperControls_CodeIndependent and
        /// adds rules for the CM_66 and Khabaz_2018 codes. These cover the d0 box, the m box,
        /// disabling of nV, nH and eH driven by shape and stiffeners, and the two equal-spacing
        /// check boxes. It leaves the shear plane group and the bolt-type combo's selection
        /// untouched.
        /// </summary>
        private void ShowProperControls_Robot()
        {
            if (ThisData.Global.columnBaseType == ColumnBaseType.FIXED)
            {
                arrangeLabel.Visible = false;
                arrangeComboBoxImage.Visible = false;
                arrangePictureBox.Visible = false;
            }
            else
            {
                arrangeLabel.Visible = true;
                arrangeComboBoxImage.Visible = true;
                arrangePictureBox.Visible = false;
            }


            // This is the same group reset as in the generic layout, and it has to stay ahead of
            // the selective disabling below.
            foreach (Control crtl in SpacesGroupBox.Controls)
            {
                if (crtl is REXEditBox)
                {
                    (crtl as REXEditBox).OnDisableAction = EOnDisable.OD_PERSISTVALUE;
                    (crtl as REXEditBox).Enabled = true;
                }
            }

            foreach (Control crtl in AnchorGroupBox.Controls)
            {
                if (crtl is REXEditBox)
                {
                    (crtl as REXEditBox).OnDisableAction = EOnDisable.OD_PERSISTVALUE;
                    (crtl as REXEditBox).Enabled = true;
                }
            }

            bool showEVert = true;
            bool showEHor = true;
            bool showEndVert = true;
            bool showEndHor = true;

            // This flag is true only for the CM_66 and Khabaz_2018 codes. It enables d0 on its own
            // and enables m together with a pinned base.
            bool bIsHSSType = false;
            if ((ThisData.Global.code == Code.CM_66) || (ThisData.Global.code == Code.Khabaz_2018))
            {
                bIsHSSType = true;
            }

            bool bIsPinType = (ThisData.Global.columnBaseType == ColumnBaseType.PINNED);

            mLabel.Enabled = bIsPinType && bIsHSSType;
            mIndexLabel.Enabled = bIsPinType && bIsHSSType;
            mEditBox.Enabled = bIsPinType && bIsHSSType;
            mEditBox.OnDisableAction = bIsPinType && bIsHSSType ? EOnDisable.OD_PERSISTVALUE : EOnDisable.OD_FIXEDVALUE;
            d0IndexLabel.Enabled = bIsHSSType;
            d0EditBox.Enabled = bIsHSSType;
            d0EditBox.OnDisableAction = bIsHSSType ? EOnDisable.OD_PERSISTVALUE : EOnDisable.OD_FIXEDVALUE;


            // A pinned base turns off nV and nH. Under other codes the bolt arrangement then picks
            // the end boxes as in the generic layout. Under CM_66 or Khabaz_2018, eH is always off
            // and the arrangement is not read.
            if (bIsPinType)
            {
                showEVert = false;
                showEHor = false;
                if (!bIsHSSType)
                {
                    switch (ThisData.Anchors.Bolts.arrangement)
                    {
                        case FootBoltsParams.BoltsArrangement._4comb:
                            {
                                break;
                            }
                        case FootBoltsParams.BoltsArrangement._2hor:
                            {
                                showEndVert = false;
                                break;
                            }
                        case FootBoltsParams.BoltsArrangement._2vert:
                            {
                                showEndHor = false;
                                break;
                            }
                    }
                }
                else
                {
                    showEndHor = false;
                }
            }
            else
            {
                // On a non-pinned base under CM_66 or Khabaz_2018, the section shape and
                // stiffeners decide. Shape O with subtype jfst_2 or jfst_4 turns off nV and nH,
                // and jfst_3 also turns off eH. Shape R turns off nV and nH only for simple
                // stiffeners of subtype jfst_1. Every other combination keeps all four boxes on.
                if (bIsHSSType)
                {
                    switch (ThisData.SectionShapeType.sectionShapeType)
                    {
                        case SectionShapeTypeParams.SectionShapeType.O:
                            {
                                switch (ThisData.Stiffeners.simpleStiff.subType)
                                {
                                    case StiffParams.SubTypes.jfst_2:
                                    case StiffParams.SubTypes.jfst_4:
                                        {
                                            showEHor = false;
                                            showEVert = false;
                                            break;
                                        }
                                    case StiffParams.SubTypes.jfst_3:
                                        {
                                            showEHor = false;
                                            showEVert = false;
                                            showEndHor = false;
                                            break;
                                        }
                                }
                                break;
                            }
                        case SectionShapeTypeParams.SectionShapeType.R:
                            {
                                if ((ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple) &&
                                    (ThisData.Stiffeners.simpleStiff.subType == StiffParams.SubTypes.jfst_1))
                                {
                                    showEVert = false;
                                    showEHor = false;
                                }
                                break;
                            }
                    }
                }
            }

            // The vertEqualSpac and horEqualSpac check boxes follow the same flags as nV and nH.
            vertEqualSpacCheckBox.Enabled = showEVert;
            horEqualSpacCheckBox.Enabled = showEHor;

            nVlabel.Enabled = showEVert;
            nVIndexLabel.Enabled = showEVert;
            nVEditBox.Enabled = showEVert;
            // The condition fails only on a non-pinned base with both nV and nH off. For example,
            // with CM_66, shape O and subtype jfst_3, showEVert, showEHor and bIsPinType are all
            // false, so nV and nH get OD_FIXEDVALUE. Every other case keeps OD_PERSISTVALUE.
            nVEditBox.OnDisableAction = showEVert || showEHor || bIsPinType ? EOnDisable.OD_PERSISTVALUE : EOnDisable.OD_FIXEDVALUE;
            eVEditBox.OnDisableAction = showEVert ? EOnDisable.OD_PERSISTVALUE : EOnDisable.OD_FIXEDVALUE;
            nHLabel.Enabled = showEHor;
            nHIndexLabel.Enabled = showEHor;
            nHEditBox.Enabled = showEHor;
            nHEditBox.OnDisableAction = showEVert || showEHor || bIsPinType ? EOnDisable.OD_PERSISTVALUE : EOnDisable.OD_FIXEDVALUE;
            eVLabel.Enabled = showEndVert;
            eVIndexLabel.Enabled = showEndVert;
            eVEditBox.Enabled = showEndVert;
            eVEditBox.OnDisableAction = EOnDisable.OD_FIXEDVALUE;
            eHLabel.Enabled = showEndHor;
            eHIndexLabel.Enabled = showEndHor;
            eHEditBox.Enabled = showEndHor;
            eHEditBox.OnDisableAction = EOnDisable.OD_FIXEDVALUE;

            bool showAnchorBoltType = true;
            bool showAnchorPlateType = true;
            EOnDisable anchorPlateEditboxActionType = EOnDisable.OD_PERSISTVALUE;
            EOnDisable l3Style = EOnDisable.OD_PERSISTVALUE;
            L4IndexLabel.Enabled = true;
            lpIndexLabel.Enabled = true;
            switch (ThisData.Anchors.Type)
            {
                case AnchorParams.AnchorType.plate:
                    L4IndexLabel.Enabled = false;
                    L4EditBox.Enabled = false;
                    L4EditBox.OnDisableAction = EOnDisable.OD_FIXEDVALUE;
                    break;
                case AnchorParams.AnchorType.rod:
                    showAnchorBoltType = false;
                    showAnchorPlateType = true;
                    anchorPlateEditboxActionType = EOnDisable.OD_FIXEDVALUE;
                    l3Style = EOnDisable.OD_PERSISTVALUE;
                    break;
                case AnchorParams.AnchorType.pin:
                    showAnchorBoltType = false;
                    showAnchorPlateType = false;
                    anchorPlateEditboxActionType = EOnDisable.OD_FIXEDVALUE;
                    l3Style = EOnDisable.OD_FIXEDVALUE;
                    L4IndexLabel.Enabled = false;
                    L4EditBox.Enabled = false;
                    L4EditBox.OnDisableAction = EOnDisable.OD_FIXEDVALUE;
                    break;
                case AnchorParams.AnchorType.simple:
                    showAnchorBoltType = false;
                    showAnchorPlateType = false;
                    anchorPlateEditboxActionType = EOnDisable.OD_FIXEDVALUE;
                    l3Style = EOnDisable.OD_FIXEDVALUE;
                    L4IndexLabel.Enabled = false;
                    L4EditBox.Enabled = false;
                    L4EditBox.OnDisableAction = EOnDisable.OD_FIXEDVALUE;
                    break;
            }

            // Unlike the generic layout, the combo's selection is left unchanged here whether the
            // combo is enabled or not.
            comboBox1.Enabled = showAnchorBoltType;
            L3IndexLabel.Enabled = showAnchorPlateType;
            L3EditBox.Enabled = showAnchorPlateType;
            L3EditBox.OnDisableAction = l3Style;

            foreach (Control crtl in groupBox1.Controls)
            {
                if (crtl is REXEditBox)
                {
                    (crtl as REXEditBox).OnDisableAction = anchorPlateEditboxActionType;
                    (crtl as REXEditBox).Enabled = showAnchorBoltType;
                }
            }

            // A tube-plate anchor disables lp and copies bp's text into it, but in this layout the
            // disabled box keeps OD_PERSISTVALUE.
            if (ThisData.Anchors.Type == AnchorParams.AnchorType.plate && ThisData.Anchors.AnchorPlate.type == AnchorPlateParams.AnchorPlateType.tube)
            {
                lpIndexLabel.Enabled = false;
                lpEditBox.Enabled = false;
                lpEditBox.OnDisableAction = EOnDisable.OD_PERSISTVALUE;
                lpEditBox.Text = bpEditBox.Text;
            }

        }

        /// <summary>
        /// Rebuilds the anchor type image combo and selects the entry for the current anchor type.
        /// The AISC, ASD, Egypt, IS800 and INSA codes get four images without Type_4, and every
        /// other code gets all five. The same index can therefore show a different image depending
        /// on the code.
        /// </summary>
        private void AnchorTypeComboInitialize()
        {
            // Clearing first stops repeated calls from appending the images again.
            AnchorTypeImageList.Images.Clear();
            if ((ThisData.Global.code == Code.AISC) || (ThisData.Global.code == Code.ASD) || (ThisData.Global.code == Code.Egypt) || (ThisData.Global.code == Code.IS800) || (ThisData.Global.code == Code.INSA))
            {
                AnchorTypeImageList.Images.Add(Properties.Resources.Combo_Anchor_Type_1);
                AnchorTypeImageList.Images.Add(Properties.Resources.Combo_Anchor_Type_2);
                AnchorTypeImageList.Images.Add(Properties.Resources.Combo_Anchor_Type_3);
                AnchorTypeImageList.Images.Add(Properties.Resources.Combo_Anchor_Type_5);
            }
            else
            {
                AnchorTypeImageList.Images.Add(Properties.Resources.Combo_Anchor_Type_1);
                AnchorTypeImageList.Images.Add(Properties.Resources.Combo_Anchor_Type_2);
                AnchorTypeImageList.Images.Add(Properties.Resources.Combo_Anchor_Type_3);
                AnchorTypeImageList.Images.Add(Properties.Resources.Combo_Anchor_Type_4);
                AnchorTypeImageList.Images.Add(Properties.Resources.Combo_Anchor_Type_5);
            }

            TypeComboBoxImage.ImageList = AnchorTypeImageList;

            TypeComboBoxImage.Items.Clear();
            // One ImageComboItem is built from each loop index, so the combo has exactly as many
            // items as the list has images.
            for (int i = 0; i < AnchorTypeImageList.Images.Count; i++)
            {
                TypeComboBoxImage.Items.Add(new ImageComboItem(i));
            }

            // The index expressions give 1 (Type_2) for rod, 0 (Type_1) for a plate of plate
            // subtype and 2 (Type_3) for a plate of tube subtype. These first three images are the
            // same in both lists. A plate of another subtype, or an anchor type not listed, sets
            // no index here.
            switch (ThisData.Anchors.Type)
            {
                case AnchorParams.AnchorType.rod:
                    TypeComboBoxImage.SelectedIndex = 2 - 1;
                    break;
                case AnchorParams.AnchorType.plate:
                    if (ThisData.Anchors.AnchorPlate.type == AnchorPlateParams.AnchorPlateType.plate)
                    {
                        TypeComboBoxImage.SelectedIndex = 2 - 2;
                    }
                    if (ThisData.Anchors.AnchorPlate.type == AnchorPlateParams.AnchorPlateType.tube)
                    {
                        TypeComboBoxImage.SelectedIndex = 3 - 1;
                    }
                    break;
                case AnchorParams.AnchorType.pin:
                    // Both lists hold at least four items, so the check always passes. Index 3 is
                    // Type_5 in the four-image list and Type_4 in the five-image list.
                    if (TypeComboBoxImage.Items.Count > 3)
                    {
                        TypeComboBoxImage.SelectedIndex = 3;
                    }
                    break;

                case AnchorParams.AnchorType.simple:
                    // For the five codes named below the list has four items, so this check fails
                    // and the code test sets the index instead. For every other code the code test
                    // fails and index 4 stands.
                    if (TypeComboBoxImage.Items.Count > 4)
                    {
                        // Index 4 is Type_5 in the five-image list (every code but the five below).
                        TypeComboBoxImage.SelectedIndex = 4;
                    }
                    if ((ThisData.Global.code == Code.AISC) || (ThisData.Global.code == Code.ASD) || (ThisData.Global.code == Code.IS800) || (ThisData.Global.code == Code.INSA) || (ThisData.Global.code == Code.Egypt))
                    {
                        // 5 - 2 = 3, which is Type_5 in the four-image list these codes build.
                        TypeComboBoxImage.SelectedIndex = 5 - 2;
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the bolt arrangement combo and selects an entry, but only for a pinned base; any
        /// other base type leaves the combo as it is. The items are rebuilt first because
        /// SelectedIndex can only point at existing items.
        /// </summary>
        private void AnchorageTypeComboInitialize()
        {
            if (ColumnBaseType.PINNED == ThisData.Global.columnBaseType)
            {
                AnchorageTypePinComboInitialize();

                try
                {
                    // _2vert, _2hor and _4comb map to indices 0, 1 and 2. If the list has fewer
                    // items, the combo rejects the index with an ArgumentOutOfRangeException and
                    // the catch below takes over.
                    switch (ThisData.Anchors.Bolts.arrangement)
                    {
                        case FootBoltsParams.BoltsArrangement._2vert:
                            {
                                arrangeComboBoxImage.SelectedIndex = 0;
                                break;
                            }
                        case FootBoltsParams.BoltsArrangement._2hor:
                            {
                                arrangeComboBoxImage.SelectedIndex = 1;
                                break;
                            }
                        case FootBoltsParams.BoltsArrangement._4comb:
                            {
                                arrangeComboBoxImage.SelectedIndex = 2;
                                break;
                            }
                    }
                }
                catch
                {
                    arrangeComboBoxImage.SelectedIndex = arrangeComboBoxImage.Items.Count > 0 ? 0 : -1;
                }
            }
        }

        /// <summary>
        /// Builds one image per section shape for CM_66 and Khabaz_2018, and three per shape for
        /// AISC, ASD, IS800, INSA and Egypt. It then gives the arrangement combo one item per
        /// image. The two code sets do not overlap, so at most one branch adds images. Any other
        /// code or section shape leaves both the list and the combo empty.
        /// </summary>
        private void AnchorageTypePinComboInitialize()
        {
            AnchorageImageList.Images.Clear();

            if ((ThisData.Global.code == Code.CM_66) || (ThisData.Global.code == Code.Khabaz_2018))
            {
                switch (ThisData.SectionShapeType.sectionShapeType)
                {
                    case SectionShapeTypeParams.SectionShapeType.I:
                        AnchorageImageList.Images.Add(Properties.Resources.Combo_Anchorage_Pin_CM66_I);
                        break;
                    case SectionShapeTypeParams.SectionShapeType.R:
                        AnchorageImageList.Images.Add(Properties.Resources.Combo_Anchorage_Pin_CM66_R);
                        break;
                    case SectionShapeTypeParams.SectionShapeType.O:
                        AnchorageImageList.Images.Add(Properties.Resources.Combo_Anchorage_Pin_CM66_O);
                        break;
                }
            }

            if ((ThisData.Global.code == Code.AISC) || (ThisData.Global.code == Code.ASD) || (ThisData.Global.code == Code.IS800) || (ThisData.Global.code == Code.INSA) || (ThisData.Global.code == Code.Egypt))
            {
                switch (ThisData.SectionShapeType.sectionShapeType)
                {
                    case SectionShapeTypeParams.SectionShapeType.I:
                        AnchorageImageList.Images.Add(Properties.Resources.Combo_Anchorage_Pin_PN90_I_1);
                        AnchorageImageList.Images.Add(Properties.Resources.Combo_Anchorage_Pin_PN90_I_2);
                        AnchorageImageList.Images.Add(Properties.Resources.Combo_Anchorage_Pin_PN90_I_3);
                        break;
                    case SectionShapeTypeParams.SectionShapeType.R:
                        AnchorageImageList.Images.Add(Properties.Resources.Combo_Anchorage_Pin_PN90_R_1);
                        AnchorageImageList.Images.Add(Properties.Resources.Combo_Anchorage_Pin_PN90_R_2);
                        AnchorageImageList.Images.Add(Properties.Resources.Combo_Anchorage_Pin_PN90_R_3);
                        break;
                    case SectionShapeTypeParams.SectionShapeType.O:
                        AnchorageImageList.Images.Add(Properties.Resources.Combo_Anchorage_Pin_PN90_O_1);
                        AnchorageImageList.Images.Add(Properties.Resources.Combo_Anchorage_Pin_PN90_O_2);
                        AnchorageImageList.Images.Add(Properties.Resources.Combo_Anchorage_Pin_PN90_O_3);
                        break;
                }
            }

            arrangeComboBoxImage.ImageList = AnchorageImageList;

            arrangeComboBoxImage.Items.Clear();
            for (int i = 0; i < AnchorageImageList.Images.Count; i++)
            {
                arrangeComboBoxImage.Items.Add(new ImageComboItem(i));
            }
        }

        /// <summary>
        /// Chooses the picture setup by base type: pinned goes to SetPinProperPicture, fixed goes
        /// to SetFixProperPicture, and any other base type changes nothing.
        /// </summary>
        private void SetProperPicture()
        {
            bool bIsPinType = ColumnBaseType.PINNED == ThisData.Global.columnBaseType;
            bool bIsFixType = ThisData.Global.columnBaseType == ColumnBaseType.FIXED;
            if (bIsPinType)
            {
                SetPinProperPicture();
                return;
            }
            else if (bIsFixType)
            {
                SetFixProperPicture();
            }
        }

        #endregion
    }
}
