/*
 * Hosts the dialog pages for a joint between a column and left and right beams. Angles, end
 * plates, seats, brackets, welds and bolt groups each get their own page, and all pages read and
 * write one shared Data object. OnCreate builds the Robot factory when Robot is the host. The page
 * controls are built by OnCreateDialogs, from resource names for pictures and combos, with web or
 * flange sets chosen by the beam type. OnCreateLayout registers them as layout pages, and
 * OnSetDialogs and OnSetData move values between Data and the pages. Command handles RASS messages
 * from the host by reloading the factory and refreshing pages; setDialogFlag and onRunFlag hold
 * back parts of that work during SetDialogs and during a factory run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot;
using REX.Common.Robot.Layout;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;
using REX.DSteelConnB2C.Resources.Dialogs;
using REX.DSteelConnB2C.Resources.Strings;
using REX.DSteelConnComponents;
using RobotOM;
using AppResources = REX.DSteelConnB2C.Properties.Resources;

namespace REX.DSteelConnB2C;

#pragma warning disable CS8602

/// <summary>
/// Acts as the REX extension and as the RASS interface at once: the framework calls the On...
/// overrides in lifecycle order, and the host sends RASS messages through Command. The ten
/// UsrCtrlAngles fields and the selection and profile controls are the twelve pages added in
/// OnCreateLayout.
/// </summary>
internal sealed class Extension : REXExtension, RassExtensionInterface
{
	/// <summary>
	/// Stays null until OnCreateDialogs builds it. It is public because Command reaches into it for
	/// the no-name joint list.
	/// </summary>
	public UsrCtrlSelectElement? m_CtrlSelElem;

	/// <summary>
	/// Built in the constructor, so it exists before any lifecycle call. Every page control is
	/// handed this same instance, which makes a value set on one page visible to the others.
	/// </summary>
	private Data m_DataRef;

	private Results m_ResultsRef;

	/// <summary>
	/// Created only by GetForm. SetCodeDependentDialogs and LocateComponent write to it without a
	/// null check, so GetForm must have run before they do.
	/// </summary>
	private MainForm? m_FormRef;

	/// <summary>
	/// Created only by MainControl() or GetControl. OnCreateDialogs and the RASS:Refresh handler
	/// call SetImageList on it, so the control must exist by then.
	/// </summary>
	private MainControl? m_ControlRef;

	/// <summary>
	/// Assigned only in OnCreate, and only when the host is Robot; for any other host it stays
	/// null. SetDialogs checks it for null, but the Command handlers and LocateComponent use it
	/// directly.
	/// </summary>
	private RobotB2CFactory? m_RobotFactory;

	/// <summary>
	/// Must be built before the plate and angle pages, since OnCreateDialogs hands its left and
	/// right section buttons to their side controls.
	/// </summary>
	private UsrCtrlProfiles? m_CtrlProfiles;

	/// <summary>
	/// Besides showing the angles page, its IsPageVisible answers decide whether the weld,
	/// angle-bolt and plate-bolt pages are shown in SetVisibleLayouts.
	/// </summary>
	private UsrCtrlAngles? m_CtrlAngles;

	private UsrCtrlAngles? m_CtrlBrackets;

	private UsrCtrlAngles? m_CtrlPlate;

	private UsrCtrlAngles? m_CtrlSeats;

	private UsrCtrlAngles? m_CtrlWelds;

	private UsrCtrlAngles? m_CtrlSBWelds;

	private UsrCtrlAngles? m_CtrlAngleBolts;

	private UsrCtrlAngles? m_CtrlBoltsPlate;

	private UsrCtrlAngles? m_CtrlBoltsBracket;

	private UsrCtrlAngles? m_CtrlBoltsSeats;

	private bool setDialogFlag;

	/// <summary>
	/// True only while the factory's Run executes in OnRun. A RASS:Refresh that arrives meanwhile
	/// matches none of the branches in Command and is passed straight to the base.
	/// </summary>
	private bool onRunFlag;

	public Data Data => m_DataRef;

	/// <summary>
	/// Returns null when the host is not Robot, because OnCreate only builds the factory for Robot.
	/// </summary>
	public RobotB2CFactory RobotFactory => m_RobotFactory;

	/// <summary>
	/// Returns null until OnCreateDialogs has run.
	/// </summary>
	public UsrCtrlSelectElement ControlSelection => m_CtrlSelElem;

	/// <summary>
	/// Only Data and Results are created here. Page controls, form, main control and factory come
	/// later, from OnCreateDialogs, GetForm, MainControl and OnCreate.
	/// </summary>
	public Extension(REXApplication App)
		: base(App)
	{
		// Passes this extension to Data, so the data object can reach back to the extension.
		m_DataRef = new Data(this);
		m_ResultsRef = new Results(this);
		onRunFlag = false;
	}

	/// <summary>
	/// Asks each bolt sub-control to recompute its e1 edge distance. The main-side seat bolts call
	/// SetDist_e2 instead. Each cast names a concrete control type, so if a side control is of
	/// another type the cast throws InvalidCastException. The pages must already exist from
	/// OnCreateDialogs.
	/// </summary>
	public void SetE1()
	{
		((UsrCtrlBolts)m_CtrlBoltsPlate.leftControl).SetDist_e1();
		((UsrCtrlBolts)m_CtrlBoltsPlate.rightControl).SetDist_e1();
		((UsrCtrlBolts)m_CtrlAngleBolts.leftControl).SetDist_e1();
		((UsrCtrlBolts)m_CtrlAngleBolts.rightControl).SetDist_e1();
		((UsrCtrlBolts)m_CtrlAngleBolts.mainControl).SetDist_e1();
		((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.leftControl).UsrCtrlBoltsUpSeatBracket.SetDist_e1();
		((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.leftControl).UsrCtrlBoltsDownSeatBracket.SetDist_e1();
		((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.rightControl).UsrCtrlBoltsUpSeatBracket.SetDist_e1();
		((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.rightControl).UsrCtrlBoltsDownSeatBracket.SetDist_e1();
		((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.mainControl).UsrCtrlBoltsUpSeatBracket.SetDist_e2();
		((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.mainControl).UsrCtrlBoltsDownSeatBracket.SetDist_e2();
		((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsBracket.leftControl).UsrCtrlBoltsUpSeatBracket.SetDist_e1();
		((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsBracket.leftControl).UsrCtrlBoltsDownSeatBracket.SetDist_e1();
		((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsBracket.rightControl).UsrCtrlBoltsUpSeatBracket.SetDist_e1();
		((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsBracket.rightControl).UsrCtrlBoltsDownSeatBracket.SetDist_e1();
	}

	/// <summary>
	/// Moves the bolt count of the right and main angle bolt groups between rows and columns and
	/// pins the other count to 1. For example, with cols 3 and rows 1, passing true gives rows 3,
	/// cols 1 and a vertical bolts type. Passing false turns it back into cols 3, rows 1 and a
	/// horizontal type. The left group is not touched here.
	/// </summary>
	public void SwitchRowsWithColumns(bool columns2rows)
	{
		if (columns2rows)
		{
			Data.AngleBoltsRight.rows = Data.AngleBoltsRight.cols;
			Data.AngleBoltsRight.cols = 1;
			Data.AngleBoltsMain.rows = Data.AngleBoltsMain.cols;
			Data.AngleBoltsMain.cols = 1;
			Data.Global.boltsType = Data.GlobalParams.BoltsType.vertical;
		}
		// This condition is the exact complement of the first, so exactly one of the two branches
		// runs on each call.
		if (!columns2rows)
		{
			Data.AngleBoltsRight.cols = Data.AngleBoltsRight.rows;
			Data.AngleBoltsRight.rows = 1;
			Data.AngleBoltsMain.cols = Data.AngleBoltsMain.rows;
			Data.AngleBoltsMain.rows = 1;
			Data.Global.boltsType = Data.GlobalParams.BoltsType.horizontal;
		}
		// Refreshes the angle bolts page so it shows the swapped counts.
		m_CtrlAngleBolts.SetDialog();
	}

	/// <summary>
	/// Sets the visibility and description of every page from the Selection flags and from the
	/// IsPageVisible answers of the angle and seat controls. It then keeps the current page
	/// selected if that page is still visible.
	/// </summary>
	public void SetVisibleLayouts()
	{
		// Saved before any visibility changes, so the page the user was on can be restored
		// afterwards.
		REXLayoutItem current = base.Layout.Current;
		string description = "";
		// The selection page is made visible unconditionally, so it is a safe fallback for the
		// reselection further down.
		base.Layout.GetItem(Data.LNames.selection.ToString()).Visible = true;
		base.Layout.GetItem(Data.LNames.angles.ToString()).Visible = Data.Selection.angle;
		base.Layout.GetItem(Data.LNames.plate.ToString()).Visible = Data.Selection.plate;
		base.Layout.GetItem(Data.LNames.seats.ToString()).Visible = Data.Selection.seat;
		base.Layout.GetItem(Data.LNames.brackets.ToString()).Visible = Data.Selection.stiff;
		bool weldPageVisible = m_CtrlAngles.IsPageVisible(Data.DialogType.weld, Data.Side.left) || m_CtrlAngles.IsPageVisible(Data.DialogType.weld, Data.Side.right);
		bool plate = Data.Selection.plate;
		// The weld page is shown when the angles page shows a left or right weld page, or when a
		// plate is selected.
		base.Layout.GetItem(Data.LNames.welds.ToString()).Visible = weldPageVisible || plate;
		// The description starts empty and is overwritten in order: plate wins over angle when
		// both are set, and with neither set the weld page gets an empty description.
		if (Data.Selection.angle)
		{
			description = Texts.Layout_Angle_Welds;
		}
		if (Data.Selection.plate)
		{
			description = Texts.Layout_Plate_Welds;
		}
		base.Layout.GetItem(Data.LNames.welds.ToString()).Description = description;
		bool angleBoltsPageVisible = m_CtrlAngles.IsPageVisible(Data.DialogType.angle_bolts, Data.Side.left) || m_CtrlAngles.IsPageVisible(Data.DialogType.angle_bolts, Data.Side.main) || m_CtrlAngles.IsPageVisible(Data.DialogType.angle_bolts, Data.Side.right);
		base.Layout.GetItem(Data.LNames.angle_bolts.ToString()).Visible = angleBoltsPageVisible;
		base.Layout.GetItem(Data.LNames.angle_bolts.ToString()).Description = Texts.Layout_BoltsAngle;
		base.Layout.GetItem(Data.LNames.plate_bolts.ToString()).Visible = m_CtrlAngles.IsPageVisible(Data.DialogType.plate_bolts, Data.Side.left) || m_CtrlAngles.IsPageVisible(Data.DialogType.plate_bolts, Data.Side.right);
		base.Layout.GetItem(Data.LNames.bracket_bolts.ToString()).Visible = Data.Selection.stiff;
		base.Layout.GetItem(Data.LNames.seat_bolts.ToString()).Visible = m_CtrlSeats.IsPageVisible(Data.DialogType.seat_bolts, Data.Side.left) || m_CtrlSeats.IsPageVisible(Data.DialogType.seat_bolts, Data.Side.main) || m_CtrlSeats.IsPageVisible(Data.DialogType.seat_bolts, Data.Side.right);
		base.Layout.GetItem(Data.LNames.sb_welds.ToString()).Visible = m_CtrlSeats.IsPageVisible(Data.DialogType.sb_weld, Data.Side.left) || m_CtrlAngles.IsPageVisible(Data.DialogType.sb_weld, Data.Side.main) || m_CtrlAngles.IsPageVisible(Data.DialogType.sb_weld, Data.Side.right) || Data.Selection.stiff;
		// The variable still holds the weld description from above. So if neither stiff nor seat
		// is set, the seat and bracket weld page reuses that angle or plate text. Seat wins over
		// stiff when both are set.
		if (Data.Selection.stiff)
		{
			description = Texts.Layout_Bracket_Welds;
		}
		if (Data.Selection.seat)
		{
			description = Texts.Layout_Seat_Welds;
		}
		base.Layout.GetItem(Data.LNames.sb_welds.ToString()).Description = description;
		// Keeps the previous page if it is still visible; otherwise it falls back to the selection
		// page, which was made visible above. Update then applies all changes to the layout.
		if (current != null && base.Layout.GetItem(current.Name).Visible)
		{
			base.Layout.SelectLayout(current.Name);
		}
		else
		{
			base.Layout.SelectLayout(Data.LNames.selection.ToString());
		}
		base.Layout.Update();
	}

	/// <summary>
	/// Mirrors right-side parameters onto the left for symmetrical joints, then sets whether the
	/// left-side controls can be edited. OnRun passes Data.Selection.symmetrical as the argument,
	/// so left controls are disabled exactly when the joint is symmetrical.
	/// </summary>
	public void CopyRightToLeft(bool enable)
	{
		if (Data.Selection.symmetrical)
		{
			// The two nested checks together mean only a Robot host re-reads the section. Revit
			// and other hosts go straight to copying.
			if (base.ThisApplication.Context2.Product.Type != REXInterfaceType.Revit)
			{
				if (base.ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
				{
					RobotApplication robotApp = base.Robot.RobotApplication as RobotApplication;
					// Reads the section of the factory's right beam into Data.BeamLeft by ref, so
					// the left beam takes on the right beam's section data.
					RobotDataManagers.ReadSectionData(m_RobotFactory.JointInfo.Node, m_RobotFactory.BeamRight, ref Data.BeamLeft, robotApp, base.Units, m_RobotFactory.JointInfo.DefType);
				}
			}
			// The profile and plate pages copy through their own controls; the remaining parameter
			// sets are copied directly inside Data, from right to left.
			m_CtrlProfiles.CopyRightToLeft();
			m_CtrlPlate.CopyRightToLeft();
			Data.AngleLeft.Copy(Data.AngleRight);
			Data.BracketLeft.Copy(Data.BracketRight);
			Data.AngleBoltsLeft.Copy(Data.AngleBoltsRight);
			Data.SBWeldsLeft.Copy(Data.SBWeldsRight);
			Data.SeatBoltsLowerLeft.Copy(Data.SeatBoltsLowerRight);
			Data.SeatBoltsUpperLeft.Copy(Data.SeatBoltsUpperRight);
			Data.SeatLeft.Copy(Data.SeatRight);
			Data.WeldsLeft.Copy(Data.WeldsRight);
			Data.BracketBoltsLowerLeft.Copy(Data.BracketBoltsLowerRight);
			Data.BracketBoltsUpperLeft.Copy(Data.BracketBoltsUpperRight);
			// Skipped while SetDialogs is running, because SetDialogs refreshes every page itself;
			// otherwise the left controls are refreshed to show the copied values.
			if (!setDialogFlag)
			{
				((UsrCtrlAngle)m_CtrlAngles.leftControl).SetDialog(GetJointInfo(), GetLeftAngle());
				((UsrCtrlBrackets)m_CtrlBrackets.leftControl).SetDialog();
				((UsrCtrlSeats)m_CtrlSeats.leftControl).SetDialog();
				((UsrCtrlWelds)m_CtrlWelds.leftControl).SetDialog();
				((UsrCtrlSeatsBracketsWelds)m_CtrlSBWelds.leftControl).SetDialog();
				((UsrCtrlBolts)m_CtrlAngleBolts.leftControl).SetDialog();
				((UsrCtrlBolts)m_CtrlBoltsPlate.leftControl).SetDialog();
				((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.leftControl).SetDialog();
				((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsBracket.leftControl).SetDialog();
			}
		}
		((UsrCtrlAngle)m_CtrlAngles.leftControl).EnableControls(!enable);
		((UsrCtrlBrackets)m_CtrlBrackets.leftControl).EnableControls(!enable);
		((UsrCtrlSeats)m_CtrlSeats.leftControl).EnableControls(!enable);
		((UsrCtrlWelds)m_CtrlWelds.leftControl).EnableControls(!enable);
		((UsrCtrlSeatsBracketsWelds)m_CtrlSBWelds.leftControl).EnableControls(!enable);
		((UsrCtrlBolts)m_CtrlAngleBolts.leftControl).EnableControls(!enable);
		((UsrCtrlBolts)m_CtrlBoltsPlate.leftControl).EnableControls(!enable);
	}

	/// <summary>
	/// These getters assume the factory exists; the seat and angle versions also assume its
	/// JointBeam is the column kind that the casts name.
	/// </summary>
	public RJointProfile GetMainProfile()
	{
		return RobotFactory.Column;
	}

	public RJointProfile GetLeftAngle()
	{
		// Walks the casts from the joint beam to the left angle element and returns its profile. A
		// JointBeam of another kind makes a cast throw InvalidCastException.
		return ((IRJointAngle)((IRJointBeamAngle)((IRJointBeamColumn)RobotFactory.JointBeam).AngleLeft).Element).Profile;
	}

	public RJointProfile GetRightAngle()
	{
		return ((IRJointAngle)((IRJointBeamAngle)((IRJointBeamColumn)RobotFactory.JointBeam).AngleRight).Element).Profile;
	}

	public RJointConnectionInfo GetJointInfo()
	{
		return RobotFactory.JointInfo;
	}

	/// <summary>
	/// Returns the left upper seat profile: an L seat when the left seat type is seatL, otherwise
	/// the T seat. Any type other than seatL takes the T path.
	/// </summary>
	public RJointProfile GetLUSeat()
	{
		if (Data.SeatLeft.seatType == Data.SeatsParams.SeatType.seatL)
		{
			return ((IRJointBeamSeatL)((IRJointBeamColumn)RobotFactory.JointBeam).LSeatLeftUp).Profile;
		}
		return ((IRJointBeamSeatT)((IRJointBeamColumn)RobotFactory.JointBeam).TSeatLeftUp).Profile;
	}

	public RJointProfile GetLLSeat()
	{
		if (Data.SeatLeft.seatType == Data.SeatsParams.SeatType.seatL)
		{
			return ((IRJointBeamSeatL)((IRJointBeamColumn)RobotFactory.JointBeam).LSeatLeftDown).Profile;
		}
		return ((IRJointBeamSeatT)((IRJointBeamColumn)RobotFactory.JointBeam).TSeatLeftDown).Profile;
	}

	/// <summary>
	/// Same choice as for the left seats, but driven by the right seat type.
	/// </summary>
	public RJointProfile GetRUSeat()
	{
		if (Data.SeatRight.seatType == Data.SeatsParams.SeatType.seatL)
		{
			return ((IRJointBeamSeatL)((IRJointBeamColumn)RobotFactory.JointBeam).LSeatRightUp).Profile;
		}
		return ((IRJointBeamSeatT)((IRJointBeamColumn)RobotFactory.JointBeam).TSeatRightUp).Profile;
	}

	public RJointProfile GetRLSeat()
	{
		if (Data.SeatRight.seatType == Data.SeatsParams.SeatType.seatL)
		{
			return ((IRJointBeamSeatL)((IRJointBeamColumn)RobotFactory.JointBeam).LSeatRightDown).Profile;
		}
		return ((IRJointBeamSeatT)((IRJointBeamColumn)RobotFactory.JointBeam).TSeatRightDown).Profile;
	}

	/// <summary>
	/// Builds and initialises the factory only for a Robot host; for other hosts m_RobotFactory
	/// stays null.
	/// </summary>
	public override void OnCreate()
	{
		base.OnCreate();
		if (base.ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
		{
			m_RobotFactory = new RobotB2CFactory(this);
			m_RobotFactory.Create();
		}
	}

	/// <summary>
	/// Needs the page controls built by OnCreateDialogs. Each gets its layout set and is hidden
	/// first; SetVisibleLayouts at the end decides which pages show.
	/// </summary>
	public override void OnCreateLayout()
	{
		base.OnCreateLayout();
		m_CtrlSelElem.SetLayout();
		m_CtrlProfiles.SetLayout();
		m_CtrlAngles.SetLayout();
		m_CtrlBrackets.SetLayout();
		m_CtrlPlate.SetLayout();
		m_CtrlWelds.SetLayout();
		m_CtrlSBWelds.SetLayout();
		m_CtrlSeats.SetLayout();
		m_CtrlBoltsPlate.SetLayout();
		m_CtrlAngleBolts.SetLayout();
		m_CtrlBoltsBracket.SetLayout();
		m_CtrlBoltsSeats.SetLayout();
		m_CtrlSelElem.Visible = false;
		m_CtrlProfiles.Visible = false;
		m_CtrlAngles.Visible = false;
		m_CtrlPlate.Visible = false;
		m_CtrlWelds.Visible = false;
		m_CtrlSBWelds.Visible = false;
		m_CtrlSeats.Visible = false;
		m_CtrlAngleBolts.Visible = false;
		m_CtrlBoltsPlate.Visible = false;
		m_CtrlBrackets.Visible = false;
		m_CtrlBoltsBracket.Visible = false;
		m_CtrlBoltsSeats.Visible = false;
		base.UI.HideCommand("ToolStripSeparatorBPrint");
		base.UI.HideCommand("ToolStripMenuItemPrint");
		// Plain assignment replaces whatever option bits base.OnCreateLayout left; three more bits
		// are then ORed on top, so this line must come first.
		base.Layout.ConstOptions = 14336L;
		base.Layout.ConstOptions |= 1L;
		base.Layout.ConstOptions |= 16384L;
		base.Layout.ConstOptions |= 65536L;
		// The last argument is the page index, 0 to 11 in the order added, and it matches the
		// order of the calls below.
		base.Layout.AddLayout(new REXLayoutItem((REXLayoutItem.LayoutType)2, Data.LNames.selection.ToString(), "", Texts.Layout_Geometry, 2L, m_CtrlSelElem, null, 0));
		base.Layout.AddLayout(new REXLayoutItem((REXLayoutItem.LayoutType)2, Data.LNames.profiles.ToString(), "", Texts.Layout_Sectionss, 2L, m_CtrlProfiles, null, 1));
		base.Layout.AddLayout(new REXLayoutItem((REXLayoutItem.LayoutType)2, Data.LNames.angles.ToString(), "", Texts.Layout_Angles, 2L, m_CtrlAngles, null, 2));
		base.Layout.AddLayout(new REXLayoutItem((REXLayoutItem.LayoutType)2, Data.LNames.plate.ToString(), "", Texts.Layout_EndPlate, 2L, m_CtrlPlate, null, 3));
		base.Layout.AddLayout(new REXLayoutItem((REXLayoutItem.LayoutType)2, Data.LNames.brackets.ToString(), "", Texts.Layout_Brackets, 2L, m_CtrlBrackets, null, 4));
		base.Layout.AddLayout(new REXLayoutItem((REXLayoutItem.LayoutType)2, Data.LNames.welds.ToString(), "", Texts.Layout_Welds, 2L, m_CtrlWelds, null, 5));
		base.Layout.AddLayout(new REXLayoutItem((REXLayoutItem.LayoutType)2, Data.LNames.sb_welds.ToString(), "", Texts.Layout_Welds, 2L, m_CtrlSBWelds, null, 6));
		base.Layout.AddLayout(new REXLayoutItem((REXLayoutItem.LayoutType)2, Data.LNames.seats.ToString(), "", Texts.Layout_Seats, 2L, m_CtrlSeats, null, 7));
		base.Layout.AddLayout(new REXLayoutItem((REXLayoutItem.LayoutType)2, Data.LNames.plate_bolts.ToString(), "", Texts.Layout_Plate, 2L, m_CtrlBoltsPlate, null, 8));
		base.Layout.AddLayout(new REXLayoutItem((REXLayoutItem.LayoutType)2, Data.LNames.angle_bolts.ToString(), "", Texts.Layout_BoltsAngle, 2L, m_CtrlAngleBolts, null, 9));
		base.Layout.AddLayout(new REXLayoutItem((REXLayoutItem.LayoutType)2, Data.LNames.bracket_bolts.ToString(), "", Texts.Layout_BoltsBrackets, 2L, m_CtrlBoltsBracket, null, 10));
		base.Layout.AddLayout(new REXLayoutItem((REXLayoutItem.LayoutType)2, Data.LNames.seat_bolts.ToString(), "", Texts.Layout_BoltsSeats, 2L, m_CtrlBoltsSeats, null, 11));
		CreateCodeDependentLayout();
		SetVisibleLayouts();
	}

	/// <summary>
	/// Refreshes all pages and opens on the selection page. For Robot it also moves the form to the
	/// stored dialog location, which needs m_FormRef to exist.
	/// </summary>
	public override void OnSetDialogs()
	{
		base.OnSetDialogs();
		SetDialogs();
		base.Layout.SelectLayout(Data.LNames.selection.ToString());
		if (base.ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
		{
			LocateComponent();
		}
	}

	/// <summary>
	/// Calls SetData on each page in turn. For Robot it then has the factory check the data, which
	/// needs m_RobotFactory to exist.
	/// </summary>
	public override void OnSetData()
	{
		base.OnSetData();
		m_CtrlSelElem.SetData();
		m_CtrlProfiles.SetData();
		m_CtrlAngles.SetData();
		m_CtrlPlate.SetData();
		m_CtrlBrackets.SetData();
		m_CtrlWelds.SetData();
		m_CtrlSBWelds.SetData();
		m_CtrlSeats.SetData();
		m_CtrlBoltsPlate.SetData();
		m_CtrlAngleBolts.SetData();
		m_CtrlBoltsBracket.SetData();
		m_CtrlBoltsSeats.SetData();
		if (base.ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
		{
			SetCodeDependentData();
			m_RobotFactory.CheckData();
		}
	}

	/// <summary>
	/// Running is allowed only if RunQuestion, given the question caption and text, returns true.
	/// </summary>
	public override bool OnCanRun()
	{
		return RunQuestion(Texts.MessageBox_CaptionQuestion, Texts.MessageBox_ErrorQuestion);
	}

	/// <summary>
	/// The flag brackets the factory run so that RASS:Refresh commands arriving meanwhile skip the
	/// reload. The right-to-left copy then runs for every host.
	/// </summary>
	public override void OnRun()
	{
		base.OnRun();
		if (base.ThisApplication.Context2.Product.Type == REXInterfaceType.Robot && m_RobotFactory != null)
		{
			onRunFlag = true;
			m_RobotFactory.Run();
			onRunFlag = false;
		}
		CopyRightToLeft(Data.Selection.symmetrical);
	}

	public override void OnShowResults()
	{
		base.OnShowResults();
	}

	/// <summary>
	/// OK and Close requests are always accepted here; every other close type is left to the base
	/// class.
	/// </summary>
	public override bool OnCanClose(REXCanCloseType Type)
	{
		if (REXCanCloseType.OK == Type || Type == REXCanCloseType.Close)
		{
			return true;
		}
		return base.OnCanClose(Type);
	}

	public override void OnClose()
	{
		base.OnClose();
	}

	public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
	{
		base.OnActivateLayout(LItem, Activate);
	}

	public override void OnErrorSelected(REXErrorsEventArgs e)
	{
		base.OnErrorSelected(e);
	}

	/// <summary>
	/// Two names are mapped explicitly. Every other name is looked up in the string resources, and
	/// ResourceManager.GetString returns null for a name it does not hold.
	/// </summary>
	public override string OnGetText(string Name)
	{
		if (Name == "REX_ModuleDescription")
		{
			return Texts.REX_ModuleDescription;
		}
		if (Name == "REX_VersionInfo")
		{
			return Texts.REX_VersionInfo;
		}
		return Texts.ResourceManager.GetString(Name);
	}

	public override bool Create()
	{
		return base.Create();
	}

	public override void Setup()
	{
		base.Setup();
	}

	/// <summary>
	/// For a Query carrying the string "UserInterface", the answer is returned directly and
	/// base.Command is not called. For a Command, the RASS message is handled and the call then
	/// falls through to base.Command, except when the design code is unsupported.
	/// </summary>
	public override object? Command(ref REXCommand CommandStruct)
	{
		if (CommandStruct.Command == REXCommandType.Query && CommandStruct.CommandObject!.GetType().Equals(typeof(string)) && (string)CommandStruct.CommandObject == "UserInterface")
		{
			if (base.ThisApplication.Context2.Product.Type == REXInterfaceType.GALRIVO)
			{
				// Either of the two run contexts is enough for type 3 to return true; any other
				// context returns false.
				if (base.ExtensionContext.Control.RunContext == "ASDCreate" || base.ExtensionContext.Control.RunContext == "ASDModify")
				{
					return true;
				}
				return false;
			}
			// A Robot host answers true only when the run context is empty; hosts other than
			// GALRIVO and Robot answer null.
			if (base.ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
			{
				if (base.ExtensionContext.Control.RunContext == "")
				{
					return true;
				}
				return false;
			}
			return null;
		}
		if (CommandStruct.Command == REXCommandType.Command)
		{
			// A full refresh: reload the factory, rebuild the images, recompute page visibility,
			// reset the dialogs and reposition the form. It is skipped while onRunFlag is set.
			if (!onRunFlag && (string)CommandStruct.CommandObject == "RASS:Refresh")
			{
				m_RobotFactory.Reload();
				m_ControlRef.SetImageList();
				SetVisibleLayouts();
				SetDialogs();
				LocateComponent();
			}
			else if ((string)CommandStruct.CommandObject == "RASS:UpdateParams")
			{
				// Reloads and refreshes the pages, without touching visibility or form position.
				m_RobotFactory.Reload();
				SetDialogs();
			}
			else if ((string)CommandStruct.CommandObject == "RASS:CodeChanged")
			{
				m_RobotFactory.Reload();
				Data.JointCodeNumber codeNumber = m_RobotFactory.CodeNumber;
				// The factory is reloaded first, so its CodeNumber reflects the new code. Seven
				// codes are supported: EURO, CM66, EURO2004, EURO2004_POL, EURO2004_FRA,
				// EURO2004_SWE and PN03200.
				bool isEuroCm66OrEuro2004 = codeNumber == Data.JointCodeNumber.EURO || codeNumber == Data.JointCodeNumber.CM66 || codeNumber == Data.JointCodeNumber.EURO2004 || codeNumber == Data.JointCodeNumber.EURO2004_POL;
				bool isEuro2004FraOrSwe = codeNumber == Data.JointCodeNumber.EURO2004_FRA || codeNumber == Data.JointCodeNumber.EURO2004_SWE;
				bool isPn03200 = codeNumber == Data.JointCodeNumber.PN03200;
				if (isEuroCm66OrEuro2004 || isEuro2004FraOrSwe || isPn03200)
				{
					SetDialogs();
					CreateCodeDependentDialogs();
					SetCodeDependentDialogs();
					SetCodeDependentData();
					CreateCodeDependentLayout();
				}
				else
				{
					// Any other code returns false at once, after the reload but without
					// refreshing dialogs or calling base.Command.
					return false;
				}
			}
			else if ((string)CommandStruct.CommandObject == "RASS:MaterialsChanged")
			{
				// A material change only needs the pages refreshed; no reload is done.
				SetDialogs();
			}
			else if ((string)CommandStruct.CommandObject != "RASS:BoltsChanged")
			{
				if ((string)CommandStruct.CommandObject == "RASS:UnitsChanged")
				{
					// Unit changes go through OnPreferencesChanged, so the DFM before/after
					// notifications wrap the base handling.
					OnPreferencesChanged();
				}
				else if ((string)CommandStruct.CommandObject == "RASS:UpdateJointsNoName")
				{
					m_CtrlSelElem.m_UsrCtrlRobotJointNoName.UpdateJointsNoName();
				}
			}
		}
		return base.Command(ref CommandStruct);
	}

	public override object Event(ref REXEvent EventStruct)
	{
		return base.Event(ref EventStruct);
	}

	/// <summary>
	/// Created on first call and reused afterwards, so GetControl and the internal SetImageList
	/// calls all work on one instance.
	/// </summary>
	public MainControl MainControl()
	{
		if (m_ControlRef == null)
		{
			m_ControlRef = new MainControl(this);
		}
		return m_ControlRef;
	}

	/// <summary>
	/// Same lazy pattern as MainControl; the first call creates the form, and that instance is what
	/// SetCodeDependentDialogs and LocateComponent write to.
	/// </summary>
	public override REXExtensionForm GetForm()
	{
		if (m_FormRef == null)
		{
			m_FormRef = new MainForm(this);
		}
		return m_FormRef;
	}

	public override REXExtensionControl GetControl()
	{
		return MainControl();
	}

	/// <summary>
	/// BeforeParamsChange and AfterParamsChange bracket the base preference handling, in that
	/// order.
	/// </summary>
	public override void OnPreferencesChanged()
	{
		base.DFM.BeforeParamsChange();
		base.OnPreferencesChanged();
		base.DFM.AfterParamsChange();
	}

	public Results Results => m_ResultsRef;

	public override REXResults GetResults()
	{
		return m_ResultsRef;
	}

	public override REXData GetData()
	{
		return m_DataRef;
	}

	/// <summary>
	/// Every error goes into the framework error list under the same "MyError" key. Only a Critical
	/// level also shows a modal message box with the module description as caption.
	/// </summary>
	public void GenerateError(string s, REXErrorLevel level)
	{
		base.System.SystemBase.Errors.AddError("MyError", s, null, level);
		if (level == REXErrorLevel.Critical)
		{
			MessageBox.Show(base.ThisApplication.GetExtension().GetWindowForParent(), s, Texts.REX_ModuleDescription, MessageBoxButtons.OK);
			// After a critical error has been shown in the message box, the framework's own errors
			// dialog is switched off.
			base.ExtensionContext.Control.ShowErrorsDialog = false;
		}
	}

	/// <summary>
	/// Refreshes every page from Data while setDialogFlag is up, then updates the form title.
	/// </summary>
	private void SetDialogs()
	{
		setDialogFlag = true;
		m_CtrlSelElem.SetDialog();
		// Profiles get the joint info, column and both beams only when a factory exists; for
		// non-Robot hosts this page is not refreshed here.
		if (RobotFactory != null)
			m_CtrlProfiles.SetDialog(RobotFactory.JointInfo, RobotFactory.Column, RobotFactory.BeamRight, RobotFactory.BeamLeft);
		m_CtrlAngles.SetDialog();
		m_CtrlBrackets.SetDialog();
		m_CtrlPlate.SetDialog();
		m_CtrlSeats.SetDialog();
		m_CtrlWelds.SetDialog();
		m_CtrlSBWelds.SetDialog();
		m_CtrlBoltsPlate.SetDialog();
		m_CtrlAngleBolts.SetDialog();
		m_CtrlBoltsBracket.SetDialog();
		m_CtrlBoltsSeats.SetDialog();
		// Cleared before the title update, so only the page refresh calls run with the flag set.
		setDialogFlag = false;
		SetCodeDependentDialogs();
	}

	private void CreateCodeDependentDialogs()
	{
	}

	private void CreateCodeDependentLayout()
	{
	}

	/// <summary>
	/// For Robot only, builds the form title from the beam type text, " - " and the factory's code
	/// name. For example, a web beam under code name X gives the web text followed by " - X". Beam
	/// types other than web take the flange text.
	/// </summary>
	private void SetCodeDependentDialogs()
	{
		if (base.ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
		{
			if (m_DataRef.Selection.beamType == Data.SelectionParams.BeamType.web)
			{
				m_FormRef.Text = Texts.ROBOT_B2C_Web;
			}
			else
			{
				m_FormRef.Text = Texts.ROBOT_B2C_Flange;
			}
			m_FormRef.Text += " - ";
			m_FormRef.Text += m_RobotFactory.CodeName;
		}
	}

	private void SetCodeDependentData()
	{
	}

	public void LocateComponent()
	{
		// RobotLayout fills Data.Global.Location by ref from the Robot application, and the form
		// is then moved to that point. The position is stored in Data rather than only on the
		// form.
		RobotLayout.DialogLocation(m_RobotFactory.m_RobotApp, ref m_DataRef.Global.Location, false);
		m_FormRef.Location = new Point(m_DataRef.Global.Location.X, m_DataRef.Global.Location.Y);
	}

	/// <summary>
	/// When checkBitmap is true, looks up each non-null name in the application resources and
	/// throws on the first one that is missing; null entries are skipped. When it is false, nothing
	/// is checked.
	/// </summary>
	private static void CheckBitmap(string[] arr, bool checkBitmap)
	{
		if (checkBitmap)
		{
			for (int i = 0; i < arr.Length; i++)
			{
				string pictureName = arr[i];
				if (pictureName != null && AppResources.ResourceManager.GetObject(pictureName) == null)
				{
					throw new Exception("Non existing bitmap id!");
				}
			}
		}
	}

	/// <summary>
	/// Builds every page control from arrays of resource names. Profiles is built before plate and
	/// angles because their side controls take its section buttons. The web/flange branches choose
	/// between side-specific and shared picture sets. m_ControlRef must already exist for
	/// SetImageList.
	/// </summary>
	public override void OnCreateDialogs()
	{
		base.OnCreateDialogs();
		m_ControlRef.SetImageList();
		bool checkBitmap = false;
		// Both selection arrays hold 30 names and are handed together to UsrCtrlSelectElement.
		string[] selectionImages = new string[30]
		{
			"Geom_BMP_web_to_angles", "Geom_BMP_flange_to_angles", "Geom_BMP_web_to_plates", "Geom_BMP_flange_to_plates", "Geom_BMP_web_to_seats", "Geom_BMP_flange_to_seats", "Geom_BMP_web_to_seatsT", "Geom_BMP_flange_to_seatsT", "Geom_BMP_web_to_seats_angles", "Geom_BMP_flange_to_seats_angles",
			"Geom_BMP_web_to_seatsT_angles", "Geom_BMP_flange_to_seatsT_angles", "Geom_BMP_web_to_brackets_angles", "Geom_BMP_flange_to_brackets_angles", "Geom_BMP_web_to_seats_plates", "Geom_BMP_flange_to_seats_plates", "Geom_BMP_web_to_seatsT_plates", "Geom_BMP_flange_to_seatsT_plates", "Geom_BMP_web_to_brackets_plates", "Geom_BMP_flange_to_brackets_plates",
			"Geom_BMP_web_to_L_angles_R_angles", "Geom_BMP_web_to_L_plates_R_plates", "Geom_BMP_web_to_L_seats_R_seats", "Geom_BMP_web_to_L_seatsT_R_seatsT", "Geom_BMP_web_to_L_seats_angles_R_seats_angles", "Geom_BMP_web_to_L_seatsT_angles_R_seatsT_angles", "Geom_BMP_web_to_L_brackets_angles_R_brackets_angles", "Geom_BMP_web_to_L_seats_plates_R_seats_plates", "Geom_BMP_web_to_L_seatsT_plates_R_seatsT_plates", "Geom_BMP_web_to_L_brackets_plates_R_brackets_plates"
		};
		CheckBitmap(selectionImages, checkBitmap);
		string[] selectionCombos = new string[30]
		{
			"NULL", "NULL", "NULL", "NULL", "bc_web_R_table", "bc_flange_r_table", "bc_web_R_tableT", "bc_flange_r_tableT", "bc_web_R_table_angle", "bc_flange_r_table_plate",
			"bc_web_R_tableT_angle", "bc_flange_r_tableT_plate", "NULL", "NULL", "bc_web_R_table_plate", "bc_flange_r_table_plate", "bc_web_R_tableT_plate", "bc_flange_r_tableT_plate", "NULL", "NULL",
			"NULL", "NULL", "bc_web_L_table_R_table", "bc_web_L_tableT_R_tableT", "bc_web_L_table_angle_R_table_angle", "bc_web_L_tableT_angle_R_tableT_angle", "NULL", "bc_web_L_table_plate_R_table_plate", "bc_web_L_tableT_plate_R_tableT_plate", "bc_web_L_tableT_angle_R_tableT_angle"
		};
		CheckBitmap(selectionCombos, checkBitmap);
		m_CtrlSelElem = new UsrCtrlSelectElement(this, selectionImages, selectionCombos);
		string[] picturesDrawingTextXBeam = new string[6] { "Column_Web_Profiles_BeamLeft", "Column_Web_Profiles_BeamRight", "Column_Flange_BeamRight", "Column_Web_Profiles_BeamLeft", "Column_Web_Profiles_BeamRight", "Column_Flange_BeamRight" };
		CheckBitmap(picturesDrawingTextXBeam, checkBitmap);
		m_CtrlProfiles = new UsrCtrlProfiles();
		m_CtrlProfiles.SetParameters(this, Data, picturesDrawingTextXBeam, AppResources.ResourceManager, Texts.ROBOT_Column);
		string[] plateWebLeftPictures = new string[8] { "Plate_ColWeb_BMP_beam_left_bolted_one_sided", "Plate_ColWeb_BMP_beam_left_welded_one_sided", "Plate_ColWeb_BMP_beam_left_bolted", "Plate_ColWeb_BMP_beam_left_welded", "NULL", "NULL", "NULL", "NULL" };
		CheckBitmap(plateWebLeftPictures, checkBitmap);
		string[] plateWebLeftCombos = new string[6] { "Plate_ColWeb_Combo_bolted_left", "Plate_ColWeb_Combo_welded_left", "Plate_ColWeb_Combo_bolted_left", "Plate_ColWeb_Combo_welded_left", "Plate_ColWeb_Combo_bolted_left", "Plate_Colweb_Combo_welded_left" };
		CheckBitmap(plateWebLeftCombos, checkBitmap);
		string[] plateWebPictures = new string[8] { "Plate_ColWeb_BMP_beam_bolted_one_sided", "Plate_ColWeb_BMP_beam_welded_one_sided", "Plate_ColWeb_BMP_beam_bolted", "Plate_ColWeb_BMP_beam_welded", "NULL", "NULL", "NULL", "NULL" };
		CheckBitmap(plateWebPictures, checkBitmap);
		string[] pictures1 = new string[6] { "Plate_ColWeb_Combo_bolted", "Plate_ColWeb_Combo_welded", "Plate_ColWeb_Combo_bolted", "Plate_ColWeb_Combo_welded", "Plate_ColWeb_Combo_bolted", "Plate_Colweb_Combo_welded" };
		CheckBitmap(pictures1, checkBitmap);
		string[] pictures2 = new string[8] { "Plate_ColFlange_BMP_beam_bolted_one_sided", "Plate_ColFlange_BMP_beam_welded_one_sided", "Plate_ColFlange_BMP_beam_bolted", "Plate_ColFlange_BMP_beam_welded", "NULL", "NULL", "NULL", "NULL" };
		CheckBitmap(pictures2, checkBitmap);
		string[] pictures3 = new string[6] { "Plate_ColFlange_Combo_bolted", "Plate_ColFlange_Combo_welded", "Plate_ColFlange_Combo_bolted", "Plate_ColFlange_Combo_welded", "Plate_ColFlange_Combo_bolted", "Plate_ColFlange_Combo_welded" };
		CheckBitmap(pictures3, checkBitmap);
		// Web beams get separate left and right picture and combo arrays; flange beams pass the
		// same arrays for both sides.
		if (Data.Selection.beamType == Data.SelectionParams.BeamType.web)
		{
			m_CtrlPlate = new UsrCtrlAngles(this, plateWebLeftPictures, plateWebPictures, plateWebLeftCombos, pictures1, Data, Data.DialogType.plate, AppResources.ResourceManager, Texts.ROBOT_ToColumn, Texts.ROBOT_ToColumn);
		}
		else
		{
			m_CtrlPlate = new UsrCtrlAngles(this, pictures2, pictures2, pictures3, pictures3, Data, Data.DialogType.plate, AppResources.ResourceManager, Texts.ROBOT_ToColumn, Texts.ROBOT_ToColumn);
		}
		((UsrCtrlPlate)m_CtrlPlate.rightControl).SetProperties(m_CtrlProfiles.RightSectionButton);
		((UsrCtrlPlate)m_CtrlPlate.leftControl).SetProperties(m_CtrlProfiles.LeftSectionButton);
		string[] angleWebLeftPictures = new string[8] { "Angle_ColWeb_BMP_col_welded_beam_welded_short_arm_to_beam_left", "Angle_ColWeb_BMP_col_welded_beam_welded_long_arm_to_beam_left", "Angle_ColWeb_BMP_col_welded_beam_bolted_short_arm_to_beam_left", "Angle_ColWeb_BMP_col_welded_beam_bolted_long_arm_to_beam_left", "Angle_ColWeb_BMP_col_bolted_beam_welded_short_arm_to_beam_left", "Angle_ColWeb_BMP_col_bolted_beam_welded_long_arm_to_beam_left", "Angle_ColWeb_BMP_col_bolted_beam_bolted_short_arm_to_beam_left", "Angle_ColWeb_BMP_col_bolted_beam_bolted_long_arm_to_beam_left" };
		CheckBitmap(angleWebLeftPictures, checkBitmap);
		string[] angleWebLeftCombos = new string[8] { "Angle_ColWeb_Combo_bolted_to_col", "Angle_ColWeb_Combo_welded_to_col", "Angle_ColWeb_Combo_bolted_to_beam_left", "Angle_ColWeb_Combo_welded_to_beam_left", "Angle_ColWeb_Combo_long_arm_to_beam_left", "Angle_ColWeb_Combo_short_arm_to_beam_left", "Combo_Angle_Long", "Combo_Angle_Short" };
		CheckBitmap(angleWebLeftCombos, checkBitmap);
		string[] angleWebCombos = new string[8] { "Angle_ColWeb_Combo_bolted_to_col", "Angle_ColWeb_Combo_welded_to_col", "Angle_ColWeb_Combo_bolted_to_beam", "Angle_ColWeb_Combo_welded_to_beam", "Angle_ColWeb_Combo_long_arm_to_beam", "Angle_ColWeb_Combo_short_arm_to_beam", "Combo_Angle_Long", "Combo_Angle_Short" };
		CheckBitmap(angleWebCombos, checkBitmap);
		string[] pictures4 = new string[8] { "Angle_ColWeb_BMP_col_welded_beam_welded_short_arm_to_beam", "Angle_ColWeb_BMP_col_welded_beam_welded_long_arm_to_beam", "Angle_ColWeb_BMP_col_welded_beam_bolted_short_arm_to_beam", "Angle_ColWeb_BMP_col_welded_beam_bolted_long_arm_to_beam", "Angle_ColWeb_BMP_col_bolted_beam_welded_short_arm_to_beam", "Angle_ColWeb_BMP_col_bolted_beam_welded_long_arm_to_beam", "Angle_ColWeb_BMP_col_bolted_beam_bolted_short_arm_to_beam", "Angle_ColWeb_BMP_col_bolted_beam_bolted_long_arm_to_beam" };
		CheckBitmap(pictures4, checkBitmap);
		string[] pictures5 = new string[8] { "Angle_ColWeb_BMP_col_welded_beam_welded_short_arm_to_beam", "Angle_ColWeb_BMP_col_welded_beam_welded_long_arm_to_beam", "Angle_ColWeb_BMP_col_welded_beam_bolted_short_arm_to_beam", "Angle_ColWeb_BMP_col_welded_beam_bolted_long_arm_to_beam", "Angle_ColWeb_BMP_col_bolted_beam_welded_short_arm_to_beam", "Angle_ColWeb_BMP_col_bolted_beam_welded_long_arm_to_beam", "Angle_ColWeb_BMP_col_bolted_beam_bolted_short_arm_to_beam", "Angle_ColWeb_BMP_col_bolted_beam_bolted_long_arm_to_beam" };
		CheckBitmap(pictures5, checkBitmap);
		string[] pictures6 = new string[8] { "Angle_ColFlange_BMP_col_welded_beam_welded_short_arm_to_beam", "Angle_ColFlange_BMP_col_welded_beam_welded_long_arm_to_beam", "Angle_ColFlange_BMP_col_welded_beam_bolted_short_arm_to_beam", "Angle_ColFlange_BMP_col_welded_beam_bolted_long_arm_to_beam", "Angle_ColFlange_BMP_col_bolted_beam_welded_short_arm_to_beam", "Angle_ColFlange_BMP_col_bolted_beam_welded_long_arm_to_beam", "Angle_ColFlange_BMP_col_bolted_beam_bolted_short_arm_to_beam", "Angle_ColFlange_BMP_col_bolted_beam_bolted_long_arm_to_beam" };
		CheckBitmap(pictures6, checkBitmap);
		string[] pictures7 = new string[8] { "Angle_ColFlange_BMP_col_welded_beam_welded_short_arm_to_beam", "Angle_ColFlange_BMP_col_welded_beam_welded_long_arm_to_beam", "Angle_ColFlange_BMP_col_welded_beam_bolted_short_arm_to_beam", "Angle_ColFlange_BMP_col_welded_beam_bolted_long_arm_to_beam", "Angle_ColFlange_BMP_col_bolted_beam_welded_short_arm_to_beam", "Angle_ColFlange_BMP_col_bolted_beam_welded_long_arm_to_beam", "Angle_ColFlange_BMP_col_bolted_beam_bolted_short_arm_to_beam", "Angle_ColFlange_BMP_col_bolted_beam_bolted_long_arm_to_beam" };
		CheckBitmap(pictures7, checkBitmap);
		string[] pictures8 = new string[8] { "Angle_ColFlange_Combo_bolted_to_col", "Angle_ColFlange_Combo_welded_to_col", "Angle_ColFlange_Combo_bolted_to_beam", "Angle_ColFlange_Combo_welded_to_beam", "Angle_ColFlange_Combo_long_arm_to_beam", "Angle_ColFlange_Combo_short_arm_to_beam", "Combo_Angle_Long", "Combo_Angle_Short" };
		CheckBitmap(pictures8, checkBitmap);
		// The angle pages use the constructor that takes five name arrays and one text, unlike the
		// plate page, which takes four arrays and two texts.
		if (Data.Selection.beamType == Data.SelectionParams.BeamType.web)
		{
			m_CtrlAngles = new UsrCtrlAngles(this, angleWebLeftPictures, pictures4, pictures5, angleWebLeftCombos, angleWebCombos, Data, Data.DialogType.angle, AppResources.ResourceManager, Texts.ROBOT_ToColumn);
		}
		else
		{
			m_CtrlAngles = new UsrCtrlAngles(this, pictures6, pictures6, pictures7, pictures8, pictures8, Data, Data.DialogType.angle, AppResources.ResourceManager, Texts.ROBOT_ToColumn);
		}
		((UsrCtrlAngle)m_CtrlAngles.rightControl).SetProperties(m_CtrlProfiles.RightSectionButton);
		((UsrCtrlAngle)m_CtrlAngles.leftControl).SetProperties(m_CtrlProfiles.LeftSectionButton);
		string[] seatsLeftWebPictures = new string[16]
		{
			"SeatsLeft_ColWeb_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam", "SeatsLeft_ColWeb_Up_bolted_main_bolted_beam_Down_bolted_main_welded_beam", "SeatsLeft_ColWeb_Up_bolted_main_bolted_beam_Down_welded_main_bolted_beam", "SeatsLeft_ColWeb_Up_bolted_main_bolted_beam_Down_welded_main_welded_beam", "SeatsLeft_ColWeb_Up_bolted_main_welded_beam_Down_bolted_main_bolted_beam", "SeatsLeft_ColWeb_Up_bolted_main_welded_beam_Down_bolted_main_welded_beam", "SeatsLeft_ColWeb_Up_bolted_main_welded_beam_Down_welded_main_bolted_beam", "SeatsLeft_ColWeb_Up_bolted_main_welded_beam_Down_welded_main_welded_beam", "SeatsLeft_ColWeb_Up_welded_main_bolted_beam_Down_bolted_main_bolted_beam", "SeatsLeft_ColWeb_Up_welded_main_bolted_beam_Down_bolted_main_welded_beam",
			"SeatsLeft_ColWeb_Up_welded_main_bolted_beam_Down_welded_main_bolted_beam", "SeatsLeft_ColWeb_Up_welded_main_bolted_beam_Down_welded_main_welded_beam", "SeatsLeft_ColWeb_Up_welded_main_welded_beam_Down_bolted_main_bolted_beam", "SeatsLeft_ColWeb_Up_welded_main_welded_beam_Down_bolted_main_welded_beam", "SeatsLeft_ColWeb_Up_welded_main_welded_beam_Down_welded_main_bolted_beam", "SeatsLeft_ColWeb_Up_welded_main_welded_beam_Down_welded_main_welded_beam"
		};
		CheckBitmap(seatsLeftWebPictures, checkBitmap);
		string[] seatsRightFlangePictures = new string[16]
		{
			"SeatsRight_ColFlange_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam", "SeatsRight_ColFlange_Up_bolted_main_bolted_beam_Down_bolted_main_welded_beam", "SeatsRight_ColFlange_Up_bolted_main_bolted_beam_Down_welded_main_bolted_beam", "SeatsRight_ColFlange_Up_bolted_main_bolted_beam_Down_welded_main_welded_beam", "SeatsRight_ColFlange_Up_bolted_main_welded_beam_Down_bolted_main_bolted_beam", "SeatsRight_ColFlange_Up_bolted_main_welded_beam_Down_bolted_main_welded_beam", "SeatsRight_ColFlange_Up_bolted_main_welded_beam_Down_welded_main_bolted_beam", "SeatsRight_ColFlange_Up_bolted_main_welded_beam_Down_welded_main_welded_beam", "SeatsRight_ColFlange_Up_welded_main_bolted_beam_Down_bolted_main_bolted_beam", "SeatsRight_ColFlange_Up_welded_main_bolted_beam_Down_bolted_main_welded_beam",
			"SeatsRight_ColFlange_Up_welded_main_bolted_beam_Down_welded_main_bolted_beam", "SeatsRight_ColFlange_Up_welded_main_bolted_beam_Down_welded_main_welded_beam", "SeatsRight_ColFlange_Up_welded_main_welded_beam_Down_bolted_main_bolted_beam", "SeatsRight_ColFlange_Up_welded_main_welded_beam_Down_bolted_main_welded_beam", "SeatsRight_ColFlange_Up_welded_main_welded_beam_Down_welded_main_bolted_beam", "SeatsRight_ColFlange_Up_welded_main_welded_beam_Down_welded_main_welded_beam"
		};
		CheckBitmap(seatsRightFlangePictures, checkBitmap);
		string[] seatsRightWebPictures = new string[16]
		{
			"SeatsRight_ColWeb_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam", "SeatsRight_ColWeb_Up_bolted_main_bolted_beam_Down_bolted_main_welded_beam", "SeatsRight_ColWeb_Up_bolted_main_bolted_beam_Down_welded_main_bolted_beam", "SeatsRight_ColWeb_Up_bolted_main_bolted_beam_Down_welded_main_welded_beam", "SeatsRight_ColWeb_Up_bolted_main_welded_beam_Down_bolted_main_bolted_beam", "SeatsRight_ColWeb_Up_bolted_main_welded_beam_Down_bolted_main_welded_beam", "SeatsRight_ColWeb_Up_bolted_main_welded_beam_Down_welded_main_bolted_beam", "SeatsRight_ColWeb_Up_bolted_main_welded_beam_Down_welded_main_welded_beam", "SeatsRight_ColWeb_Up_welded_main_bolted_beam_Down_bolted_main_bolted_beam", "SeatsRight_ColWeb_Up_welded_main_bolted_beam_Down_bolted_main_welded_beam",
			"SeatsRight_ColWeb_Up_welded_main_bolted_beam_Down_welded_main_bolted_beam", "SeatsRight_ColWeb_Up_welded_main_bolted_beam_Down_welded_main_welded_beam", "SeatsRight_ColWeb_Up_welded_main_welded_beam_Down_bolted_main_bolted_beam", "SeatsRight_ColWeb_Up_welded_main_welded_beam_Down_bolted_main_welded_beam", "SeatsRight_ColWeb_Up_welded_main_welded_beam_Down_welded_main_bolted_beam", "SeatsRight_ColWeb_Up_welded_main_welded_beam_Down_welded_main_welded_beam"
		};
		CheckBitmap(seatsRightWebPictures, checkBitmap);
		string[] pictures9 = new string[6] { "combo_column_web_bolts_table_up", "combo_column_web_welds_table_up", "combo_bolts_table_beam_right", "combo_welds_table_beam_right", "combo_column_web_table_up_pos_short_beam_right", "combo_column_web_table_up_pos_long_beam_right" };
		CheckBitmap(pictures9, checkBitmap);
		// Seats pass null for the fourth array; flange beams use the right-side flange pictures
		// for both sides.
		if (Data.Selection.beamType == Data.SelectionParams.BeamType.web)
		{
			m_CtrlSeats = new UsrCtrlAngles(this, seatsLeftWebPictures, seatsRightWebPictures, pictures9, null, Data, Data.DialogType.seat, AppResources.ResourceManager, Texts.ROBOT_ToColumn, Texts.ROBOT_ToColumn);
		}
		else
		{
			m_CtrlSeats = new UsrCtrlAngles(this, seatsRightFlangePictures, seatsRightFlangePictures, pictures9, null, Data, Data.DialogType.seat, AppResources.ResourceManager, Texts.ROBOT_ToColumn, Texts.ROBOT_ToColumn);
		}
		string[] bracketsLeftPictures = new string[4] { "Brackets_bracket_up_bolted_beam_left", "Brackets_bracket_up_welded_beam_left", "Brackets_bracket_down_bolted_beam_left", "Brackets_bracket_down_welded_beam_left" };
		CheckBitmap(bracketsLeftPictures, checkBitmap);
		string[] bracketsRightPictures = new string[4] { "Brackets_bracket_up_bolted_beam_right", "Brackets_bracket_up_welded_beam_right", "Brackets_bracket_down_bolted_beam_right", "Brackets_bracket_down_welded_beam_right" };
		CheckBitmap(bracketsRightPictures, checkBitmap);
		string[] bracketCombos = new string[2] { "combo_bolts_bracket_beam_right", "combo_welds_bracket_beam_right" };
		CheckBitmap(bracketCombos, checkBitmap);
		string[] pictures = new string[2] { "combo_bolts_bracket_beam_right", "combo_welds_bracket_beam_right" };
		CheckBitmap(pictures, checkBitmap);
		// Brackets use one constructor for both beam types, with separate left and right picture
		// sets.
		m_CtrlBrackets = new UsrCtrlAngles(this, bracketsLeftPictures, bracketsRightPictures, bracketCombos, pictures, Data, Data.DialogType.bracket, AppResources.ResourceManager, Texts.ROBOT_ToColumn, Texts.ROBOT_ToColumn);
		string[] angleBoltsPictures = new string[13]
		{
			"Column_Web_Bolts_Angle_BeamLeft", "Column_Web_Bolts_Main_Angle", "Column_Web_Bolts_Angle_Beam", "Column_Flange_Bolts_Main_Angle", "Column_Flange_Bolts_Angle_Beam", "Column_Web_Bolts_Main_Angle_Short_CM66", "Column_Web_Bolts_Main_Angle_Long_CM66", "Column_Web_Bolts_Angle_Short_Beam_CM66", "Column_Web_Bolts_Angle_Long_Beam_CM66", "Column_Flange_Bolts_Main_Angle_Short_CM66",
			"Column_Flange_Bolts_Main_Angle_Long_CM66", "Column_Flange_Bolts_Angle_Short_Beam_CM66", "Column_Flange_Bolts_Angle_Long_Beam_CM66"
		};
		CheckBitmap(angleBoltsPictures, checkBitmap);
		// The four bolt pages take only a picture array; the other three array arguments are null.
		m_CtrlAngleBolts = new UsrCtrlAngles(this, angleBoltsPictures, null, null, null, Data, Data.DialogType.angle_bolts, AppResources.ResourceManager, Texts.ROBOT_ToColumn, Texts.ROBOT_ToColumn);
		string[] plateBoltsPictures = new string[5] { "Column_Web_Bolts_Plate_BeamLeft", "NULL", "Column_Web_Bolts_Plate_Beam", "NULL", "Column_Flange_Bolts_Plate_Beam" };
		CheckBitmap(plateBoltsPictures, checkBitmap);
		m_CtrlBoltsPlate = new UsrCtrlAngles(this, plateBoltsPictures, null, null, null, Data, Data.DialogType.plate_bolts, AppResources.ResourceManager, Texts.ROBOT_ToColumn, Texts.ROBOT_ToColumn);
		string[] seatBoltsPictures = new string[5] { "Bolts_Seat_BeamLeft", "Bolts_Main_SeatL", "Bolts_Seat_BeamRight", "Bolts_Main_SeatL", "Bolts_Seat_BeamRight" };
		CheckBitmap(seatBoltsPictures, checkBitmap);
		m_CtrlBoltsSeats = new UsrCtrlAngles(this, seatBoltsPictures, null, null, null, Data, Data.DialogType.seat_bolts, AppResources.ResourceManager, Texts.ROBOT_ToColumn, Texts.ROBOT_ToColumn);
		string[] bracketBoltsPictures = new string[5] { "Bolts_Bracket_BeamLeft", "Bolts_Bracket_BeamLeft", "Bolts_Bracket_BeamRight", "Bolts_Bracket_BeamRight", "Bolts_Bracket_BeamRight" };
		CheckBitmap(bracketBoltsPictures, checkBitmap);
		m_CtrlBoltsBracket = new UsrCtrlAngles(this, bracketBoltsPictures, null, null, null, Data, Data.DialogType.bracket_bolts, AppResources.ResourceManager, Texts.ROBOT_ToColumn, Texts.ROBOT_ToColumn);
		string[] pictures10 = new string[9] { "Welds_Butt_Plate_ColWeb_beam_left_bolted", "Welds_Butt_Plate_ColWeb_beam_left", "Welds_Fillet_Plate_ColWeb_beam_left_bolted", "Welds_Fillet_Plate_ColWeb_beam_left", "Welds_Angle_ColWeb_beam_left", "Welds_Angle_Bolted_ColWeb_beam_left", "Welds_Angle_ColWeb_beam_left", "NULL", "NULL" };
		CheckBitmap(pictures10, checkBitmap);
		string[] pictures11 = new string[9] { "Welds_Butt_Plate_ColWeb_beam_right_bolted", "Welds_Butt_Plate_ColWeb_beam_right", "Welds_Fillet_Plate_ColWeb_beam_right_bolted", "Welds_Fillet_Plate_ColWeb_beam_right", "Welds_Angle_ColWeb_beam_right_bolted", "Welds_Angle_Bolted_ColWeb_beam_right", "Welds_Angle_ColWeb_beam_right", "NULL", "NULL" };
		CheckBitmap(pictures11, checkBitmap);
		string[] pictures12 = new string[9] { "Welds_Butt_Plate_ColFlange_beam_left", "Welds_Butt_Plate_ColFlange_beam_left", "Welds_Fillet_Plate_ColFlange_beam_left", "Welds_Fillet_Plate_ColFlange_beam_left", "Welds_Angle_ColFlange_beam_left", "Welds_Angle_ColFlange_beam_left", "Welds_Angle_ColFlange_beam_left", "NULL", "NULL" };
		CheckBitmap(pictures12, checkBitmap);
		string[] pictures13 = new string[9] { "Welds_Butt_Plate_ColFlange_beam_right_bolted", "Welds_Butt_Plate_ColFlange_beam_right", "Welds_Fillet_Plate_ColFlange_beam_right_bolted", "Welds_Fillet_Plate_ColFlange_beam_right", "Welds_Angle_ColFlange_beam_right_bolted", "Welds_Angle_Bolted_ColFlange_beam_right", "Welds_Angle_ColFlange_beam_right", "NULL", "NULL" };
		CheckBitmap(pictures13, checkBitmap);
		// The welds page differs by beam type only in its left and right picture arrays; the two
		// texts are the same.
		if (Data.Selection.beamType == Data.SelectionParams.BeamType.web)
		{
			m_CtrlWelds = new UsrCtrlAngles(this, pictures10, pictures11, null, null, Data, Data.DialogType.weld, AppResources.ResourceManager, Texts.ROBOT_Column, Texts.ROBOT_Col_Angle_Welds);
		}
		else
		{
			m_CtrlWelds = new UsrCtrlAngles(this, pictures12, pictures13, null, null, Data, Data.DialogType.weld, AppResources.ResourceManager, Texts.ROBOT_Column, Texts.ROBOT_Col_Angle_Welds);
		}
		string[] seatWeldsWebLeftPictures = new string[9]
		{
			"Welds_Seats_ColWeb_beam_left", "Welds_Butt_Bracket_Up_ColWeb_bolted_beam_left", "Welds_Fillet_Bracket_Up_ColWeb_bolted_beam_left", "Welds_Butt_Bracket_Up_ColWeb_welded_beam_left", "Welds_Fillet_Bracket_Up_ColWeb_welded_beam_left", "Welds_Butt_Bracket_Down_ColWeb_bolted_beam_left", "Welds_Fillet_Bracket_Down_ColWeb_bolted_beam_left", "Welds_Butt_Bracket_Down_ColWeb_welded_beam_left", "Welds_Fillet_Bracket_Down_ColWeb_welded_beam_left"
		};
		CheckBitmap(seatWeldsWebLeftPictures, checkBitmap);
		string[] seatWeldsWebRightPictures = new string[9]
		{
			"Welds_Seats_ColWeb_beam_right", "Welds_Butt_Bracket_Up_ColWeb_bolted_beam_right", "Welds_Fillet_Bracket_Up_ColWeb_bolted_beam_right", "Welds_Butt_Bracket_Up_ColWeb_welded_beam_right", "Welds_Fillet_Bracket_Up_ColWeb_welded_beam_right", "Welds_Butt_Bracket_Down_ColWeb_bolted_beam_right", "Welds_Fillet_Bracket_Down_ColWeb_bolted_beam_right", "Welds_Butt_Bracket_Down_ColWeb_welded_beam_right", "Welds_Fillet_Bracket_Down_ColWeb_welded_beam_right"
		};
		// This checks seatWeldsWebLeftPictures a second time; seatWeldsWebRightPictures itself is never checked.
		CheckBitmap(seatWeldsWebLeftPictures, checkBitmap);
		string[] pictures14 = new string[9] { "Welds_Seats_ColFlange_beam_left", "NULL", "NULL", "NULL", "NULL", "NULL", "NULL", "NULL", "NULL" };
		CheckBitmap(pictures14, checkBitmap);
		string[] pictures15 = new string[9] { "Welds_Seats_ColFlange_beam_right", "Welds_Butt_Bracket_Up_ColFlange_bolted_beam_right", "Welds_Fillet_Bracket_Up_ColFlange_bolted_beam_right", "Welds_Butt_Bracket_Up_ColFlange_welded_beam_right", "Welds_Fillet_Bracket_Up_ColFlange_welded_beam_right", "Welds_Butt_Bracket_Down_ColFlange_bolted_beam_right", "Welds_Fillet_Bracket_Down_ColFlange_bolted_beam_right", "Welds_Butt_Bracket_Down_ColFlange_welded_beam_right", "Welds_Fillet_Bracket_Down_ColFlange_welded_beam_right" };
		CheckBitmap(pictures15, checkBitmap);
		// The seat and bracket welds page follows the same web/flange choice, with the column text
		// used for both labels.
		if (Data.Selection.beamType == Data.SelectionParams.BeamType.web)
		{
			m_CtrlSBWelds = new UsrCtrlAngles(this, seatWeldsWebLeftPictures, seatWeldsWebRightPictures, null, null, Data, Data.DialogType.sb_weld, AppResources.ResourceManager, Texts.ROBOT_Column, Texts.ROBOT_Column);
		}
		else
		{
			m_CtrlSBWelds = new UsrCtrlAngles(this, pictures14, pictures15, null, null, Data, Data.DialogType.sb_weld, AppResources.ResourceManager, Texts.ROBOT_Column, Texts.ROBOT_Column);
		}
		CreateCodeDependentDialogs();
	}
}
