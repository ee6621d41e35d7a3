/*
 * A user control that edits a foundation block's length, width and height, its concrete material
 * and a thickness tg, stored in ThisData.Foot. The constructor registers the four edit boxes with
 * DFM as length values. SetDialog_Common copies ThisData.Foot into the controls, and
 * SetData_Common copies them back. SetLayout_Common enables or disables controls according to
 * ThisData.Global.code and updates the picture. SetData_Common needs a selected concrete item,
 * which SetDialog_Common provides by selecting index 0.
 */
using REX.Common;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    internal partial class UsrCtrlFoot: UserControlBaseClass {

        public UsrCtrlFoot(REXExtension Ext) : base(Ext) {
            //BASE
            InitializeComponent();

            DFM.AddUnitObject(LEditBox, Autodesk.REX.Framework.EUnitType.Length);
            DFM.AddUnitObject(BEditBox, Autodesk.REX.Framework.EUnitType.Length);
            DFM.AddUnitObject(HEditBox, Autodesk.REX.Framework.EUnitType.Length);
            DFM.AddUnitObject(tgEditBox, Autodesk.REX.Framework.EUnitType.Length);

            DFM.SetBaseMinValue(LEditBox, true, EPS);
            DFM.SetBaseMinValue(BEditBox, true, EPS);
            DFM.SetBaseMinValue(HEditBox, true, EPS);
            // tg gets a bound just below zero instead of EPS, unlike the three dimensions.
            DFM.SetBaseMinValue(tgEditBox, true, -1e-11);
        }

        #region Perts - mandatory functions

        protected override void SetLayout_Common() {
            JointCodeNumber code = ThisData.Global.code;

            // For CB508 the L, B and H inputs are all disabled, and EmptyText makes the disabled
            // boxes show no value. The else branch restores them with OriginalText, so switching
            // codes back and forth leaves the boxes usable again.
            if(JointCodeNumber.CB508 == code) {
                LLabel.Enabled = false;
                LIndexLabel.Enabled = false;
                LEditBox.Enabled = false;
                LEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EmptyText;
                BLabel.Enabled = false;
                BIndexLabel.Enabled = false;
                BEditBox.Enabled = false;
                BEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EmptyText;
                HLabel.Enabled = false;
                HIndexLabel.Enabled = false;
                HEditBox.Enabled = false;
                HEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EmptyText;
            } else {
                LLabel.Enabled = true;
                LIndexLabel.Enabled = true;
                LEditBox.Enabled = true;
                LEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OriginalText;
                BLabel.Enabled = true;
                BIndexLabel.Enabled = true;
                BEditBox.Enabled = true;
                BEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OriginalText;
                HLabel.Enabled = true;
                HIndexLabel.Enabled = true;
                HEditBox.Enabled = true;
                HEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OriginalText;
            }

            // Only codes CB523, CB524, CB526 and CB527 enable the tg group. SetProperPicture
            // checks the same four codes, so the picture always matches whether tg is editable.
            if( JointCodeNumber.CB523 == code || JointCodeNumber.CB524 == code || JointCodeNumber.CB526 == code || JointCodeNumber.CB527 == code ) {
                GroutLayerGroupBox.Enabled = true;
                tgEditBox.Enabled = true;
                tgEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OriginalText;
            } else {
                GroutLayerGroupBox.Enabled = false;
                tgEditBox.Enabled = false;
                tgEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.EmptyText;
            }
            SetProperPicture();
        }

        protected override void SetDialog_Common() {
            // The list is rebuilt on each call so it reflects the current availableConcrets. Index
            // 0 is the default when materialName is empty.
            ConcreteComboBox.Items.Clear();
            ConcreteComboBox.Items.AddRange(ThisData.Global.availableConcrets);
            ConcreteComboBox.SelectedIndex = 0;

            // These calls convert between stored base values and the displayed units registered in
            // the constructor.
            DFM.SetDataBase( LEditBox,              ThisData.Foot.length );
            DFM.SetDataBase( BEditBox,              ThisData.Foot.width );
            DFM.SetDataBase( HEditBox,              ThisData.Foot.height );
            if ( ThisData.Foot.materialName.Length > 0 )
                ConcreteComboBox.SelectedItem = ThisData.Foot.materialName;

            DFM.SetDataBase( tgEditBox,             ThisData.Foot.tg );
        }

        protected override void SetData_Common() {
            ThisData.Foot.length =              DFM.GetDataBase( LEditBox );
            ThisData.Foot.width =               DFM.GetDataBase( BEditBox );
            ThisData.Foot.height =              DFM.GetDataBase( HEditBox );
            // This depends on a selection existing. SetDialog_Common provides one by setting
            // SelectedIndex to 0.
            ThisData.Foot.materialName =        ConcreteComboBox.SelectedItem.ToString();

            ThisData.Foot.tg =                  DFM.GetDataBase( tgEditBox );
        }

        #endregion Perts - mandatory functions

        #region Extensions

        /// <summary>
        /// Sets the proper image box picture
        /// </summary>
        public void SetProperPicture() {
            // The four codes here must stay in step with the tg check in SetLayout_Common.
            JointCodeNumber code = ThisData.Global.code;
            if ( JointCodeNumber.CB523 == code || JointCodeNumber.CB524 == code || JointCodeNumber.CB526 == code || JointCodeNumber.CB527 == code)
                pictureBox.Image = Properties.Resources.BMP_Foot_tg;
            else
                pictureBox.Image = Properties.Resources.BMP_Foot;
        }

        #endregion Extensions
    }
}
