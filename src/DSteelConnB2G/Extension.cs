using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot.Layout;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;
using REX.DSteelConnB2G.Resources.Dialogs;
using REX.DSteelConnB2G.Resources.Strings;
using REX.DSteelConnComponents;
using RobotOM;
using AppResources = REX.DSteelConnB2G.Properties.Resources;

namespace REX.DSteelConnB2G
{
    /// <summary>
    /// The beam-to-girder joint editor: the pages (selection, sections, angles, plates, seats,
    /// stiffeners, welds and bolts) over one Data, read from and written to the host's
    /// RJointBeamGirder through RobotB2GFactory.
    /// </summary>
    internal sealed class Extension : REXExtension, RassExtensionInterface
    {
        /// <summary>
        /// Public field, also returned by ControlSelection; it is assigned in OnCreateDialogs and
        /// is null before that.
        /// </summary>
        public UsrCtrlSelectElement m_CtrlSelElem;

        /// <summary>
        /// Assigned only in the constructor, so the Data property, GetData and every page control
        /// built in OnCreateDialogs share this one instance.
        /// </summary>
        private Data m_DataRef;
        /// <summary>
        /// Assigned once in the constructor and handed out unchanged by the Results property and
        /// GetResults.
        /// </summary>
        private Results m_ResultsRef;
        /// <summary>
        /// Created on the first GetForm call and reused; while it is null, LocateComponent and
        /// SetCodeDependentDialogs do nothing.
        /// </summary>
        private MainForm m_FormRef;
        /// <summary>
        /// Created on the first MainControl call and reused; OnCreateDialogs calls SetImageList on
        /// it without a null test, so MainControl or GetControl must have run before.
        /// </summary>
        private MainControl m_ControlRef;
        /// <summary>
        /// Null unless the host is Robot; OnRun and SetDialogs test for null before using it.
        /// </summary>
        private RobotB2GFactory m_RobotFactory;

        /// <summary>
        /// Sections page; it is built before the plate and angle pages because they take its left
        /// and right section buttons.
        /// </summary>
        private UsrCtrlProfiles m_CtrlProfiles;
        private UsrCtrlAngles m_CtrlAngles;
        /// <summary>
        /// Every page except selection and sections is held in a UsrCtrlAngles container, whose
        /// leftControl, rightControl and mainControl are cast to the concrete page type where
        /// needed; here the sides are UsrCtrlPlate.
        /// </summary>
        private UsrCtrlAngles m_CtrlPlate;
        /// <summary>
        /// Seats page; its left side is cast to UsrCtrlSeats.
        /// </summary>
        private UsrCtrlAngles m_CtrlSeats;
        /// <summary>
        /// Stiffeners page; its left side is cast to UsrCtrlStiffener.
        /// </summary>
        private UsrCtrlAngles m_CtrlStiff;
        /// <summary>
        /// Welds page; its left side is cast to UsrCtrlWelds.
        /// </summary>
        private UsrCtrlAngles m_CtrlWelds;
        /// <summary>
        /// Seat welds page; its left side is cast to UsrCtrlSeatsBracketsWelds.
        /// </summary>
        private UsrCtrlAngles m_CtrlSBWelds;
        /// <summary>
        /// Angle bolts page with left, main and right sides, each a UsrCtrlBolts;
        /// SwitchRowsWithColumns refreshes it after swapping counts.
        /// </summary>
        private UsrCtrlAngles m_CtrlAngleBolts;
        /// <summary>
        /// Plate bolts page; the left and right sides are UsrCtrlBolts.
        /// </summary>
        private UsrCtrlAngles m_CtrlBoltsPlate;
        /// <summary>
        /// Seat bolts page; each side is a UsrCtrlBoltsSeatsBrackets holding an upper and a lower
        /// bolt group.
        /// </summary>
        private UsrCtrlAngles m_CtrlBoltsSeats;
        /// <summary>
        /// Stiffener bolts page; the left and right sides are UsrCtrlBolts.
        /// </summary>
        private UsrCtrlAngles m_CtrlBoltsStiff;

        private bool setDialogFlag;
        /// <summary>
        /// True only while m_RobotFactory.Run executes in OnRun; Command reads it to ignore
        /// RASS:Refresh during that time.
        /// </summary>
        private bool onRunFlag;

        public Data Data => m_DataRef;

        /// <summary>
        /// Null unless OnCreate ran under a Robot host.
        /// </summary>
        public RobotB2GFactory RobotFactory => m_RobotFactory;

        public UsrCtrlSelectElement ControlSelection => m_CtrlSelElem;

        public Results Results => m_ResultsRef;

        /// <summary>
        /// Data and Results both receive this extension, so they can reach the factory and pages
        /// through it.
        /// </summary>
        public Extension(REXApplication App)
            : base(App)
        {
            m_DataRef = new Data(this);
            m_ResultsRef = new Results(this);
            onRunFlag = false;
        }

        /// <summary>
        /// Read from the application context on every use rather than cached, so each caller sees
        /// the current product type.
        /// </summary>
        private bool IsRobot => ThisApplication.Context2.Product.Type == REXInterfaceType.Robot;

        #region RassExtensionInterface

        /// <summary>
        /// Recomputes the first edge distance of every bolt page after a component length changed.
        /// </summary>
        public void SetE1()
        {
            ((UsrCtrlBolts)m_CtrlBoltsPlate.leftControl).SetDist_e1();
            ((UsrCtrlBolts)m_CtrlBoltsPlate.rightControl).SetDist_e1();
            ((UsrCtrlBolts)m_CtrlAngleBolts.leftControl).SetDist_e1();
            ((UsrCtrlBolts)m_CtrlAngleBolts.rightControl).SetDist_e1();
            ((UsrCtrlBolts)m_CtrlAngleBolts.mainControl).SetDist_e1();
            ((UsrCtrlBolts)m_CtrlBoltsStiff.leftControl).SetDist_e1();
            ((UsrCtrlBolts)m_CtrlBoltsStiff.rightControl).SetDist_e1();
            ((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.leftControl).UsrCtrlBoltsUpSeatBracket.SetDist_e1();
            ((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.leftControl).UsrCtrlBoltsDownSeatBracket.SetDist_e1();
            ((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.rightControl).UsrCtrlBoltsUpSeatBracket.SetDist_e1();
            ((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.rightControl).UsrCtrlBoltsDownSeatBracket.SetDist_e1();
            ((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.mainControl).UsrCtrlBoltsUpSeatBracket.SetDist_e2();
            ((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.mainControl).UsrCtrlBoltsDownSeatBracket.SetDist_e2();
        }

        /// <summary>
        /// Turns a single row of angle bolts into a single column, or back: the old count moves to
        /// the other axis and the first axis becomes 1.
        /// </summary>
        public void SwitchRowsWithColumns(bool columns2rows)
        {
            if (columns2rows)
            {
                // Each count is copied before its source axis is set to 1, so the value is not
                // lost. The old value of the target axis is overwritten: rows 2 and cols 3 become
                // rows 3 and cols 1.
                Data.AngleBoltsRight.rows = Data.AngleBoltsRight.cols;
                Data.AngleBoltsRight.cols = 1;
                Data.AngleBoltsMain.rows = Data.AngleBoltsMain.cols;
                Data.AngleBoltsMain.cols = 1;
                // The bolt layout type is set to match the new orientation, vertical for one
                // column and horizontal for one row.
                Data.Global.boltsType = Data.GlobalParams.BoltsType.vertical;
            }
            else
            {
                Data.AngleBoltsRight.cols = Data.AngleBoltsRight.rows;
                Data.AngleBoltsRight.rows = 1;
                Data.AngleBoltsMain.cols = Data.AngleBoltsMain.rows;
                Data.AngleBoltsMain.rows = 1;
                Data.Global.boltsType = Data.GlobalParams.BoltsType.horizontal;
            }
            // Only the angle bolts page shows these counts, so only it is refreshed.
            m_CtrlAngleBolts.SetDialog();
        }

        /// <summary>
        /// The selection and sections pages are always shown; each component page only when its
        /// component is selected, and the bolt and weld pages when one of their sides is needed.
        /// </summary>
        public void SetVisibleLayouts()
        {
            // Returns early until OnCreateDialogs has built the pages and OnCreateLayout has
            // registered the selection item, because GetItem gives null for a name that was never
            // added.
            if (m_CtrlAngles == null || Layout.GetItem(Data.LNames.selection.ToString()) == null)
            {
                return;
            }
            // The page shown before the visibility changes is remembered, so it can stay selected
            // if it is still visible.
            REXLayoutItem current = Layout.Current;
            Layout.GetItem(Data.LNames.selection.ToString()).Visible = true;
            Layout.GetItem(Data.LNames.profiles.ToString()).Visible = true;
            // Each component page follows its own selection flag directly.
            Layout.GetItem(Data.LNames.angles.ToString()).Visible = Data.Selection.angle;
            Layout.GetItem(Data.LNames.plate.ToString()).Visible = Data.Selection.plate;
            Layout.GetItem(Data.LNames.seats.ToString()).Visible = Data.Selection.seat;
            Layout.GetItem(Data.LNames.stiffeners.ToString()).Visible = Data.Selection.stiff;

            // The welds page is shown if either side needs a weld page. It is also shown whenever
            // a plate or stiffener is selected, even if IsPageVisible answers no for both sides.
            Layout.GetItem(Data.LNames.welds.ToString()).Visible =
                m_CtrlWelds.IsPageVisible(Data.DialogType.weld, Data.Side.left) || m_CtrlWelds.IsPageVisible(Data.DialogType.weld, Data.Side.right)
                || Data.Selection.plate || Data.Selection.stiff;
            Layout.GetItem(Data.LNames.sb_welds.ToString()).Visible =
                m_CtrlSBWelds.IsPageVisible(Data.DialogType.sb_weld, Data.Side.left) || m_CtrlSBWelds.IsPageVisible(Data.DialogType.sb_weld, Data.Side.right);

            // The angle bolts and seat bolts pages also test the main side, unlike the plate and
            // stiffener bolt pages, which test left and right only.
            Layout.GetItem(Data.LNames.angle_bolts.ToString()).Visible =
                m_CtrlAngleBolts.IsPageVisible(Data.DialogType.angle_bolts, Data.Side.left) || m_CtrlAngleBolts.IsPageVisible(Data.DialogType.angle_bolts, Data.Side.main) || m_CtrlAngleBolts.IsPageVisible(Data.DialogType.angle_bolts, Data.Side.right);
            Layout.GetItem(Data.LNames.plate_bolts.ToString()).Visible =
                m_CtrlBoltsPlate.IsPageVisible(Data.DialogType.plate_bolts, Data.Side.left) || m_CtrlBoltsPlate.IsPageVisible(Data.DialogType.plate_bolts, Data.Side.right);
            Layout.GetItem(Data.LNames.seat_bolts.ToString()).Visible =
                m_CtrlBoltsSeats.IsPageVisible(Data.DialogType.seat_bolts, Data.Side.left) || m_CtrlBoltsSeats.IsPageVisible(Data.DialogType.seat_bolts, Data.Side.main) || m_CtrlBoltsSeats.IsPageVisible(Data.DialogType.seat_bolts, Data.Side.right);
            Layout.GetItem(Data.LNames.stiff_bolts.ToString()).Visible =
                m_CtrlBoltsStiff.IsPageVisible(Data.DialogType.stiff_bolts, Data.Side.left) || m_CtrlBoltsStiff.IsPageVisible(Data.DialogType.stiff_bolts, Data.Side.right);

            // If the remembered page was just hidden, the selection page is chosen instead; it was
            // made visible above, so a visible page is always selected.
            if (current != null && Layout.GetItem(current.Name).Visible)
            {
                Layout.SelectLayout(current.Name);
            }
            else
            {
                Layout.SelectLayout(Data.LNames.selection.ToString());
            }
            // Applies the visibility and selection changes to the layout shown.
            Layout.Update();
        }

        /// <summary>
        /// For a symmetrical joint the left side takes the right side's values; the left controls
        /// are locked while the joint is symmetrical.
        /// </summary>
        public void CopyRightToLeft(bool enable)
        {
            // Returns early until OnCreateDialogs has built the pages, since every step below uses
            // them.
            if (m_CtrlAngles == null)
            {
                return;
            }
            // The copy happens only for a symmetrical joint, while the locking after this block
            // follows enable. A true enable disables the left controls of the angles, seats,
            // welds, seat welds, angle bolts and plate bolts pages, and false enables them again.
            // OnRun passes the symmetry flag itself, so there the copy and the locking agree.
            if (Data.Selection.symmetrical)
            {
                // The selection, sections and plate values are copied by their page controls,
                // while the groups below are copied inside Data.
                m_CtrlSelElem.ctrlComponentType.CopyRightToLeft();
                m_CtrlProfiles.CopyRightToLeft();
                m_CtrlPlate.CopyRightToLeft();
                // Each left group takes the right group's values through Copy, with the right side
                // always the source.
                Data.AngleLeft.Copy(Data.AngleRight);
                Data.AngleBoltsLeft.Copy(Data.AngleBoltsRight);
                Data.PlateBoltsLeft.Copy(Data.PlateBoltsRight);
                Data.StiffLeft.Copy(Data.StiffRight);
                Data.StiffBoltsLeft.Copy(Data.StiffBoltsRight);
                Data.SBWeldsLeft.Copy(Data.SBWeldsRight);
                Data.SeatBoltsLowerLeft.Copy(Data.SeatBoltsLowerRight);
                Data.SeatBoltsUpperLeft.Copy(Data.SeatBoltsUpperRight);
                Data.SeatLeft.Copy(Data.SeatRight);
                Data.WeldsLeft.Copy(Data.WeldsRight);
                // During SetDialogs the flag is set and SetDialogs refreshes every page itself.
                // Outside that pass, the left pages are refreshed here so they show the copied
                // values; the angle page reads the joint and the left angle from RobotFactory.
                if (!setDialogFlag)
                {
                    ((UsrCtrlAngle)m_CtrlAngles.leftControl).SetDialog(GetJointInfo(), GetLeftAngle());
                    ((UsrCtrlSeats)m_CtrlSeats.leftControl).SetDialog();
                    ((UsrCtrlStiffener)m_CtrlStiff.leftControl).SetDialog();
                    ((UsrCtrlWelds)m_CtrlWelds.leftControl).SetDialog();
                    ((UsrCtrlSeatsBracketsWelds)m_CtrlSBWelds.leftControl).SetDialog();
                    ((UsrCtrlBolts)m_CtrlAngleBolts.leftControl).SetDialog();
                    ((UsrCtrlBolts)m_CtrlBoltsPlate.leftControl).SetDialog();
                    ((UsrCtrlBolts)m_CtrlBoltsStiff.leftControl).SetDialog();
                    ((UsrCtrlBoltsSeatsBrackets)m_CtrlBoltsSeats.leftControl).SetDialog();
                }
            }
            ((UsrCtrlAngle)m_CtrlAngles.leftControl).EnableControls(!enable);
            ((UsrCtrlSeats)m_CtrlSeats.leftControl).EnableControls(!enable);
            ((UsrCtrlWelds)m_CtrlWelds.leftControl).EnableControls(!enable);
            ((UsrCtrlSeatsBracketsWelds)m_CtrlSBWelds.leftControl).EnableControls(!enable);
            ((UsrCtrlBolts)m_CtrlAngleBolts.leftControl).EnableControls(!enable);
            ((UsrCtrlBolts)m_CtrlBoltsPlate.leftControl).EnableControls(!enable);
        }

        /// <summary>
        /// Each getter below reads straight from RobotFactory, so it needs the factory created in
        /// OnCreate and its joint loaded.
        /// </summary>
        public RJointProfile GetMainProfile()
        {
            return RobotFactory.Girder;
        }

        /// <summary>
        /// Returns the profile of the element of AngleLeft on the joint beam; SetDialogs passes it,
        /// with GetJointInfo, to the left angle page.
        /// </summary>
        public RJointProfile GetLeftAngle()
        {
            return RobotFactory.JointBeam.AngleLeft.Element.Profile;
        }

        /// <summary>
        /// Right-side counterpart of GetLeftAngle, used by SetDialogs for the right angle page.
        /// </summary>
        public RJointProfile GetRightAngle()
        {
            return RobotFactory.JointBeam.AngleRight.Element.Profile;
        }

        /// <summary>
        /// Connection information of the joint held by the factory, passed to both angle pages.
        /// </summary>
        public RJointConnectionInfo GetJointInfo()
        {
            return RobotFactory.JointInfo;
        }

        /// <summary>
        /// Returns the profile of SeatLeftUp; the next three getters return SeatLeftDown,
        /// SeatRightUp and SeatRightDown in the same way.
        /// </summary>
        public RJointProfile GetLUSeat()
        {
            return RobotFactory.JointBeam.SeatLeftUp.Profile;
        }

        public RJointProfile GetLLSeat()
        {
            return RobotFactory.JointBeam.SeatLeftDown.Profile;
        }

        public RJointProfile GetRUSeat()
        {
            return RobotFactory.JointBeam.SeatRightUp.Profile;
        }

        public RJointProfile GetRLSeat()
        {
            return RobotFactory.JointBeam.SeatRightDown.Profile;
        }

        #endregion

        #region REXExtension

        public override void OnCreate()
        {
            // The base runs first, and only then is the factory built.
            base.OnCreate();
            // The joint comes from the analysis host; without it there is nothing to edit.
            if (IsRobot)
            {
                // The factory is built in two steps, construction then Create. For hosts other
                // than Robot, m_RobotFactory stays null.
                m_RobotFactory = new RobotB2GFactory(this);
                m_RobotFactory.Create();
            }
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
            // Dereferences m_ControlRef directly, so the main control must already exist when
            // dialogs are created.
            m_ControlRef.SetImageList();

            // Selection pictures and combo images, indexed by Data.ElemTypeG.
            string[] selection = new string[22]
            {
                "Geom_BMP_to_angles", "Geom_BMP_Flange_to_angles", "Geom_BMP_to_stiff_short", "Geom_BMP_to_stiff_long", "Geom_BMP_to_seats", "Geom_BMP_to_seats_angles", "Geom_BMP_Flange_to_plates",
                "Geom_BMP_to_L_angles_R_angles", "Geom_BMP_to_L_stiff_short_R_stiff_short", "Geom_BMP_to_L_stiff_short_R_stiff_long", "Geom_BMP_to_L_stiff_long_R_stiff_short", "Geom_BMP_to_L_stiff_long_R_stiff_long",
                "Geom_BMP_to_L_seats_R_seats", "Geom_BMP_to_L_seats_R_seats_angles", "Geom_BMP_to_L_seats_angles_R_seats", "Geom_BMP_to_L_seats_angles_R_seats_angles",
                "Geom_BMP_to_plates", "Geom_BMP_to_seats_plates", "Geom_BMP_to_L_plates_R_plates", "Geom_BMP_to_L_seats_plates_R_seats_plates", "Geom_BMP_to_L_seats_plates_R_seats", "Geom_BMP_to_L_seats_R_seats_plates"
            };
            // The combo images use the same 22 indexes as the pictures above, so entry n in each
            // array describes the same geometry choice.
            string[] selectionCombos = new string[22]
            {
                "Geom_Combo_to_angles", "Geom_Combo_to_angles", "Geom_Combo_to_stiff_short", "Geom_Combo_to_stiff_long", "Geom_Combo_to_seats", "Geom_Combo_to_seats_angles", "Geom_Combo_to_plates",
                "Geom_Combo_to_L_angles_R_angles", "Geom_Combo_to_L_stiff_short_R_stiff_short", "Geom_Combo_to_L_stiff_short_R_stiff_long", "Geom_Combo_to_L_stiff_long_R_stiff_short", "Geom_Combo_to_L_stiff_long_R_stiff_long",
                "Geom_Combo_to_L_seats_R_seats", "Geom_Combo_to_L_seats_R_seats_angles", "Geom_Combo_to_L_seats_angles_R_seats", "Geom_Combo_to_L_seats_angles_R_seats_angles",
                "Geom_Combo_to_plates", "Geom_Combo_to_seats_plates", "Geom_Combo_to_L_plates_R_plates", "Geom_Combo_to_L_seats_plates_R_seats_plates", "Geom_Combo_to_L_seats_plates_R_seats", "Geom_Combo_to_L_seats_R_seats_plates"
            };
            // The selection page receives both arrays and picks pictures and combo images by the
            // same index.
            m_CtrlSelElem = new UsrCtrlSelectElement(this, selection, selectionCombos);

            // The beam type is read once here, so every web or flange picture set below follows
            // the value Data holds when the dialogs are built; a later change does not rebuild
            // these arrays.
            bool web = Data.Selection.beamType == Data.SelectionParams.BeamType.web;

            string[] profiles = new string[6] { "Girder_Web_Profiles_BeamLeft", "Girder_Web_Profiles_BeamRight", "Girder_Flange_BeamRight", "Girder_Web_Profiles_BeamLeft", "Girder_Web_Profiles_BeamRight", "Girder_Flange_BeamRight_CM66" };
            m_CtrlProfiles = new UsrCtrlProfiles();
            // The sections page gets the shared Data, six profile pictures, the resource manager
            // that holds the pictures, and the girder title.
            m_CtrlProfiles.SetParameters(this, Data, profiles, AppResources.ResourceManager, Texts.ROBOT_Girder);

            // Four plate picture names per side, taken from the web set or the flange set
            // according to the beam type.
            string[] plateLeft = web
                ? new string[4] { "Girder_Web_Plate_BoltedBeamLeft", "Girder_Web_Plate_WeldedBeamLeft", "Girder_Web_Plates_BoltedBeamLeft", "Girder_Web_Plates_WeldedBeamLeft" }
                : new string[4] { "Girder_Flange_Plate_BoltedBeamLeft", "Girder_Flange_Plate_WeldedBeamLeft", "Girder_Flange_Plates_BoltedBeamLeft", "Girder_Flange_Plate_WeldedBeamLeft" };
            string[] plateRight = web
                ? new string[4] { "Girder_Web_Plate_BoltedBeamRight", "Girder_Web_Plate_WeldedBeamRight", "Girder_Web_Plates_BoltedBeamRight", "Girder_Web_Plates_WeldedBeamRight" }
                : new string[4] { "Girder_Flange_Plate_BoltedBeamRight", "Girder_Flange_Plate_WeldedBeamRight", "Girder_Flange_Plates_BoltedBeamRight", "Girder_Flange_Plates_WeldedBeamRight" };
            // Two combo images per side; the flange choice uses the same two names for the left
            // and right sides.
            string[] plateCombosLeft = web
                ? new string[2] { "combo_web_girder_plate_bolts_beam_left", "combo_web_girder_plate_welds_beam_left" }
                : new string[2] { "combo_flange_girder_plate_bolts_beam", "combo_flange_girder_plate_welds_beam" };
            string[] plateCombosRight = web
                ? new string[2] { "combo_web_girder_plate_bolts_beam_right", "combo_web_girder_plate_welds_beam_right" }
                : new string[2] { "combo_flange_girder_plate_bolts_beam", "combo_flange_girder_plate_welds_beam" };
            // The plate page takes left and right pictures and combos and two identical titles.
            // Its two sides then receive the sections page's section buttons, which is why
            // m_CtrlProfiles is built first.
            m_CtrlPlate = new UsrCtrlAngles(this, plateLeft, plateRight, plateCombosLeft, plateCombosRight, Data, Data.DialogType.plate, AppResources.ResourceManager, Texts.ROBOT_ToGirder, Texts.ROBOT_ToGirder);
            ((UsrCtrlPlate)m_CtrlPlate.rightControl).SetProperties(m_CtrlProfiles.RightSectionButton);
            ((UsrCtrlPlate)m_CtrlPlate.leftControl).SetProperties(m_CtrlProfiles.LeftSectionButton);

            // Eight angle pictures per side from the web or flange set; the combos below line up
            // with them by index.
            string[] anglesLeft = web
                ? new string[8] { "Girder_Web_Girder_Welded_Angles_ShortBeam_Welded_BeamLeft", "Girder_Web_Girder_Welded_Angles_LongBeam_Welded_BeamLeft", "Girder_Web_Girder_Welded_Angles_ShortBeam_Bolted_BeamLeft", "Girder_Web_Girder_Welded_Angles_LongBeam_Bolted_BeamLeft", "Girder_Web_Girder_Bolted_Angles_ShortBeam_Welded_BeamLeft", "Girder_Web_Girder_Bolted_Angles_LongBeam_Welded_BeamLeft", "Girder_Web_Girder_Bolted_Angles_ShortBeam_Bolted_BeamLeft", "Girder_Web_Girder_Bolted_Angles_LongBeam_Bolted_BeamLeft" }
                : new string[8] { "Girder_Flange_Girder_Bolted_Angles_ShortBeam_Bolted_BeamLeft", "Girder_Flange_Girder_Bolted_Angles_LongBeam_Welded_BeamLeft", "Girder_Flange_Girder_Bolted_Angles_ShortBeam_Bolted_BeamLeft", "Girder_Flange_Girder_Bolted_Angles_LongBeam_Bolted_BeamLeft", "Girder_Flange_Girder_Bolted_Angles_ShortBeam_Bolted_BeamLeft", "Girder_Flange_Girder_Bolted_Angles_LongBeam_Welded_BeamLeft", "Girder_Flange_Girder_Bolted_Angles_ShortBeam_Bolted_BeamLeft", "Girder_Flange_Girder_Bolted_Angles_LongBeam_Bolted_BeamLeft" };
            string[] anglesRight = web
                ? new string[8] { "Girder_Web_Girder_Welded_Angles_ShortBeam_Welded_BeamRight", "Girder_Web_Girder_Welded_Angles_LongBeam_Welded_BeamRight", "Girder_Web_Girder_Welded_Angles_ShortBeam_Bolted_BeamRight", "Girder_Web_Girder_Welded_Angles_LongBeam_Bolted_BeamRight", "Girder_Web_Girder_Bolted_Angles_ShortBeam_Welded_BeamRight", "Girder_Web_Girder_Bolted_Angles_LongBeam_Welded_BeamRight", "Girder_Web_Girder_Bolted_Angles_ShortBeam_Bolted_BeamRight", "Girder_Web_Girder_Bolted_Angles_LongBeam_Bolted_BeamRight" }
                : new string[8] { "Girder_Flange_Girder_Welded_Angles_ShortBeam_Welded_BeamRight", "Girder_Flange_Girder_Welded_Angles_LongBeam_Welded_BeamRight", "Girder_Flange_Girder_Welded_Angles_ShortBeam_Bolted_BeamRight", "Girder_Flange_Girder_Welded_Angles_LongBeam_Bolted_BeamRight", "Girder_Flange_Girder_Bolted_Angles_ShortBeam_Welded_BeamRight", "Girder_Flange_Girder_Bolted_Angles_LongBeam_Welded_BeamRight", "Girder_Flange_Girder_Bolted_Angles_ShortBeam_Bolted_BeamRight", "Girder_Flange_Girder_Bolted_Angles_LongBeam_Bolted_BeamRight" };
            string[] anglesCombosLeft = web
                ? new string[8] { "Angle_girder_Bolts", "Angle_girder_Welds", "Angle_beam_left_Bolts", "Angle_beam_left_Welds", "combo_angle_pos_long_arm_beam_left", "combo_angle_pos_short_arm_beam_left", "Combo_Angle_Long", "Combo_Angle_Short" }
                : new string[8] { "combo_flange_angle_girder_bolts", "combo_flange_angle_girder_welds", "combo_flange_girder_angle_bolts_beam", "combo_flange_girder_angle_welds_beam", "combo_flange_angle_pos_long_arm_beam", "combo_flange_angle_pos_short_arm_beam", "Combo_Angle_Long", "Combo_Angle_Short" };
            // For a flange beam, the right side takes the same array instance as the left side
            // rather than a copy.
            string[] anglesCombosRight = web
                ? new string[8] { "Angle_girder_Bolts", "Angle_girder_Welds", "Angle_beam_right_Bolts", "Angle_beam_right_Welds", "combo_angle_pos_long_arm_beam_right", "combo_angle_pos_short_arm_beam_right", "Combo_Angle_Long", "Combo_Angle_Short" }
                : anglesCombosLeft;
            // Uses a container constructor that takes a third picture array and one title. Like
            // the plate page, both sides then receive the section buttons.
            m_CtrlAngles = new UsrCtrlAngles(this, anglesLeft, anglesRight, anglesRight, anglesCombosLeft, anglesCombosRight, Data, Data.DialogType.angle, AppResources.ResourceManager, Texts.ROBOT_ToGirder);
            ((UsrCtrlAngle)m_CtrlAngles.rightControl).SetProperties(m_CtrlProfiles.RightSectionButton);
            ((UsrCtrlAngle)m_CtrlAngles.leftControl).SetProperties(m_CtrlProfiles.LeftSectionButton);

            // Sixteen generated names per side; see SeatPictures for their order.
            string[] seatsLeft = SeatPictures("SeatsLeft");
            string[] seatsRight = SeatPictures("SeatsRight");
            string[] seatsCombos = new string[6] { "combo_girder_web_bolts_table_up", "combo_girder_web_welds_table_up", "combo_bolts_table_beam_right", "combo_welds_table_beam_right", "combo_girder_web_table_up_pos_short_beam_right", "combo_girder_web_table_up_pos_long_beam_right" };
            // Only one combo array is given, as the left combos; the right combos are null.
            m_CtrlSeats = new UsrCtrlAngles(this, seatsLeft, seatsRight, seatsCombos, null, Data, Data.DialogType.seat, AppResources.ResourceManager, Texts.ROBOT_ToGirder, Texts.ROBOT_ToGirder);

            // Four stiffener pictures per side; the same combo array serves both sides.
            string[] stiffLeft = new string[4] { "GirderWeb_StiffShort_BoltedBeamLeft", "GirderWeb_StiffShort_WeldedBeamLeft", "GirderWeb_StiffLong_BoltedBeamLeft", "GirderWeb_StiffLong_WeldedBeamLeft" };
            string[] stiffRight = new string[4] { "GirderWeb_StiffShort_BoltedBeamRight", "GirderWeb_StiffShort_WeldedBeamRight", "GirderWeb_StiffLong_BoltedBeamRight", "GirderWeb_StiffLong_WeldedBeamRight" };
            string[] stiffCombos = new string[4] { "combo_stiff_short_bolts", "combo_stiff_short_weld", "combo_stiff_long_bolts", "combo_stiff_long_weld" };
            m_CtrlStiff = new UsrCtrlAngles(this, stiffLeft, stiffRight, stiffCombos, stiffCombos, Data, Data.DialogType.stiffener, AppResources.ResourceManager, Texts.ROBOT_ToGirder, Texts.ROBOT_ToGirder);

            // All 13 pictures for the angle bolts page go in one array. The bolt containers get no
            // right-side, combo or second picture arrays, so those arguments are null.
            string[] angleBolts = new string[13]
            {
                "Girder_Web_Bolts_Angle_BeamLeft", "Girder_Web_Bolts_Main_Angle", "Girder_Web_Bolts_Angle_BeamRight", "Girder_Flange_Bolts_Main_Angle", "Girder_Flange_Bolts_Angle_BeamRight",
                "Girder_Web_Bolts_Main_Angle_Short_CM66", "Girder_Web_Bolts_Main_Angle_Long_CM66", "Girder_Web_Bolts_Angle_Short_Beam_CM66", "Girder_Web_Bolts_Angle_Long_Beam_CM66",
                "Girder_Flange_Bolts_Main_Angle_Short_CM66", "Girder_Flange_Bolts_Main_Angle_Long_CM66", "Girder_Flange_Bolts_Angle_Short_Beam_CM66", "Girder_Flange_Bolts_Angle_Long_Beam_CM66"
            };
            m_CtrlAngleBolts = new UsrCtrlAngles(this, angleBolts, null, null, null, Data, Data.DialogType.angle_bolts, AppResources.ResourceManager, Texts.ROBOT_ToGirder, Texts.ROBOT_ToGirder);

            // The literal "NULL" entries sit at indexes 1 and 3, so the right web picture is at
            // index 2 and the flange picture at index 4.
            string[] plateBolts = new string[5] { "Girder_Web_Bolts_Plate_BeamLeft", "NULL", "Girder_Web_Bolts_Plate_BeamRight", "NULL", "Girder_Flange_Bolts_Plate_BeamRight" };
            m_CtrlBoltsPlate = new UsrCtrlAngles(this, plateBolts, null, null, null, Data, Data.DialogType.plate_bolts, AppResources.ResourceManager, Texts.ROBOT_ToGirder, Texts.ROBOT_ToGirder);

            string[] stiffBolts = new string[4] { "Girder_Web_Bolts_StiffShort_BeamLeft", "Girder_Web_Bolts_StiffLong_BeamLeft", "Girder_Web_Bolts_StiffShort_BeamRight", "Girder_Web_Bolts_StiffLong_BeamRight" };
            m_CtrlBoltsStiff = new UsrCtrlAngles(this, stiffBolts, null, null, null, Data, Data.DialogType.stiff_bolts, AppResources.ResourceManager, Texts.ROBOT_ToGirder, Texts.ROBOT_ToGirder);

            // Five seat bolt pictures; indexes 1 and 3, and indexes 2 and 4, hold the same names.
            string[] seatBolts = new string[5] { "Bolts_Seat_BeamLeft", "Bolts_Main_SeatL", "Bolts_Seat_BeamRight", "Bolts_Main_SeatL", "Bolts_Seat_BeamRight" };
            m_CtrlBoltsSeats = new UsrCtrlAngles(this, seatBolts, null, null, null, Data, Data.DialogType.seat_bolts, AppResources.ResourceManager, Texts.ROBOT_ToGirder, Texts.ROBOT_ToGirder);

            // Nine weld pictures per side, kept at matching indexes in the left and right arrays.
            string[] weldsLeft = new string[9] { "Girder_Web_Welds_Butt_Plate_BeamLeft_Bolted", "Girder_Web_Welds_Butt_Plate_BeamLeft", "Girder_Web_Welds_Fillet_Plate_BeamLeft_Bolted", "Girder_Web_Welds_Fillet_Plate_BeamLeft", "Girder_Web_Welds_Angle_BeamLeft", "Girder_Web_Welds_Bolted_Angle_BeamLeft", "Girder_Web_Welds_Angle_BeamLeft_Bolted", "Girder_Web_Welds_StiffShort_BeamLeft", "Girder_Web_Welds_StiffLong_BeamLeft" };
            string[] weldsRight = new string[9] { "Girder_Web_Welds_Butt_Plate_BeamRight_Bolted", "Girder_Web_Welds_Butt_Plate_BeamRight", "Girder_Web_Welds_Fillet_Plate_BeamRight_Bolted", "Girder_Web_Welds_Fillet_Plate_BeamRight", "Girder_Web_Welds_Angle_BeamRight", "Girder_Web_Welds_Bolted_Angle_BeamRight", "Girder_Web_Welds_Angle_BeamRight_Bolted", "Girder_Web_Welds_StiffShort_BeamRight", "Girder_Web_Welds_StiffLong_BeamRight" };
            // The welds page is the only container given two different titles, the girder title
            // and the angle welds title.
            m_CtrlWelds = new UsrCtrlAngles(this, weldsLeft, weldsRight, null, null, Data, Data.DialogType.weld, AppResources.ResourceManager, Texts.ROBOT_Girder, Texts.ROBOT_Girder_Angle_Welds);

            // Only index 0 names a picture on each side; the other eight slots hold the literal
            // "NULL".
            string[] sbWeldsLeft = new string[9] { "Girder_Web_Welds_Seats_BeamLeft", "NULL", "NULL", "NULL", "NULL", "NULL", "NULL", "NULL", "NULL" };
            string[] sbWeldsRight = new string[9] { "Girder_Web_Welds_Seats_BeamRight", "NULL", "NULL", "NULL", "NULL", "NULL", "NULL", "NULL", "NULL" };
            m_CtrlSBWelds = new UsrCtrlAngles(this, sbWeldsLeft, sbWeldsRight, null, null, Data, Data.DialogType.sb_weld, AppResources.ResourceManager, Texts.ROBOT_Girder, Texts.ROBOT_Girder);
        }

        /// <summary>
        /// The 16 seat pictures of one side, ordered as BitmapManagerSeat reads them: upper seat to
        /// main (bolted, welded), upper seat to beam, lower seat to main, lower seat to beam.
        /// </summary>
        private static string[] SeatPictures(string side)
        {
            // Four nested loops over the two fixings produce 2×2×2×2 = 16 names, with the
            // lower-seat-to-beam loop varying fastest. Index 0 is side +
            // "_Up_bolted_main_bolted_beam_Down_bolted_main_bolted_beam", index 1 ends in
            // "welded_beam", and index 8 is the first with the upper seat welded to main.
            string[] fix = new string[2] { "bolted", "welded" };
            // The size must equal two to the fourth power, or names[i++] would run past the end; a
            // third fixing value would need 81 slots.
            string[] names = new string[16];
            int i = 0;
            foreach (string upMain in fix)
                foreach (string upBeam in fix)
                    foreach (string downMain in fix)
                        foreach (string downBeam in fix)
                            names[i++] = side + "_Up_" + upMain + "_main_" + upBeam + "_beam_Down_" + downMain + "_main_" + downBeam + "_beam";
            return names;
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            // Each page sets up its own layout before it is registered below.
            m_CtrlSelElem.SetLayout();
            m_CtrlProfiles.SetLayout();
            m_CtrlAngles.SetLayout();
            m_CtrlPlate.SetLayout();
            m_CtrlSeats.SetLayout();
            m_CtrlStiff.SetLayout();
            m_CtrlWelds.SetLayout();
            m_CtrlSBWelds.SetLayout();
            m_CtrlAngleBolts.SetLayout();
            m_CtrlBoltsPlate.SetLayout();
            m_CtrlBoltsSeats.SetLayout();
            m_CtrlBoltsStiff.SetLayout();
            // All twelve page controls returned by Pages are hidden before they are added to the
            // layout.
            foreach (Control page in Pages())
            {
                page.Visible = false;
            }
            // Both the print command and its separator are hidden from the toolbar.
            UI.HideCommand("ToolStripSeparatorBPrint");
            UI.HideCommand("ToolStripMenuItemPrint");

            // The options are assigned once and then three more bits are OR-ed in; an assignment
            // after the ORs would drop them.
            Layout.ConstOptions = 14336L;
            Layout.ConstOptions |= 1L;
            Layout.ConstOptions |= 16384L;
            Layout.ConstOptions |= 65536L;

            // The order arguments 0 to 11 give the page order, which matches the order of the
            // controls in Pages.
            AddPage(Data.LNames.selection, Texts.Layout_Geometry, m_CtrlSelElem, 0);
            AddPage(Data.LNames.profiles, Texts.Layout_Sections, m_CtrlProfiles, 1);
            AddPage(Data.LNames.angles, Texts.Layout_Angles, m_CtrlAngles, 2);
            AddPage(Data.LNames.plate, Texts.Layout_Plate, m_CtrlPlate, 3);
            AddPage(Data.LNames.seats, Texts.Layout_Seats, m_CtrlSeats, 4);
            AddPage(Data.LNames.stiffeners, Texts.Layout_Stiffeners, m_CtrlStiff, 5);
            AddPage(Data.LNames.welds, Texts.Layout_Welds, m_CtrlWelds, 6);
            AddPage(Data.LNames.sb_welds, Texts.Layout_Seat_Welds, m_CtrlSBWelds, 7);
            AddPage(Data.LNames.angle_bolts, Texts.Layout_BoltsAngle, m_CtrlAngleBolts, 8);
            AddPage(Data.LNames.plate_bolts, Texts.Layout_BoltsPlate, m_CtrlBoltsPlate, 9);
            AddPage(Data.LNames.seat_bolts, Texts.Layout_BoltsSeats, m_CtrlBoltsSeats, 10);
            AddPage(Data.LNames.stiff_bolts, Texts.Layout_BoltsStiff, m_CtrlBoltsStiff, 11);
            // The items now exist, so SetVisibleLayouts passes its guard and hides the pages of
            // components that are not selected.
            SetVisibleLayouts();
        }

        /// <summary>
        /// The item name is the enum's ToString value, the same string SetVisibleLayouts and
        /// SelectLayout look up by.
        /// </summary>
        private void AddPage(Data.LNames name, string text, Control page, int order)
        {
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, name.ToString(), "", text, 2L, page, null, order));
        }

        /// <summary>
        /// Returns a new array read from the fields at call time, so it holds the pages only after
        /// OnCreateDialogs.
        /// </summary>
        private Control[] Pages()
        {
            return new Control[] { m_CtrlSelElem, m_CtrlProfiles, m_CtrlAngles, m_CtrlPlate, m_CtrlSeats, m_CtrlStiff, m_CtrlWelds, m_CtrlSBWelds, m_CtrlAngleBolts, m_CtrlBoltsPlate, m_CtrlBoltsSeats, m_CtrlBoltsStiff };
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            // Pages are filled before the selection page is chosen, so the first page shown
            // already holds current values.
            SetDialogs();
            Layout.SelectLayout(Data.LNames.selection.ToString());
            // The saved window position comes from the Robot application, so it is applied only
            // under Robot.
            if (IsRobot)
            {
                LocateComponent();
            }
        }

        public override void OnSetData()
        {
            base.OnSetData();
            // Every page's SetData is called in the order the pages are registered.
            m_CtrlSelElem.SetData();
            m_CtrlProfiles.SetData();
            m_CtrlAngles.SetData();
            m_CtrlPlate.SetData();
            m_CtrlSeats.SetData();
            m_CtrlStiff.SetData();
            m_CtrlWelds.SetData();
            m_CtrlSBWelds.SetData();
            m_CtrlAngleBolts.SetData();
            m_CtrlBoltsPlate.SetData();
            m_CtrlBoltsSeats.SetData();
            m_CtrlBoltsStiff.SetData();
            // Under Robot, CheckData runs last, after all pages have finished their SetData calls.
            if (IsRobot)
            {
                m_RobotFactory.CheckData();
            }
        }

        public override void OnRun()
        {
            base.OnRun();
            // Runs only under Robot and once the factory exists.
            if (IsRobot && m_RobotFactory != null)
            {
                // The flag brackets Run, so a RASS:Refresh notice handled while Run is in progress
                // is ignored.
                onRunFlag = true;
                m_RobotFactory.Run();
                onRunFlag = false;
            }
            // After the run, the left side is copied again from the right for a symmetrical joint,
            // and the left controls are locked or unlocked to match.
            CopyRightToLeft(Data.Selection.symmetrical);
        }

        public override bool OnCanClose(REXCanCloseType Type)
        {
            // Check and Close requests are always allowed without asking the base class; every
            // other request type goes to the base.
            if (Type == REXCanCloseType.Check || Type == REXCanCloseType.Close)
            {
                return true;
            }
            return base.OnCanClose(Type);
        }

        /// <summary>
        /// Two names are answered from their own properties; any other name is looked up in Texts,
        /// and ResourceManager.GetString returns null for a name it does not hold.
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

        /// <summary>
        /// The host's requests: whether to show the window, and the "RASS:" notices (refresh,
        /// parameters, code, materials, units, joint names) that reload the joint or the pages.
        /// </summary>
        public override object Command(ref REXCommand CommandStruct)
        {
            // Under Robot the UserInterface query answers whether RunContext equals "". For other
            // hosts it returns null without reaching base.Command.
            if (CommandStruct.Command == REXCommandType.Query && CommandStruct.CommandObject is string question && question == "UserInterface")
            {
                if (IsRobot)
                {
                    return ExtensionContext.Control.RunContext == "";
                }
                return null;
            }
            // Host notices arrive as strings; any notice not matched below is passed through
            // unchanged.
            if (CommandStruct.Command == REXCommandType.OvOther && CommandStruct.CommandObject is string command)
            {
                // Refresh does the fullest reload: factory, image list, page visibility, page
                // contents and window position, in that order. It is skipped while onRunFlag is
                // set.
                if (!onRunFlag && command == "RASS:Refresh")
                {
                    m_RobotFactory.Reload();
                    m_ControlRef.SetImageList();
                    SetVisibleLayouts();
                    SetDialogs();
                    LocateComponent();
                }
                else if (command == "RASS:UpdateParams")
                {
                    // Parameter and code changes reload the joint from the factory before
                    // refreshing the pages, so the pages show the reloaded values.
                    m_RobotFactory.Reload();
                    SetDialogs();
                }
                else if (command == "RASS:CodeChanged")
                {
                    m_RobotFactory.Reload();
                    SetDialogs();
                }
                else if (command == "RASS:MaterialsChanged")
                {
                    // A materials change refreshes the pages only, without reloading the joint.
                    SetDialogs();
                }
                else if (command == "RASS:UnitsChanged")
                {
                    // A units change goes through OnPreferencesChanged, so it is bracketed by the
                    // DFM calls.
                    OnPreferencesChanged();
                }
                else if (command == "RASS:UpdateJointsNoName")
                {
                    m_CtrlSelElem.m_UsrCtrlRobotJointNoName.UpdateJointsNoName();
                }
            }
            // Every command other than the UserInterface query reaches the base class, including
            // the notices handled above.
            return base.Command(ref CommandStruct);
        }

        /// <summary>
        /// Creates the main control once and returns the same instance afterwards; GetControl
        /// returns it too.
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
        /// Creates the form once; LocateComponent and the window title use it only after this has
        /// run.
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

        public override void OnPreferencesChanged()
        {
            // The base call sits between the DFM before and after calls, and the order must not
            // change.
            DFM.BeforeParamsChange();
            base.OnPreferencesChanged();
            DFM.AfterParamsChange();
        }

        public override REXResults GetResults()
        {
            return m_ResultsRef;
        }

        public override REXData GetData()
        {
            return m_DataRef;
        }

        #endregion

        /// <summary>
        /// Every error is logged; a fatal one is also shown in a message box and the host's errors
        /// dialog is not shown again for it.
        /// </summary>
        public void GenerateError(string s, REXErrorLevel level)
        {
            // Every level is logged under the same key, "MyError".
            System.SystemBase.Errors.AddError("MyError", s, null, level);
            if (level == REXErrorLevel.Critical)
            {
                // The message box gets the extension's window as its parent and the module
                // description as its caption.
                MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), s, Texts.REX_ModuleDescription, MessageBoxButtons.OK);
                // After a critical error has been shown here, the host's own errors dialog is
                // turned off.
                ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }

        private void SetDialogs()
        {
            setDialogFlag = true;
            m_CtrlSelElem.SetDialog();
            // The sections page and the two angle pages get joint objects only when a factory and
            // its joint beam exist. Without them, the container refreshes below still run.
            if (m_RobotFactory != null && m_RobotFactory.JointBeam != null)
            {
                m_CtrlProfiles.SetDialog(RobotFactory.JointInfo, RobotFactory.Girder, RobotFactory.BeamRight, RobotFactory.BeamLeft);
                ((UsrCtrlAngle)m_CtrlAngles.leftControl).SetDialog(GetJointInfo(), GetLeftAngle());
                ((UsrCtrlAngle)m_CtrlAngles.rightControl).SetDialog(GetJointInfo(), GetRightAngle());
            }
            // All ten containers are refreshed in page order.
            m_CtrlAngles.SetDialog();
            m_CtrlPlate.SetDialog();
            m_CtrlSeats.SetDialog();
            m_CtrlStiff.SetDialog();
            m_CtrlWelds.SetDialog();
            m_CtrlSBWelds.SetDialog();
            m_CtrlAngleBolts.SetDialog();
            m_CtrlBoltsPlate.SetDialog();
            m_CtrlBoltsSeats.SetDialog();
            m_CtrlBoltsStiff.SetDialog();
            // The flag is cleared before the title is set, because setting the title touches no
            // page.
            setDialogFlag = false;
            // The window title depends on the code name, so it is set after every page is
            // refreshed.
            SetCodeDependentDialogs();
        }

        /// <summary>
        /// The window title: the web or flange text, " - " and the code name.
        /// </summary>
        private void SetCodeDependentDialogs()
        {
            // Runs only under Robot once the form exists; a web beam gives the ROBOT_B2G_Web text,
            // then " - ", then the factory's CodeName.
            if (IsRobot && m_FormRef != null)
            {
                m_FormRef.Text = (m_DataRef.Selection.beamType == Data.SelectionParams.BeamType.web ? Texts.ROBOT_B2G_Web : Texts.ROBOT_B2G_Flange)
                    + " - " + m_RobotFactory.CodeName;
            }
        }

        /// <summary>
        /// The host gives the saved dialog position, and the window is moved there.
        /// </summary>
        public void LocateComponent()
        {
            // Does nothing until GetForm has created the window.
            if (m_FormRef == null)
            {
                return;
            }
            // The position is passed by ref, so the call can write it into Data.Global.Location;
            // false is passed as is.
            RobotLayout.DialogLocation(m_RobotFactory.m_RobotApp, ref m_DataRef.Global.Location, false);
            // The stored X and Y are copied into a new Point for the form.
            m_FormRef.Location = new Point(m_DataRef.Global.Location.X, m_DataRef.Global.Location.Y);
        }
    }
}
