/*
 * A panel where the user picks one or two connected beams and whether the two sides are
 * symmetrical. SetParameters stores the bitmap manager and extension, SetDialog loads the
 * Selection flags into the controls, and SetData writes them back. SetDialog must run before
 * SetData or any click, since it is where m_Data is fetched.
 */
using System;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Robot.Layout;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnB2C.Resources.Dialogs
{
	internal partial class UsrCtrlBeamsNumber : REXExtensionControl, RassExtensionDialInterface
	{
		private Data m_Data;
		private Extension ext;
		private BitmapManagerSelection bMgr;
		private bool SetDialogFlag = false;

		public UsrCtrlBeamsNumber()
			: base()
		{
			InitializeComponent();
		}

		#region Set functions
		public void SetParameters( REXExtension Ext, BitmapManagerSelection bMgr )
		{
			this.bMgr = bMgr;
			ThisExtension = Ext;
		}

		public void SetLayout()
		{
		}

		public void SetDialog()
		{
			// Raised so that setting Checked below does not fire the handlers and write
			// half-loaded values into m_Data.
			SetDialogFlag = true;
			ext = (Extension)ThisExtension;
			m_Data = ext.Data;
			// True only for PN03200 and the four EURO2004 codes; under any other code every
			// control here is disabled.
			bool tmp = ( m_Data.Global.code == Data.JointCodeNumber.PN03200
						 || m_Data.Global.code == Data.JointCodeNumber.EURO2004_POL
						 || m_Data.Global.code == Data.JointCodeNumber.EURO2004_FRA
						 || m_Data.Global.code == Data.JointCodeNumber.EURO2004_SWE
						 || m_Data.Global.code == Data.JointCodeNumber.EURO2004 );
			SymetricCheckBox.Checked = m_Data.Selection.symmetrical;
			DoubleRadioButton.Checked = m_Data.Selection.beamExistLeft;
			OneRadioButton.Checked = !( m_Data.Selection.beamExistLeft );
			DoubleRadioButton.Enabled = !( m_Data.Global.isFromStructure ) && tmp;
			OneRadioButton.Enabled = !( m_Data.Global.isFromStructure ) && tmp;
			// Symmetry needs a beam on the left, so beamExistLeft false keeps the box disabled
			// even under EURO2004.
			SymetricCheckBox.Enabled = ( tmp && m_Data.Selection.beamExistLeft );
			SetDialogFlag = false;
		}

		public void SetData()
		{
			m_Data.Selection.symmetrical = SymetricCheckBox.Checked;
			m_Data.Selection.beamExistLeft = DoubleRadioButton.Checked;
		}
		#endregion

		#region Seting/Receiving Dialog functions
		public bool IsVisible()
		{
			return true;
		}
		#endregion //Seting/Receiving Dialog functions

		#region Handler functions
		/// <summary>
		/// Only One's handler is wired: both radios share the group box, so picking Double unchecks
		/// One and lands here with Checked false, setting beamExistLeft true and enabling the
		/// symmetry box.
		/// </summary>
		private void OneRadioButton_CheckedChanged( object sender, EventArgs e )
		{
			if( SetDialogFlag ) return;

			RadioButton radioBtn = sender as RadioButton;
			m_Data.Selection.beamExistLeft = !( radioBtn.Checked );
			SymetricCheckBox.Enabled = !( radioBtn.Checked );
			if( m_Data.Selection.beamExistLeft && m_Data.Selection.angle )
			{
				m_Data.AngleLeft.exist = true;
			}

			bMgr.ElementsComboChanged();
		}

		private void SymetricCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			if( SetDialogFlag ) return;

			CheckBox box = sender as CheckBox;
			m_Data.Selection.symmetrical = box.Checked;
			( (RassExtensionInterface)ThisExtension ).CopyRightToLeft( m_Data.Selection.symmetrical );
		}
		#endregion		//Handler functions
	}
}
