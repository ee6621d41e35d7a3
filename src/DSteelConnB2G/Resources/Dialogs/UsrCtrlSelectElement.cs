/*
 * Hosts the selection page: beam-count and component-type child controls, the main picture, a
 * joint-name control outside standalone mode, and the shear-plane options. The constructor builds
 * one BitmapManagerSelection for the picture and the given name lists. It hands that manager to
 * both child controls, which it creates anew in place of the designer's instances. SetLayout,
 * SetDialog and SetData each forward to the child controls. SetDialog also positions them and
 * loads the shear settings from Data.Global, which the event handlers write back as the user
 * changes them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;
using REX.DSteelConnB2G.Properties;

namespace REX.DSteelConnB2G.Resources.Dialogs {
	public partial class UsrCtrlSelectElement : REXExtensionControl, RassExtensionDialInterface {
		private Data m_Data;
		private REXDFM dfm;
		private Extension ext;

		/// <summary>
		/// One instance is shared by both child controls, so both drive the same picture and combo.
		/// </summary>
		private BitmapManagerSelection bMgr;

		/// <summary>
		/// Ratio of the screen's vertical DPI to 96, e.g. 1.5 at 144 DPI, used to scale the gap
		/// between controls in SetDialog.
		/// </summary>
		double screenFactorY = 1.0;


		public UsrCtrlSelectElement(
			REXExtension Ext,
			string[] img,
			string[] combos)
			: base(Ext) {
			InitializeComponent();

			// Extension
			ext = (Extension)ThisExtension;
			// Data
			m_Data = ext.Data;

			// Bitmap und Controls
			bMgr = new BitmapManagerSelection(Ext, pictureBox, img, combos);

			// Der Designer erzeugt die Elemente im gleichem Tabindex
			// die Reihenfolge muss deshalb geändert werden
			this.Controls.Remove(ctrlComponentType);
			this.Controls.Remove(ctrlBeamsNumber);
			// REX Controls
			ctrlBeamsNumber = new UsrCtrlBeamsNumber(Ext, bMgr);
			// The replacements take bMgr, which the designer-made instances never receive.
			ctrlComponentType = new UsrCtrlComponentType(Ext, bMgr);
			// Controls erneut hinzufügen
			this.Controls.Add(ctrlComponentType);		// 0
			this.Controls.Add(ctrlBeamsNumber);			// 1

			// The joint-name control is created only outside standalone mode; each later method
			// repeats this check before using it, since the field stays null otherwise.
			if(Autodesk.REX.Framework.REXInterfaceType.STANDALONE != base.ThisExtension.ThisApplication.Context2.Product.Type) {
				m_UsrCtrlRobotJointNoName = new UserControlJointNoName(base.ThisExtension);

				m_UsrCtrlRobotJointNoName.Location = jointNoNamePanel.Location;
				jointNoNamePanel.Controls.Add(m_UsrCtrlRobotJointNoName);
			}


			Graphics g = Graphics.FromHwnd(IntPtr.Zero);
			screenFactorY = g.DpiY / 96.0;

		}


		public void SetLayout() {
			Common.Engine.Controls.REXTools.UpdateUnitName(base.ThisExtension, this);


			// User controls
			ctrlBeamsNumber.SetLayout();
			ctrlComponentType.SetLayout();

			if(Autodesk.REX.Framework.REXInterfaceType.STANDALONE != base.ThisExtension.ThisApplication.Context2.Product.Type) {
				m_UsrCtrlRobotJointNoName.SetLayout();
			}
		}

		public void SetDialog() {
            ctrlBeamsNumber.Visible = m_Data.Selection.beamType == Data.SelectionParams.BeamType.web;

            // A 3-pixel gap scaled by DPI and truncated: factor 1.5 gives 4, factor 1.25 gives 3.
            var checkedBoxItserval = (int)(screenFactorY * 3);
            var loc = jointNoNamePanel.Location.Y + jointNoNamePanel.Size.Height + checkedBoxItserval;
			var loc2 = loc + ctrlBeamsNumber.Size.Height + checkedBoxItserval;

            ctrlBeamsNumber.Location = new Point(0, loc);
			// For web beams the beam-count control is shown first and the component type sits one
			// control height plus a gap below it; otherwise the component type takes the
			// beam-count position.
			ctrlComponentType.Location = m_Data.Selection.beamType == Data.SelectionParams.BeamType.web
				? new Point(0, loc2)
				: new Point(0, loc);

			// User Controls
			ctrlBeamsNumber.SetDialog();
			ctrlComponentType.SetDialog();
			if(Autodesk.REX.Framework.REXInterfaceType.STANDALONE != base.ThisExtension.ThisApplication.Context2.Product.Type) {
				m_UsrCtrlRobotJointNoName.SetDialog();
			}

			// The group box is enabled only while the shear-portion option is on, the same rule
			// ShearPlaneCheckBox_CheckedChanged applies.
			SherPlaneGroupBox.Enabled = m_Data.Global.isAllShearPortion;
			ShearPlaneCheckBox.Checked = m_Data.Global.isAllShearPortion;
			// Any other value leaves both radio buttons as they are.
			switch(m_Data.Global.allShearPortion) {
			case Data.ShearPortionType.unthreaded:
				UnthreadedRadioButton.Checked = true;
				break;
			case Data.ShearPortionType.threaded:
				ThreadedRadioButton.Checked = true;
				break;
			}
		}

		public void SetData() {
			ctrlBeamsNumber.SetData();
			ctrlComponentType.SetData();

			if(Autodesk.REX.Framework.REXInterfaceType.STANDALONE != base.ThisExtension.ThisApplication.Context2.Product.Type) {
				m_UsrCtrlRobotJointNoName.SetData();
			}

		}

		public bool IsVisible() {
			return true;
		}

		private void ShearPlaneCheckBox_CheckedChanged(object sender, EventArgs e) {
			var senderCheckBox = sender as CheckBox;
			// Writes the flag and enables or disables the radio buttons in one step, so data and
			// controls agree.
			m_Data.Global.isAllShearPortion = senderCheckBox.Checked;
			SherPlaneGroupBox.Enabled = senderCheckBox.Checked;
		}

		private void UnthreadedRadioButton_CheckedChanged(object sender, EventArgs e) {
			m_Data.Global.allShearPortion = Data.ShearPortionType.unthreaded;
		}

		private void ThreadedRadioButton_CheckedChanged(object sender, EventArgs e) {
			m_Data.Global.allShearPortion = Data.ShearPortionType.threaded;
		}

	}
}
