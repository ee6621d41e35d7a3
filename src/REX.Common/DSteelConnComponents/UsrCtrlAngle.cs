using System;
using System.Drawing;
using System.Windows.Forms;

using REX.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Common;
using REX.Common.Engine;
using REX.Common.Engine.Controls;
using REX.Common.Robot;
using REX.Common.Robot.Components;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;

using Autodesk.REX.Framework;

using RobotOM;


namespace REX.DSteelConnComponents
{
	/// <summary>
	/// User control for Angles (AngleLeft/Right) configuration.
	/// </summary>
	public partial class UsrCtrlAngle : REXExtensionControl, RassExtensionDialInterface
	{
		/// <summary>
		/// Data - reference to main joint data in DS.
		/// </summary>
		private Data m_Data;
		/// <summary>
		/// Data - reference to main Angle data in DS.
		/// </summary>
		private Data.AngleParams m_Angle;
		/// <summary>
		/// Data - left or right Angle in DS.
		/// </summary>
		private bool m_IsLeft;

		// root reference to extension DS singleton _ext
		private REXDFM dfm;
		private BitmapManagerAngle bMgr;

		REXExtension m_Ext;
		RobotOM.RJointProfile m_AngleProfile;

		private REXInterfaceType m_InterfaceType;
		private UserControlRevitElem m_ControlRevitProfile;
		private UserCtrlProfileWithLabels m_ControlRobotProfile;

		RJointConnectionInfo m_JointInfo;

		private bool SetDialogFlag;
			
		private string m_MainText;

		private bool isPN90orEuroCode;

		/// <summary>
		/// user control constructor
		/// </summary>
		internal UsrCtrlAngle(REXExtension Ext, BitmapManagerAngle bMgr, ref Data.AngleParams angle_data, ref Data data, bool isLeft, string mainText) : base(Ext)
		{
			InitializeComponent();
			
			m_Ext = Ext;
			dfm = ThisExtension.DFM;

			this.bMgr = bMgr;
			m_Data = data;
			m_Angle = angle_data;
			m_IsLeft = isLeft;
			m_MainText = mainText;

			m_InterfaceType = REXTools.REXInterfaceType;
			// Only one of the two profile controls is created, and every later branch tests the
			// same interface type to pick it.
			if (REXInterfaceType.REX_REVIT == m_InterfaceType)
			{
				m_ControlRevitProfile = new UserControlRevitElem(ThisExtension);
				profilePanel.Controls.Add(m_ControlRevitProfile);
			}
			else
			{
				m_ControlRobotProfile = new UserCtrlProfileWithLabels();
				m_ControlRobotProfile.SetParameters(ThisExtension, IRJointComponentType.rjcAngle);
				profilePanel.Controls.Add(m_ControlRobotProfile);
			}

			Conn2MainComboBoxImage.AdjustToCurrentResolution();
			Conn2BeamComboBoxImage.AdjustToCurrentResolution();
			PositionComboBoxImage.AdjustToCurrentResolution();
			cm66PositionComboBox.AdjustToCurrentResolution();

		}

		/// <summary>
		/// Assigna a common event handler to the column buttons of the user control.
		/// </summary>
		/// <param name="button">Current column button.</param>
		public void SetProperties(Button button)
		{
			button.Click += new System.EventHandler(this.sectionButton_Click);
		}

		/// <summary>
		/// Method implementation of event handler.
		/// </summary>
		/// <param name="sender">Event sender.</param>
		/// <param name="e">Event arguments.</param>
		private void sectionButton_Click(object sender, System.EventArgs e)
		{
			// Reapplies the stored centring so the distance follows the current beam height and
			// length.
			CenterAngle(m_Angle.center);

		}

		/// <summary>
		/// User control - set layout to control.
		/// </summary>
		public void SetLayout()
		{
			Common.Engine.Controls.REXTools.UpdateUnitName(ThisExtension, this);

			dfm.AddUnitObject(laEditBox, EUnitType.REX_UT_LENGTH, 1);
			dfm.AddUnitObject(daEditBox, EUnitType.REX_UT_LENGTH, 1);
			dfm.SetBaseMinValue(laEditBox, true, 1e-12);
			dfm.SetBaseMinValue(daEditBox, true, 1e-12);

			if (REXInterfaceType.REX_REVIT == m_InterfaceType)
			{
				m_ControlRevitProfile.SetLayout(m_Angle.section);
			}
			else
			{
				// SetDialog is handed to the Robot profile control as a callback.
				m_ControlRobotProfile.SetLayout(m_Angle.section, new SetDialogDelegate(SetDialog));
			}

			// Title
			boltsPosCheckBox.Visible = false;

			Conn2MainLabel.Text = m_MainText;
		}

		/// <summary>
		/// Setting up and filling the data in the control.
		/// </summary>
		/// <param name="JointInfo">Joint.</param>
		/// <param name="angleProfile">Angle profile in joint.</param>
		public void SetDialog(RobotOM.RJointConnectionInfo JointInfo, RobotOM.RJointProfile angleProfile)
		{
			m_JointInfo = JointInfo;
			m_AngleProfile = angleProfile;

			SetDialog();
		}

		/// <summary>
		/// User control - set dialog fields(texts).
		/// </summary>
		public void SetDialog()
		{
			// Eurocode variants and PN03200 show the main and beam fixing choices, while other
			// codes show only the bolt type combo.
			isPN90orEuroCode = m_Data.Global.code == Data.JointCodeNumber.EURO2004 ||
								m_Data.Global.code == Data.JointCodeNumber.EURO2004_POL ||
								m_Data.Global.code == Data.JointCodeNumber.EURO2004_FRA ||
								m_Data.Global.code == Data.JointCodeNumber.EURO2004_SWE ||
								m_Data.Global.code == Data.JointCodeNumber.PN03200;

			// Set while the fields are filled so the change handlers below return early, instead
			// of writing half-loaded values back or calling SetVisibleLayouts and
			// SwitchRowsWithColumns.
			SetDialogFlag = true;

			// ****************************** Columns Numeric Data ***********
			dfm.SetDataBase(laEditBox, m_Angle.length.val);
			dfm.SetDataBase(daEditBox, m_Angle.distance);

			// Initialize
			bMgr.Initialize(ref Conn2MainComboBoxImage, ref Conn2BeamComboBoxImage,
												ref PositionComboBoxImage, ref cm66PositionComboBox, this.m_Data, this.m_Angle);
			// Create Picture collections by code
			bMgr.ChangeCode(m_Data.Global.code);
			// ****************************** Select picture to picture boxes *********
			Conn2MainComboBoxImage.SelectedIndex = m_Angle.joint2main != 0 ? 1 : 0;
			// Any nonzero stored value selects the second item, and these combos offer two
			// choices.
			Conn2BeamComboBoxImage.SelectedIndex = m_Angle.joint2beam != 0 ? 1 : 0;
			PositionComboBoxImage.SelectedIndex = m_Angle.position != 0 ? 1 : 0;
			// *************************** central check box *********************
			CenterAngle(m_Angle.center);
			CentralCheckBox.Checked = m_Angle.center;

			if (REXInterfaceType.REX_REVIT == m_InterfaceType)
			{
				m_ControlRevitProfile.SetDialog();
			}
			else
			{
				m_ControlRobotProfile.SetDialog(m_AngleProfile, m_JointInfo);
			}

			// ****************************** Settings for PN-90/90 code **********************
			Conn2MainComboBoxImage.Visible = isPN90orEuroCode;
			Conn2MainLabel.Visible = isPN90orEuroCode;

			Conn2BeamLabel.Visible = isPN90orEuroCode;
			Conn2BeamComboBoxImage.Visible = isPN90orEuroCode;

			cm66PositionComboBox.Visible = !isPN90orEuroCode;
			// Shown only when the Conn2Main combo is hidden, so it takes that combo's place.
			cm66PositionComboBox.Location = new System.Drawing.Point(Conn2MainComboBoxImage.Location.X, Conn2MainComboBoxImage.Location.Y);
			// BoltsType
			cm66PositionComboBox.SelectedIndex = m_Data.Global.boltsType != 0 ? 1 : 0;

			bMgr.ManageBitmaps();
			// Cleared only at the end, so the handlers react to user edits alone.
			SetDialogFlag = false;
		}

		/// <summary>
		/// User control - get dialog fields (dialog texts are transfered into appropriate variables).
		/// </summary>
		public void SetData()
		{
			m_Angle.length.val = dfm.GetDataBase(laEditBox);
			m_Angle.distance = dfm.GetDataBase(daEditBox);

			// joint2main is not read here, since the Conn2Main change handler already writes it to
			// both angles.
			m_Angle.joint2beam = Conn2BeamComboBoxImage.SelectedIndex == 0 ? 0 : (Data.FixType)1;
			m_Angle.position = PositionComboBoxImage.SelectedIndex == 0 ? 0 : (Data.Position)1;
			m_Angle.center = CentralCheckBox.Checked;

			// boltsType is global to the joint, not per angle.
			m_Data.Global.boltsType = (cm66PositionComboBox.SelectedIndex == 0) ? Data.GlobalParams.BoltsType.vertical : Data.GlobalParams.BoltsType.horizontal;

			if (REXInterfaceType.REX_REVIT == m_InterfaceType)
			{
				m_ControlRevitProfile.SetData();
			}
			else
			{
				m_ControlRobotProfile.SetData();
			}
		}

		/// <summary>
		/// Enables or disables the Title group of controls when the user selects a beam.
		/// </summary>
		/// <param name="enable">Flag to enable or disable controls.</param>
		public void EnableControls(bool enable)
		{
			// Only the left panel's group follows beam selection.
			if (m_IsLeft)
			{
				TittleGroupBox.Enabled = enable;
			}
		}

		/// <summary>
		/// Sets the position of the angle to the center of the beam.
		/// </summary>
		/// <param name="check">True to center the angle.</param>
		private void CenterAngle(bool check)
		{
			// While centred, the distance is derived and cannot be typed.
			daEditBox.Enabled = !check;
			if (check)
			{
				// Centring puts the cleat midway along the height of this side's beam, e.g. h =
				// 400 and length = 300 give distance (400 - 300) / 2 = 50.
				m_Angle.distance = ((m_IsLeft ? m_Data.BeamLeft.Dimens.h : m_Data.BeamRight.Dimens.h) - m_Angle.length.val) / 2;
				dfm.SetDataBase(daEditBox, m_Angle.distance);
			}
		}

		/// <summary>
		/// Definition of the event Visible Changed for the user control.
		/// </summary>
		/// <param name="sender">Sender of event.</param>
		/// <param name="e">Even argument.</param>
		private void UsrCtrlAngle_VisibleChanged(object sender, System.EventArgs e)
		{
			if (SetDialogFlag)
			{
				return;
			}

			// Re-read on showing because the other side's panel may have changed the shared
			// joint2main.
			Conn2MainComboBoxImage.SelectedIndex = m_Angle.joint2main != 0 ? 1 : 0;
			bMgr.ManageBitmaps();

		}

		/// <summary>
		///  Define reaction to the index changes of Conn2BeamComboBoxImage.
		/// </summary>
		/// <param name="sender">Sender of event.</param>
		/// <param name="e">Even argument.</param>
		private void Conn2BeamComboBoxImage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (SetDialogFlag)
			{
				return;
			}

			var comboBox = sender as ComboBoxImage;

			// Index 0 or 1 is cast straight to FixType, matching the (FixType)0/1 mapping in
			// SetData.
			m_Angle.joint2beam = (Data.FixType)comboBox.SelectedIndex;
			bMgr.ManageBitmaps();
			((RassExtensionInterface)m_Ext).SetVisibleLayouts();
		}

		/// <summary>
		/// Define reaction to the index changes of PositionComboBoxImage.
		/// </summary>
		/// <param name="sender">Sender of event.</param>
		/// <param name="e">Even argument.</param>
		private void PositionComboBoxImage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (SetDialogFlag)
			{
				return;
			}

			var comboBox = sender as ComboBoxImage;

			m_Angle.position = (Data.Position)comboBox.SelectedIndex;
			bMgr.ManageBitmaps();
		}

		/// <summary>
		/// Define reaction to the index changes of Conn2MainComboBoxImage.
		/// </summary>
		/// <param name="sender">Sender of event.</param>
		/// <param name="e">Even argument.</param>
		private void Conn2MainComboBoxImage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (SetDialogFlag)
			{
				return;
			}

			var comboBox = sender as ComboBoxImage;

			// joint2main is one setting for both angles, so both sides are kept equal.
			m_Data.AngleRight.joint2main = (Data.FixType)comboBox.SelectedIndex;
			m_Data.AngleLeft.joint2main = m_Data.AngleRight.joint2main;
			bMgr.ManageBitmaps();
			((RassExtensionInterface)m_Ext).SetVisibleLayouts();
		}

		/// <summary>
		/// Define reaction to check the central check box.
		/// </summary>
		/// <param name="sender">Sender of event.</param>
		/// <param name="e">Even argument.</param>
		private void CentralCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (SetDialogFlag)
			{
				return;
			}

			var chk = sender as CheckBox;

			m_Angle.center = chk.Checked;
			CenterAngle(chk.Checked);
		}

		/// <summary>
		/// Define reaction to the sending cursor from user control.
		/// </summary>
		/// <param name="sender">Sender of event.</param>
		/// <param name="e">Even argument.</param>
		private void laEditBox_Leave(object sender, System.EventArgs e)
		{
			if (SetDialogFlag)
			{
				return;
			}
			// The distance depends on the length, so the length is stored first and the centring
			// reapplied.
			m_Angle.length.val = dfm.GetDataBase(laEditBox);
			CenterAngle(m_Angle.center);
			((RassExtensionInterface)m_Ext).SetE1();

		}

		private void boltsPosCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (SetDialogFlag)
			{
				return;
			}

			var chk = sender as CheckBox;
			((RassExtensionInterface)ThisExtension).SwitchRowsWithColumns(!chk.Checked);
		}

		private void cm66PositionComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SetDialogFlag)
			{
				return;
			}

			var comboBox = sender as ComboBoxImage;

			Data.GlobalParams.BoltsType bolts = (comboBox.SelectedIndex == 0) ? Data.GlobalParams.BoltsType.vertical : Data.GlobalParams.BoltsType.horizontal;
			// Swap rows and columns only on a real change of bolt type, so picking the same item
			// again does not swap them back.
			if (bolts != m_Data.Global.boltsType)
			{
				m_Data.Global.boltsType = bolts;
				((RassExtensionInterface)ThisExtension).SwitchRowsWithColumns(comboBox.SelectedIndex == 0);
			}
		}
	}
}
