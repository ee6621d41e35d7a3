using static REX.DSteelConnSplice.Data;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    /// <summary>
    /// The bolt set's values on the panel: SetDialog_Common shows the stored set (after SetLayout_Common has filled
    /// the lists), and the "same bolts" option sets the shear plane of every set.
    /// </summary>
    internal partial class UserControlBolts
    {
        public void SetDialog_Common()
        {
            onSetFlag = true;
            REX.Common.REXDFM dfm = ThisExtension.DFM;
            BoltsParams bolts = ((Extension)ThisExtension).ThisData.Bolts[(int)boltsSetType];

            SetTheSameBoltsDiameter(bolts.diam_selected);
            SetTheSameBoltsClass(bolts.cls_selected);
            SetTheSameBoltsShearPlane(bolts.shearPortion);
            SetTheSameBoltsConnectionCategory(bolts.category);
            centerCheckBox.Checked = bolts.center;
            dfm.SetDataBase(miEditBox, bolts.mi);
            dfm.SetDataBase(ksEditBox, bolts.ks);
            dfm.SetDataBase(rowsEditBox, bolts.rows);
            dfm.SetDataBase(colsEditBox, bolts.cols);
            dfm.SetDataBase(e1EditBox, bolts.height1);
            dfm.SetDataBase(p1EditBox, bolts.spacingV);
            dfm.SetDataBase(e2EditBox, bolts.width1);
            dfm.SetDataBase(p2EditBox, bolts.spacingH);

            onSetFlag = false;
        }

        public void SetTheSameBoltsShearPlane(BoltsParams.ShearPortionType boltsShearPlane)
        {
            // The list holds the unthreaded entry first, in the order of ShearPortionType.
            int index = (int)boltsShearPlane;
            if (index < shearPortionComboBox.Items.Count)
            {
                shearPortionComboBox.SelectedIndex = index;
                shearPortionComboBox.Tag = index;
            }
        }
    }
}
