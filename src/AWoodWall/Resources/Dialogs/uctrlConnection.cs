/*
 * Edits a wall assembly's connection settings: nails or staples, a connector picked from a list,
 * its read-only diameter, two spacings and three anchorage values. The edit boxes are registered
 * with the extension's DFM, which sets and reads their values and raises ControlUnitObjectOk when
 * one is committed. That handler copies the value into the current wall assembly's
 * ConnectionSettings. Checking a radio button stores the connection type, refills the connector
 * list and selects its first entry, which fires the list handler to call Change on the settings.
 * SetCurrentWallAssembly pushes a stored assembly back into the controls.
 */
using System;
using System.Collections.Generic;
using REX.Controls.Common;
using System.Windows.Forms;
using REX.Common.Engine.Controls;
using REX.Common;
using Autodesk.REX.Framework;
using REX.Mathematics;

namespace REX.AWoodWall.Resources.Dialogs
{
    internal partial class uctrlConnection : REXExtensionControl
    {
        /// <summary>
        /// Same object as the base class's extension, cast to Extension so that CurrentWallAssembly
        /// can be reached.
        /// </summary>
        private Extension _Extension;
        private REXDFM _Dfm;

        public uctrlConnection(REXExtension Ext)
            : base(Ext)
        {
            _Extension = (Extension)Ext;

            // Must run before the AddUnitObject calls below, because the edit box fields are
            // created inside it.
            InitializeComponent();

            _Dfm = this.ThisExtension.DFM;

            _Dfm.AddUnitObject(txtSpacingRegular, EUnitType.Structure_Length, 1);
            _Dfm.AddUnitObject(txtSpacingIntermediate, EUnitType.Structure_Length, 1);
            _Dfm.AddUnitObject(txtDiameter, EUnitType.Section_Length, 1);

            _Dfm.AddUnitObject(txtAnchorStiffness, EUnitType.Dist_ForceLen, 1);
            _Dfm.AddUnitObject(txtAnchorPerMl, EUnitType.Dist_Coefficient, 1);
            _Dfm.AddUnitObject(txtAnchorDiam, EUnitType.Structure_Length, 1);


            // Defaults shown until a wall assembly is loaded. txtDiameter gets no default here
            // because checking the nails radio at the end of the constructor fills it.
            _Dfm.SetDataBase(txtSpacingRegular, 0.15);
            _Dfm.SetDataBase(txtSpacingIntermediate, 0.3);

            _Dfm.SetDataBase(txtAnchorStiffness, 3000);
            _Dfm.SetDataBase(txtAnchorPerMl, 2);
            _Dfm.SetDataBase(txtAnchorDiam, 2d / 1000);

            _Dfm.ControlUnitObjectOk += new REXDFM.EventHandlerChange(_EditCntr_ControlEditBoxOk);

            REXTools.UpdateUnitName(ThisExtension, this.Controls);

            // Checking it fires radioNails_CheckedChanged, which fills cboName with nail
            // connectors and sets the diameter. Without this line the list stays empty.
            this.radioNails.Checked = true;
        }

        /// <summary>
        /// Matches the committed box by reference and writes its value into the matching
        /// ConnectionSettings property. txtDiameter has no branch, so its value is never written
        /// back here.
        /// </summary>
        void _EditCntr_ControlEditBoxOk(IUnitObject sender)
        {
            if (sender.Equals(txtSpacingRegular))
            {
                double spacingReg = _Dfm.GetDataBase(txtSpacingRegular);

                _Extension.CurrentWallAssembly.ConnectionSettings.SpacingRegular = spacingReg;
            }
            else if (sender.Equals(txtSpacingIntermediate))
            {
                double spacingInter = _Dfm.GetDataBase(txtSpacingIntermediate);

                _Extension.CurrentWallAssembly.ConnectionSettings.SpacingIntermediate = spacingInter;
            }
            else if (sender.Equals(txtAnchorDiam))
            {
                double anchorDiam = _Dfm.GetDataBase(txtAnchorDiam);

                _Extension.CurrentWallAssembly.ConnectionSettings.AnchorDimeter = anchorDiam;
            }

            // A second chain. Each box matches at most one test, so a sender still reaches at most
            // one assignment.
            if (sender.Equals(txtAnchorPerMl))
            {
                double anchorPerMl = _Dfm.GetDataBase(txtAnchorPerMl);

                _Extension.CurrentWallAssembly.ConnectionSettings.AnchorPerMeter = anchorPerMl;
            }
            else if (sender.Equals(txtAnchorStiffness))
            {
                double anchorStiff = _Dfm.GetDataBase(txtAnchorStiffness);

                _Extension.CurrentWallAssembly.ConnectionSettings.AnchorStiffness = anchorStiff;
            }
        }

        /// <summary>
        /// Re-selects the connector by name under the type already stored in the settings, then
        /// shows the diameter that Change produced. Nothing happens when there is no current wall
        /// assembly.
        /// </summary>
        private void cboName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Extension.CurrentWallAssembly != null)
            {
                double diameter = 0;

                if (_Extension.CurrentWallAssembly.ConnectionSettings.ConnectionType == Connection.ConnType.Nails)
                {
                    _Extension.CurrentWallAssembly.ConnectionSettings.Change(cboName.Text, Connection.ConnType.Nails);
                    diameter = _Extension.CurrentWallAssembly.ConnectionSettings.Diameter;
                }
                else
                {
                    _Extension.CurrentWallAssembly.ConnectionSettings.Change(cboName.Text, Connection.ConnType.Staples);
                    diameter = _Extension.CurrentWallAssembly.ConnectionSettings.Diameter;
                }

                _Dfm.SetDataBase(txtDiameter, diameter);
            }
        }

        private void radioStaples_CheckedChanged(object sender, EventArgs e)
        {
            if (radioStaples.Checked)
            {
                if (_Extension.CurrentWallAssembly != null)
                {
                    // The type is stored before the list is refilled, so the index change below
                    // makes cboName_SelectedIndexChanged call Change with Staples.
                    _Extension.CurrentWallAssembly.ConnectionSettings.ConnectionType = Connection.ConnType.Staples;
                }

                cboName.Items.Clear();
                cboName.Items.AddRange(EC5Utils.GetConnectors(Connection.ConnType.Staples));
                // Throws if GetConnectors returned no items. It raises SelectedIndexChanged, whose
                // diameter is then replaced by the one written just below.
                cboName.SelectedIndex = 0;


                double diameter = EC5Utils.GetConnectionDiam(Connection.ConnType.Staples, cboName.Text);
                _Dfm.SetDataBase(txtDiameter, diameter);
            }
        }

        public void SetCurrentWallAssembly(WallAssembly wallAssembly)
        {
            // A null assembly leaves every control unchanged.
            if (wallAssembly != null)
            {
                _Dfm.SetDataBase(txtAnchorDiam, wallAssembly.ConnectionSettings.AnchorDimeter);
                _Dfm.SetDataBase(txtAnchorPerMl, wallAssembly.ConnectionSettings.AnchorPerMeter);
                _Dfm.SetDataBase(txtAnchorStiffness, wallAssembly.ConnectionSettings.AnchorStiffness);

                string name = wallAssembly.ConnectionSettings.Name;
                _Dfm.SetDataBase(txtSpacingIntermediate, wallAssembly.ConnectionSettings.SpacingIntermediate);
                _Dfm.SetDataBase(txtSpacingRegular, wallAssembly.ConnectionSettings.SpacingRegular);

                // Checking a radio that is not yet checked refills the list and selects its first
                // item, which replaces the wall's name; its own name is selected again after it.
                if (wallAssembly.ConnectionSettings.ConnectionType == Connection.ConnType.Nails)
                {
                    radioNails.Checked = true;
                }
                else
                {
                    radioStaples.Checked = true;
                }
                // If the radio was already checked, no refill happens and this line alone moves
                // the selection.
                cboName.Text = name;
            }
        }

        private void radioNails_CheckedChanged(object sender, EventArgs e)
        {
            if (radioNails.Checked)
            {
                if (_Extension.CurrentWallAssembly != null)
                {
                    _Extension.CurrentWallAssembly.ConnectionSettings.ConnectionType = Connection.ConnType.Nails;
                }

                cboName.Items.Clear();
                cboName.Items.AddRange(EC5Utils.GetConnectors(Connection.ConnType.Nails));
                // As with staples, this raises SelectedIndexChanged first, and its diameter is
                // overwritten two lines later.
                cboName.SelectedIndex = 0;

                double diameter = EC5Utils.GetConnectionDiam(Connection.ConnType.Nails, cboName.Text);
                // The catalogue diameter is divided by 1000 before it is stored, so 3.1 is stored
                // as 0.0031.
                _Dfm.SetDataBase(txtDiameter, diameter/1000);
            }            
        }
    }
}
