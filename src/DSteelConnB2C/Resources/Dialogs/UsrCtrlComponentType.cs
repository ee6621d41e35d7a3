/*
 * A panel where the user picks the connecting elements (plate, angle, stiffener, seats) and a
 * connection type from an image combo. SetParameters binds the bitmap manager to the combo,
 * SetDialog loads the Selection flags and enables boxes by design code, and SetData writes the
 * flags back. Each checkbox handler enforces rules between the four boxes, then refreshes layouts,
 * bitmaps and combo visibility. The handlers use m_Data and ext, which stay null until SetDialog
 * runs.
 */
using System;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnB2C.Resources.Dialogs
{
	internal partial class UsrCtrlComponentType : REXExtensionControl, RassExtensionDialInterface
	{
		private Data m_Data = null;
		private REXDFM dfm = null;
		private Extension ext = null;
		private bool checkBoxHandlerFlag = false;
		private bool comboHandlerFlag = false;
		private BitmapManagerSelection bMgr;

		public UsrCtrlComponentType()
		{
			InitializeComponent();
			ElementsComboBoxImage.AdjustToCurrentResolution();
		}

		#region Set functions
		public void SetParameters( REXExtension Ext, BitmapManagerSelection bMgr )
		{
			this.bMgr = bMgr;
			ThisExtension = Ext;
			// The combo goes to bMgr here, ahead of SetDialog, whose ShowCombo asks bMgr whether
			// the combo is visible.
			bMgr.Initialize( ref ElementsComboBoxImage );
		}

		public void SetLayout()
		{
			REXTools.UpdateUnitName( (Extension)ThisExtension, this );
		}

		public void SetDialog()
		{
			ext = (Extension)ThisExtension;
			m_Data = ext.Data;
			// Keeps the four checkbox handlers from applying their exclusion rules while the flags
			// are loaded.
			checkBoxHandlerFlag = true;

			PlateCheckBox.Checked = m_Data.Selection.plate;
			AngleCheckBox.Checked = m_Data.Selection.angle;
			StiffenerCheckBox.Checked = m_Data.Selection.stiff;
			SeatsCheckBox.Checked = m_Data.Selection.seat;

			checkBoxHandlerFlag = false;
			comboHandlerFlag = false;
			ShowCombo();

			// Plate, stiffener and seats are offered only under these codes; the angle box stays
			// enabled under every code.
			var tmp = ( m_Data.Global.code == Data.JointCodeNumber.EURO2004
						|| m_Data.Global.code == Data.JointCodeNumber.EURO2004_POL
						|| m_Data.Global.code == Data.JointCodeNumber.EURO2004_FRA
						|| m_Data.Global.code == Data.JointCodeNumber.EURO2004_SWE
						|| m_Data.Global.code == Data.JointCodeNumber.PN03200 );

			PlateCheckBox.Enabled = tmp;
			StiffenerCheckBox.Enabled = tmp;
			SeatsCheckBox.Enabled = tmp;
		}

		public void SetData()
		{
			SetData_ComponentCheckBoxes();
			// Clears the guard so the checkbox handlers respond to clicks again after saving.
			checkBoxHandlerFlag = false;
		}
		#endregion //Set functions

		#region  Seting/Receiving Dialog functions
		public bool IsVisible()
		{
			return true;
		}
		#endregion //Seting/Receiving Dialog functions

		#region  Private functions
		private void SetData_ComponentCheckBoxes()
		{
			m_Data.Selection.plate = PlateCheckBox.Checked;
			m_Data.Selection.angle = AngleCheckBox.Checked;
			m_Data.Selection.stiff = StiffenerCheckBox.Checked;
			m_Data.Selection.seat = SeatsCheckBox.Checked;
		}

		//!Show/Hide the ElementsComboBoxImage if needed
		private void ShowCombo()
		{
			bool show = bMgr.IsComboVisible();
			ElementsComboBoxImage.Visible = show;
			TypeConnectionLabel.Visible = show;
			ShowDebugInfo();
		}

		private void ShowDebugInfo()
		{
		}
		#endregion //Private functions

		#region Handler functions
		/// <summary>
		/// Plate and angle exclude each other, so checking the plate clears the angle box and marks
		/// both angles absent and both plates present.
		/// </summary>
		private void PlateCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			if( checkBoxHandlerFlag ) return;
			checkBoxHandlerFlag = true;

			CheckBox box = sender as CheckBox;
			if( box.Checked )
			{
				AngleCheckBox.Checked = false;
				m_Data.AngleLeft.exist = false;
				m_Data.AngleRight.exist = false;
				m_Data.PlateLeft.exist = true;
				m_Data.PlateRight.exist = true;
			}
			else
				if( !( SeatsCheckBox.Checked ) || StiffenerCheckBox.Checked )
				{
					// An uncheck is undone unless seats are left as the element and no stiffener
					// is chosen; e.g. seats off puts the plate tick back.
					box.Checked = true;
				}
			// Flags are written first, so the three refresh calls below run with m_Data holding
			// the new selection.
			SetData_ComponentCheckBoxes();

			ext.SetVisibleLayouts();
			bMgr.ManageBitmaps();
			ShowCombo();
			checkBoxHandlerFlag = false;
		}

		private void AngleCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			if( checkBoxHandlerFlag ) return;
			checkBoxHandlerFlag = true;

			CheckBox box = sender as CheckBox;
			if( box.Checked )
			{
				// Clearing the plate box does not re-enter its handler, because
				// checkBoxHandlerFlag is already set.
				PlateCheckBox.Checked = false;
				m_Data.PlateLeft.exist = false;
				m_Data.PlateRight.exist = false;
				m_Data.AngleLeft.exist = true;
				m_Data.AngleRight.exist = true;
			}
			else
				if( !( SeatsCheckBox.Checked ) || StiffenerCheckBox.Checked )
				{
					box.Checked = true;
				}
			SetData_ComponentCheckBoxes();

			ext.SetVisibleLayouts();
			bMgr.ManageBitmaps();
			ShowCombo();
			checkBoxHandlerFlag = false;
		}

		private void StiffenerCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			if( checkBoxHandlerFlag ) return;
			checkBoxHandlerFlag = true;

			CheckBox box = sender as CheckBox;
			if( box.Checked )
			{
				// A stiffener needs a plate or angle; without one the tick is reverted and the
				// method returns before SetData_ComponentCheckBoxes, so m_Data keeps its old
				// flags.
				if( !( AngleCheckBox.Checked ) && !( PlateCheckBox.Checked ) )
				{
					box.Checked = false;
					bMgr.ManageBitmaps();
					ShowCombo();
					checkBoxHandlerFlag = false;
					return;
				}
				// Stiffener and seats exclude each other, so both seat items are also marked
				// absent.
				SeatsCheckBox.Checked = false;
				m_Data.SeatLeft.exist = false;
				m_Data.SeatRight.exist = false;
			}
			else
				if( !( AngleCheckBox.Checked ) && !( PlateCheckBox.Checked ) )
				{
					box.Checked = true;
				}
			SetData_ComponentCheckBoxes();

			ext.SetVisibleLayouts();
			bMgr.ManageBitmaps();
			ShowCombo();
			checkBoxHandlerFlag = false;

		}

		private void SeatsCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			if( checkBoxHandlerFlag ) return;
			checkBoxHandlerFlag = true;

			CheckBox box = sender as CheckBox;
			if( box.Checked )
			{
				// Seats and stiffener exclude each other; unchecking seats is reverted when
				// neither plate nor angle is chosen, since nothing would remain.
				StiffenerCheckBox.Checked = false;
			}
			else
				if( !( PlateCheckBox.Checked ) && !( AngleCheckBox.Checked ) )
				{
					box.Checked = true;
				}
			SetData_ComponentCheckBoxes();

			ext.SetVisibleLayouts();
			bMgr.ManageBitmaps();
			ShowCombo();
			checkBoxHandlerFlag = false;
		}

		//!ComboBox indexChanged handler
		private void ElementsComboBoxImage_SelectedIndexChanged( object sender, EventArgs e )
		{
			// A separate flag from the checkbox guard, so a combo change made while a checkbox
			// handler runs still reaches bMgr, but this handler cannot re-enter itself.
			if( comboHandlerFlag ) return;
			comboHandlerFlag = true;

			bMgr.ElementsComboChanged();
			ShowDebugInfo();
			comboHandlerFlag = false;
		}
		#endregion  //Handler functions
	}
}
