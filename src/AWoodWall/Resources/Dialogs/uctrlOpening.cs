/*
 * Shows the position and size of a wall opening in four unit-aware edit boxes and sends confirmed
 * edits to the extension's view for drawing. The constructor registers the boxes with the DFM and
 * subscribes to its confirm event. SetNewOpening then fills both the boxes and the cached values.
 * Each confirmed box updates its cached value, after which all four values go to the view. The
 * Apply button hands the finished opening to the view, and the other handlers switch the view's
 * application mode.
 */
using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.AWoodWall.Resources.Strings;


namespace REX.AWoodWall.Resources.Dialogs
{
    internal partial class uctrlOpening : Common.REXExtensionControl
    {

        Extension _Extension;
        REXDFM _Dfm;
        /// <summary>
        /// The last position and size known to the panel, read and written through _Dfm's
        /// GetDataBase and SetDataBase rather than as displayed text.
        /// </summary>
        Double _NewOpeningPosX;
        Double _NewOpeningPosY;
        Double _NewOpeningDimX;
        Double _NewOpeningDimY;


        public uctrlOpening(REXExtension Ext)
            : base(Ext)
        {

            // The cast assumes the extension is this project's Extension type; any other
            // REXExtension throws InvalidCastException here.
            _Extension = (Extension)Ext;

            // This must run before the DFM calls below, because the edit boxes are null until
            // InitializeComponent creates them.
            InitializeComponent();

            _Dfm = base.ThisExtension.DFM;

            _Dfm.AddUnitObject(txtPositionX, EUnitType.LENGTH, 1);
            _Dfm.AddUnitObject(txtPositionY, EUnitType.LENGTH, 1);
            _Dfm.AddUnitObject(txtDimensionX, EUnitType.LENGTH, 1);
            _Dfm.AddUnitObject(txtDimensionY, EUnitType.LENGTH, 1);

            _Dfm.ControlUnitObjectOk += new REXDFM.EventHandlerChange(_EditCntr_ControlEditBoxOk);

            REXTools.UpdateUnitName(base.ThisExtension, base.Controls);

            // The panel starts disabled and is only enabled through SetNewOpening in a
            // keyboard-add or modify mode.
            EnableControls(false);

        }

        /// <summary>
        /// Toggles every label, edit box and the Apply button together, so the panel is either
        /// fully editable or fully inert.
        /// </summary>
        public void EnableControls(Boolean state)
        {
            lblWidth.Enabled = state;
            lblPosX.Enabled = state;
            lblHeight.Enabled = state;
            lblPosY.Enabled = state;
            txtPositionX.Enabled = state;
            txtPositionY.Enabled = state;
            txtDimensionX.Enabled = state;
            txtDimensionY.Enabled = state;
            lblPosX.Enabled = state;
            lblPosY.Enabled = state;
            lblWidth.Enabled = state;
            lblHeight.Enabled = state;
            btnApply.Enabled = state;
        }

        public void SetNewOpening(Double x, Double y, Double w, Double h)
        {
            // The enabled state follows the view's current mode, so callers must set the mode
            // first, as button2_Click does before calling this.
            EnableControls(_Extension.View.CurrentAppMode == EC5View.AppMode.AddOpeningFromKeyboard || _Extension.View.CurrentAppMode == EC5View.AppMode.ModifyOpening);
            _NewOpeningPosX = x;
            _NewOpeningPosY = y;
            _NewOpeningDimX = w;
            _NewOpeningDimY = h;

            // Writing the boxes through the DFM keeps their display in the active length unit
            // while the cache holds the same numbers as passed in.
            _Dfm.SetDataBase(txtPositionX, x);
            _Dfm.SetDataBase(txtPositionY, y);
            _Dfm.SetDataBase(txtDimensionX, w);
            _Dfm.SetDataBase(txtDimensionY, h);
        }

        private void _EditCntr_ControlEditBoxOk(IUnitObject sender)
        {
            if (sender.Equals(txtPositionX))
            {
                _NewOpeningPosX = _Dfm.GetDataBase(txtPositionX);
            }
            else if (sender.Equals(txtPositionY))
            {
                _NewOpeningPosY = _Dfm.GetDataBase(txtPositionY);
            }
            else if (sender.Equals(txtDimensionX))
            {
                _NewOpeningDimX = _Dfm.GetDataBase(txtDimensionX);
            }
            else if (sender.Equals(txtDimensionY))
            {
                _NewOpeningDimY = _Dfm.GetDataBase(txtDimensionY);
            }
            // All four cached values go to the view on every confirmed field, so the unedited
            // fields keep their last values. A sender that matches none of the boxes changes
            // nothing here but still redraws. Once the view is closed (OnClose), the entry the
            // closing form validates is only cached.
            if (_Extension.View != null)
            {
                _Extension.View.SetNewOpening(_NewOpeningPosX, _NewOpeningPosY, _NewOpeningDimX, _NewOpeningDimY);
                _Extension.View.Draw();
            }
        }

        // Allow to set the current opening from another place.
        internal Opening CurrentOpening
        {
            set
            {
                if (value != null)
                {
                    // Only the boxes are filled here, not the cached values. The panel's Y fields
                    // take the opening's Z components, so its vertical axis is Z. A null value
                    // leaves the boxes unchanged.
                    _Dfm.SetDataBase(txtPositionX, value.Position.X);
                    _Dfm.SetDataBase(txtPositionY, value.Position.Z);
                    _Dfm.SetDataBase(txtDimensionX, value.Dimension.X);
                    _Dfm.SetDataBase(txtDimensionY, value.Dimension.Z);
                }
            }
        }

        #region Event

        private void btnAddOpening_Click(object sender, EventArgs e)
        {

            if (_Extension.View != null)
            {
                _Extension.View.CurrentAppMode = EC5View.AppMode.AddOpening;
            }

        }

        private void btnDeleteOpening_Click(object sender, EventArgs e)
        {

            if (_Extension.View != null)
            {
                _Extension.View.CurrentAppMode = EC5View.AppMode.DeleteOpening;
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (_Extension.View != null)
            {
                _Extension.CurrentOpening = null;   // Ensures no opening seleceted
                _Extension.View.CurrentAppMode = EC5View.AppMode.SelectWorkingOpening;
            }
        }
        /// <summary>
        /// Success redraws the view, returns it to mode None and disables the panel. On failure a
        /// message is shown and the mode and fields stay as they were, so the user can correct the
        /// values and press Apply again.
        /// </summary>
        public void FinishOpeningAdvancedAdd()
        {
            if (_Extension.View.FinishNewOpening())
            {
                _Extension.View.Draw();
                _Extension.View.CurrentAppMode = EC5View.AppMode.None;
                EnableControls(false);
            }
            else
            {
                MessageBox.Show(Texts.MsgInvalidOpening);
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            FinishOpeningAdvancedAdd();
        }

        
        private void button2_Click(object sender, EventArgs e)
        {
            _Extension.View.CurrentAppMode = EC5View.AppMode.AddOpeningFromKeyboard;
            // A default 0, 0, 1, 1 opening is proposed. If the view rejects it, button3_Click
            // resets the mode to None, which keeps the panel disabled in the SetNewOpening call
            // below.
            if(!_Extension.View.SetNewOpening(0, 0, 1, 1))
            {
                button3_Click(sender, e); // abort new opening
            }
            // The panel fields and cached values are filled once the mode is settled, so they are
            // enabled in keyboard-add mode and stay disabled when the view rejected the opening.
            SetNewOpening(0,0,1,1);

            _Extension.View.Draw();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            _Extension.View.CurrentAppMode = EC5View.AppMode.None;
        }

        #endregion
    }
}
