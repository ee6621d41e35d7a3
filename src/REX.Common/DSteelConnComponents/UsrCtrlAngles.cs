using System;
using System.Resources;
using System.Collections.Generic;
using System.Windows.Forms;

using REX.Common;
using REX.Common.Robot.Tools;
using REX.Controls.Forms;

using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
    /// <summary>
    /// Class implementing the Angles dialog.
    /// </summary>
    public partial class UsrCtrlAngles : REXExtensionControl, RassExtensionDialInterface
    {
        #region ..... Internal functions .....

        #region ... Constructor, dialog/data init ...

        /// <summary>
        /// Dialog class constructor
        /// </summary>
        /// <param name="Ext">Parent extension class</param>
        public UsrCtrlAngles(REXExtension Ext,
            string[] left_list,  string[] right_list, string[] right_list_old_code,
            string[] left_combos, string[] right_combos, 
            Data data, Data.DialogType type, ResourceManager ResourceManager, string mainText)
            : base(Ext)
        {
            // Must run first: pictureBox and the tab pages are created here, and the side editors
            // and bitmap managers built below are handed those instances.
            InitializeComponent();

            // Sets m_Data and m_ResourceManager, which the bitmap manager construction below
            // reads, and creates the lists that Add2Tabs fills.
            InitializeInternalFields(data, type, ResourceManager);

            // This constructor builds editors only for the angle type; for any other type no
            // editors are created and m_allPages and m_allTabPages stay empty.
            if (type == Data.DialogType.angle)
            {
                // The left editor works on data.AngleLeft and on the whole data, both passed by
                // ref; the true argument marks the left side, while the right editor below gets
                // false. Both bitmap managers draw into the same pictureBox.
                leftControl = new UsrCtrlAngle(base.ThisExtension,
                new BitmapManagerAngle(pictureBox, left_list, left_list, left_combos, m_ResourceManager, m_Data.Global.code), ref data.AngleLeft, ref data, true, mainText);

                // The right bitmap manager receives right_list_old_code as its second list, while
                // the left one above receives left_list in both list positions.
                rightControl = new UsrCtrlAngle(base.ThisExtension,
                    new BitmapManagerAngle(pictureBox, right_list, right_list_old_code, right_combos, m_ResourceManager, m_Data.Global.code), ref data.AngleRight, ref data, false, mainText);

                // Two editors were built, so only the left and right tab pages are registered and
                // MainTabPage is not used.
                Add2Tabs();
            }
        }

        /// <summary>
        /// Dialog class constructor
        /// </summary>
        /// <param name="Ext">Parent extension class</param>
        public UsrCtrlAngles(REXExtension Ext,
            string[] left_list, string[] right_list,
            string[] left_combos, string[] right_combos, 
            Data data, Data.DialogType type, ResourceManager ResourceManager, string mainText, string mainToAngleText)
            : base(Ext)
        {
            InitializeComponent();

            InitializeInternalFields(data, type, ResourceManager);

            // Each case builds editors for one part of the joint. A type with no case here, such
            // as angle, leaves the editors null and the page lists empty.
            switch (type)
            {
                case Data.DialogType.plate:
                    {
                        // Plate editors get their own bitmap manager per side and edit
                        // PlatePlate/PlateRight by ref; the bool again marks the left side.
                        leftControl = new UsrCtrlPlate(base.ThisExtension,
                            new BitmapManagerPlate(pictureBox, left_list, left_combos, m_ResourceManager), ref data.PlateLeft, ref data, true, m_ResourceManager);

                        rightControl = new UsrCtrlPlate(base.ThisExtension,
                            new BitmapManagerPlate(pictureBox, right_list, right_combos, m_ResourceManager), ref data.PlateRight, ref data, false, m_ResourceManager);

                        Add2Tabs();
                        break;
                    }
                case Data.DialogType.seat:
                    {
                        // Seat editors are created with no arguments and configured through
                        // SetParameters, which takes data by ref and the shared pictureBox.
                        leftControl = new UsrCtrlSeats();
                        rightControl = new UsrCtrlSeats();

                        ((UsrCtrlSeats)leftControl).SetParameters(base.ThisExtension, pictureBox, left_list, left_combos, ref data, true, true, m_ResourceManager, mainText);

                        ((UsrCtrlSeats)rightControl).SetParameters(base.ThisExtension, pictureBox, right_list, left_combos, ref data, false, true, m_ResourceManager, mainText);

                        Add2Tabs();
                        break;
                    }
                case Data.DialogType.weld:
                    {
                        // Weld editors get the same side's weld, plate and angle data, plus both
                        // caption texts, mainText and mainToAngleText.
                        leftControl = new UsrCtrlWelds(base.ThisExtension, pictureBox, left_list,
                            data.WeldsLeft, ref data, data.PlateLeft, data.AngleLeft, true, m_ResourceManager, mainText, mainToAngleText);
                        rightControl = new UsrCtrlWelds(base.ThisExtension, pictureBox, right_list,
                            data.WeldsRight, ref data, data.PlateRight, data.AngleRight,
                            false, m_ResourceManager, mainText, mainToAngleText);
                        Add2Tabs();
                        break;
                    }
                case Data.DialogType.sb_weld:
                    {
                        // The seat and bracket weld editors edit SBWeldsLeft and SBWeldsRight by
                        // ref.
                        leftControl = new UsrCtrlSeatsBracketsWelds(base.ThisExtension, pictureBox, left_list, ref data, 
                            ref data.SBWeldsLeft, true, m_ResourceManager);
                        rightControl = new UsrCtrlSeatsBracketsWelds(base.ThisExtension, pictureBox, right_list, ref data, 
                            ref data.SBWeldsRight, false, m_ResourceManager);
                        Add2Tabs();
                        break;
                    }
                case Data.DialogType.stiffener:
                    {
                        // Stiffener editors receive the side's stiffener data and the whole data
                        // object, which is passed here without ref.
                        leftControl = new UsrCtrlStiffener(base.ThisExtension, pictureBox, left_list, left_combos, data.StiffLeft, data, true, m_ResourceManager);
                        rightControl = new UsrCtrlStiffener(base.ThisExtension, pictureBox, right_list, left_combos, data.StiffRight, data, false, m_ResourceManager);
                        Add2Tabs();
                        break;
                    }
                case Data.DialogType.bracket:
                    {
                        // Each bracket bitmap manager gets the same side's bracket data that its
                        // editor also receives.
                        leftControl = new UsrCtrlBrackets(base.ThisExtension,
                            new BitmapManagerBrackets(pictureBox, left_list, data.BracketLeft, m_ResourceManager), left_combos, data.BracketLeft, data, m_ResourceManager);

                        rightControl = new UsrCtrlBrackets(base.ThisExtension,
                new BitmapManagerBrackets(pictureBox, right_list, data.BracketRight, m_ResourceManager), right_combos, data.BracketRight, data, m_ResourceManager);

                        Add2Tabs();
                        break;
                    }
                case Data.DialogType.angle_bolts:
                    {
                        // Angle bolts have three editors: the main one is for bolts on the main
                        // member. The left editor takes its length from AngleLeft, while the main
                        // and right editors both use AngleRight.length.
                        leftControl = new UsrCtrlBolts();
                        mainControl = new UsrCtrlBolts();
                        rightControl = new UsrCtrlBolts();

                        ((UsrCtrlBolts)leftControl).SetParameters(base.ThisExtension, pictureBox, left_list,
                           data.AngleBoltsLeft, data, data.AngleLeft.length, Data.DialogType.angle_bolts, Data.Side.left, m_ResourceManager);

                        ((UsrCtrlBolts)mainControl).SetParameters(base.ThisExtension, pictureBox, left_list,
                           data.AngleBoltsMain, data, data.AngleRight.length, Data.DialogType.angle_bolts, Data.Side.main, m_ResourceManager);

                        ((UsrCtrlBolts)rightControl).SetParameters(base.ThisExtension, pictureBox, left_list,
                           data.AngleBoltsRight, data, data.AngleRight.length, Data.DialogType.angle_bolts, Data.Side.right, m_ResourceManager);

                        // Three editors exist, so the three tab pages are registered in left,
                        // main, right order.
                        Add3Tabs();
                        break;
                    }
                case Data.DialogType.plate_bolts:
                    {
                        // Plate bolt editors are passed the matching plate's height as their
                        // dimension.
                        leftControl = new UsrCtrlBolts();
                        rightControl = new UsrCtrlBolts();

                        ((UsrCtrlBolts)leftControl).SetParameters(base.ThisExtension, pictureBox, left_list,
                           data.PlateBoltsLeft, data, data.PlateLeft.height, Data.DialogType.plate_bolts, Data.Side.left, m_ResourceManager);

                        ((UsrCtrlBolts)rightControl).SetParameters(base.ThisExtension, pictureBox, left_list,
                           data.PlateBoltsRight, data, data.PlateRight.height, Data.DialogType.plate_bolts, Data.Side.right, m_ResourceManager);

                        Add2Tabs();
                        break;
                    }
                case Data.DialogType.stiff_bolts:
                    {
                        // Stiffener bolt editors are passed the matching stiffener's width as
                        // their dimension.
                        leftControl = new UsrCtrlBolts();
                        rightControl = new UsrCtrlBolts();

                        ((UsrCtrlBolts)leftControl).SetParameters(base.ThisExtension, pictureBox, left_list,
                           data.StiffBoltsLeft, data, data.StiffLeft.width, Data.DialogType.stiff_bolts, Data.Side.left, m_ResourceManager);

                        ((UsrCtrlBolts)rightControl).SetParameters(base.ThisExtension, pictureBox, left_list,
                           data.StiffBoltsRight, data, data.StiffRight.width, Data.DialogType.stiff_bolts, Data.Side.right, m_ResourceManager);

                        Add2Tabs();
                        break;
                    }
                case Data.DialogType.seat_bolts:
                    {
                        // Each seat bolt editor handles an upper and a lower bolt set, with the
                        // upper and lower seat lengths. The main and right editors both take their
                        // lengths from SeatRight.
                        leftControl = new UsrCtrlBoltsSeatsBrackets(base.ThisExtension, pictureBox, left_list, data,
                            Data.DialogType.seat_bolts, Data.Side.left, m_ResourceManager, data.SeatBoltsUpperLeft, data.SeatBoltsLowerLeft, data.SeatLeft.upper.length, data.SeatLeft.lower.length);

                        mainControl = new UsrCtrlBoltsSeatsBrackets(base.ThisExtension, pictureBox, left_list, data,
                            Data.DialogType.seat_bolts, Data.Side.main, m_ResourceManager, data.SeatBoltsUpperMain, data.SeatBoltsLowerMain, data.SeatRight.upper.length, data.SeatRight.lower.length);

                        rightControl = new UsrCtrlBoltsSeatsBrackets(base.ThisExtension, pictureBox, left_list, data,
                            Data.DialogType.seat_bolts, Data.Side.right, m_ResourceManager, data.SeatBoltsUpperRight, data.SeatBoltsLowerRight, data.SeatRight.upper.length, data.SeatRight.lower.length);

                        Add3Tabs();

                        break;
                    }
                case Data.DialogType.bracket_bolts:
                    {
                        // Here type is always bracket_bolts. The editors get the upper and lower
                        // bracket widths of their side; there is no main editor, so two tabs are
                        // used.
                        leftControl = new UsrCtrlBoltsSeatsBrackets(base.ThisExtension, pictureBox, left_list, data, type, Data.Side.left, m_ResourceManager, data.BracketBoltsUpperLeft, data.BracketBoltsLowerLeft, data.BracketLeft.upper.width, data.BracketLeft.lower.width);
                        rightControl = new UsrCtrlBoltsSeatsBrackets(base.ThisExtension, pictureBox, left_list, data, type, Data.Side.right, m_ResourceManager, data.BracketBoltsUpperRight, data.BracketBoltsLowerRight, data.BracketRight.upper.width, data.BracketRight.lower.width);
                        Add2Tabs();
                        break;
                    }
            }
        }

        /// <summary>
        /// Initializes dialog internal fields.
        /// This method has to be called before dialog controls are initialized.
        /// </summary>
        private void InitializeInternalFields(Data data, Data.DialogType type, ResourceManager ResourceManager)
        {
            m_Data = data;
            m_Type = type;

            // Fresh lists are needed because Add2Tabs and Add3Tabs call Clear and Insert on them
            // right after this method returns.
            m_allPages = new System.Collections.Generic.List<REXExtensionControl>();
            m_allTabPages = new List<TabPage>();
            m_ResourceManager = ResourceManager;
        }

        /// <summary>
        /// Places each editor inside its tab page and records them as left = 0, right = 1.
        /// Inserting at 0 and then 1 into a cleared list is the same as appending in that order.
        /// </summary>
        private void Add2Tabs()
        {
            LeftTabPage.Controls.Add(leftControl);
            RightTabPage.Controls.Add(rightControl);

            m_allPages.Clear();
            m_allPages.Insert(0, leftControl);
            m_allPages.Insert(1, rightControl);

            m_allTabPages.Clear();
            m_allTabPages.Insert(0, LeftTabPage);
            m_allTabPages.Insert(1, RightTabPage);
        }

        /// <summary>
        /// Same as Add2Tabs, but with the main editor at index 1, so the tabs are ordered left,
        /// main, right.
        /// </summary>
        private void Add3Tabs()
        {
            LeftTabPage.Controls.Add(leftControl);
            MainTabPage.Controls.Add(mainControl);
            RightTabPage.Controls.Add(rightControl);

            m_allPages.Clear();
            m_allPages.Insert(0, leftControl);
            m_allPages.Insert(1, mainControl);
            m_allPages.Insert(2, rightControl);

            m_allTabPages.Clear();
            m_allTabPages.Insert(0, LeftTabPage);
            m_allTabPages.Insert(1, MainTabPage);
            m_allTabPages.Insert(2, RightTabPage);
        }

        #endregion

        #region ... Others ...

        /// <summary>
        /// Determines if the appropriate group box should be shown
        /// </summary>
        public bool IsPageVisible(Data.DialogType type, Data.Side side)
        {
            // Reports from the current Data whether the tab for a side should be shown; the
            // VisibleChanged handler asks once each for left, main and right. Types with no case
            // return true. Within each handled type, a side with no case returns false, so only
            // angle_bolts and seat_bolts can show a main tab. Most left cases also require
            // Selection.beamExistLeft.
            switch (type)
            {
                case Data.DialogType.angle:
                    switch (side)
                    {
                        case Data.Side.left: return m_Data.AngleLeft.exist;
                        case Data.Side.right: return m_Data.AngleRight.exist;
                        default: return false;
                    }
                case Data.DialogType.plate:
                    switch (side)
                    {
                        case Data.Side.left: return m_Data.PlateLeft.exist;
                        case Data.Side.right: return m_Data.PlateRight.exist;
                        default: return false;
                    }
                case Data.DialogType.seat:
                    switch (side)
                    {
                        // Seat tabs are shown on both sides regardless of data.
                        case Data.Side.left: return true; // LeftSeat
                        case Data.Side.right: return true; // RightSeat
                        default: return false;
                    }
                case Data.DialogType.stiffener:
                    switch (side)
                    {
                        // The left stiffener tab needs both a left beam and the stiffener
                        // selection; the right tab needs only the selection.
                        case Data.Side.left: return m_Data.Selection.beamExistLeft && m_Data.Selection.stiff;
                        case Data.Side.right: return m_Data.Selection.stiff;
                        default: return false;
                    }
                case Data.DialogType.bracket:
                    switch (side)
                    {
                        case Data.Side.left: return m_Data.Selection.beamExistLeft && m_Data.Selection.stiff;
                        case Data.Side.right: return m_Data.Selection.stiff;
                        default: return false;
                    }
                case Data.DialogType.sb_weld:
                    // A seat side counts as welded if its lower part is welded to the beam or to
                    // the main member, or if its upper part exists and is welded to either.
                    // Example: lower joint2beam bolted and upper existing with joint2main welded
                    // gives true.
                    Data.SeatsParams sLeft = m_Data.SeatLeft, sRight = m_Data.SeatRight;
                    bool sLeftExist = (sLeft.lower.joint2beam == Data.FixType.welded || (sLeft.upper.exist && sLeft.upper.joint2beam == Data.FixType.welded) || sLeft.lower.joint2main == Data.FixType.welded || (sLeft.upper.exist && sLeft.upper.joint2main == Data.FixType.welded));

                    bool sRightExist = (sRight.lower.joint2beam == Data.FixType.welded || (sRight.upper.exist && sRight.upper.joint2beam == Data.FixType.welded) || sRight.lower.joint2main == Data.FixType.welded || (sRight.upper.exist && sRight.upper.joint2main == Data.FixType.welded));

                    bool bracketLeftExist = false, bracketRightExist = false;
                    // Brackets count only for the b2c connection type. For any other type both
                    // bracket flags stay false, so selecting stiffeners alone does not show the
                    // tab.
                    if (m_Data.Global.connectionType == Data.GlobalParams.ConnectionType.b2c)
                    {
                        bracketLeftExist = bracketRightExist = m_Data.Selection.stiff;
                    }

                    switch (side)
                    { 
                        // The left weld tab needs a left beam and either selected seats with welds
                        // or selected stiffeners with brackets; the right side has the same test
                        // without the beam check.
                        case Data.Side.left: return m_Data.Selection.beamExistLeft && ((m_Data.Selection.seat && sLeftExist) || (m_Data.Selection.stiff && bracketLeftExist));
                        case Data.Side.main: return false;
                        case Data.Side.right: return (m_Data.Selection.seat && sRightExist) || (m_Data.Selection.stiff && bracketRightExist);
                        default: return false;
                    }

                case Data.DialogType.weld:
                    switch (side)
                    {
                        // The weld tab shows when the side's angle exists and is welded at either
                        // end, when its plate exists in any form, or when the stiffener is
                        // selected and welded to the beam.
                        case Data.Side.left: return m_Data.Selection.beamExistLeft && ((m_Data.AngleLeft.exist && 
                                    (m_Data.AngleLeft.joint2beam == Data.FixType.welded || m_Data.AngleLeft.joint2main == Data.FixType.welded)) || 
                                    m_Data.PlateLeft.exist || (m_Data.Selection.stiff && m_Data.StiffLeft.joint2beam == Data.FixType.welded)); // LeftWelds
                        case Data.Side.right: return (m_Data.AngleRight.exist &&
                            (m_Data.AngleRight.joint2beam == Data.FixType.welded || m_Data.AngleRight.joint2main == Data.FixType.welded)) ||
                            m_Data.PlateRight.exist || (m_Data.Selection.stiff && m_Data.StiffRight.joint2beam == Data.FixType.welded); // RightWelds
                        default: return false;
                    }
                case Data.DialogType.angle_bolts:
                    switch (side)
                    {
                        // The main tab follows AngleRight.joint2main, while the left and right
                        // tabs follow each side's joint2beam.
                        case Data.Side.left: return m_Data.Selection.beamExistLeft && m_Data.Selection.angle && m_Data.AngleLeft.joint2beam == Data.FixType.bolted;
                        case Data.Side.main: return m_Data.Selection.angle && m_Data.AngleRight.joint2main == Data.FixType.bolted;
                        case Data.Side.right: return m_Data.Selection.angle && m_Data.AngleRight.joint2beam == Data.FixType.bolted;
                        default: return false;
                    }
                case Data.DialogType.plate_bolts:
                    switch (side)
                    {
                        case Data.Side.left: return m_Data.Selection.beamExistLeft && m_Data.Selection.plate && m_Data.PlateLeft.joint2beam == Data.FixType.bolted; // LeftPlate
                        case Data.Side.right: return m_Data.Selection.plate && m_Data.PlateRight.joint2beam == Data.FixType.bolted; // RightPlate
                        default: return false;
                    }
                case Data.DialogType.seat_bolts:
                    switch (side)
                    {
                        // A lower seat whose joint2beam is none counts the same as a bolted upper
                        // seat. Example: seat selected, beamExistLeft true and
                        // SeatLeft.lower.joint2beam none gives true.
                        case Data.Side.left: return m_Data.Selection.beamExistLeft && ((m_Data.Selection.seat && m_Data.SeatLeft.lower.joint2beam == Data.FixType.none) || (m_Data.Selection.seat && m_Data.SeatLeft.upper.joint2beam == Data.FixType.bolted)); // LeftSeatBolts
                        case Data.Side.main: return m_Data.Selection.seat && (m_Data.SeatRight.lower.joint2main == Data.FixType.none || m_Data.SeatRight.upper.joint2main == Data.FixType.bolted); // MainSeatBolts
                        case Data.Side.right: return m_Data.Selection.seat && (m_Data.SeatRight.lower.joint2beam == Data.FixType.none || m_Data.SeatRight.upper.joint2beam == Data.FixType.bolted); // RightSeatBolts
                        default: return false;
                    }
                case Data.DialogType.bracket_bolts:
                    switch (side)
                    {
                        case Data.Side.left: return m_Data.Selection.beamExistLeft && m_Data.Selection.stiff;
                        case Data.Side.right: return m_Data.Selection.stiff;
                        default: return false;
                    }
                case Data.DialogType.stiff_bolts:
                    switch (side)
                    {
                        case Data.Side.left: return m_Data.Selection.beamExistLeft && m_Data.Selection.stiff && m_Data.StiffLeft.joint2beam == Data.FixType.bolted;
                        case Data.Side.right: return m_Data.Selection.stiff && m_Data.StiffRight.joint2beam == Data.FixType.bolted;
                        default: return false;
                    }
                // Dialog types with no case are always shown.
                default: return true;
            }
        }

        /// <summary>
        /// Copy right side parameters to the left
        /// </summary>
        public void CopyRightToLeft()
        {
            // Works only when the joint is symmetrical. It first saves the right editor's fields
            // into m_Data, so the copy uses current input. It then copies each right-side block
            // onto its left counterpart for the current type, and finally reloads the left editor
            // from m_Data so it shows the copied values.
            if (m_Data.Selection.symmetrical)
            {
                ((RassExtensionDialInterface)rightControl).SetData();

                switch (m_Type)
                {
                    case Data.DialogType.angle:
                        m_Data.AngleLeft.Copy(m_Data.AngleRight);
                        break;
                    case Data.DialogType.bracket:
                        m_Data.BracketLeft.Copy(m_Data.BracketRight);
                        break;
                    case Data.DialogType.plate:
                        m_Data.PlateLeft.Copy(m_Data.PlateRight);
                        break;
                    case Data.DialogType.seat:
                        m_Data.SeatLeft.Copy(m_Data.SeatRight);
                        break;
                    case Data.DialogType.stiffener:
                        m_Data.StiffLeft.Copy(m_Data.StiffRight);
                        break;
                    case Data.DialogType.weld:
                        m_Data.WeldsLeft.Copy(m_Data.WeldsRight);
                        break;
                    case Data.DialogType.sb_weld:
                        m_Data.SBWeldsLeft.Copy(m_Data.SBWeldsRight);
                        break;
                    case Data.DialogType.angle_bolts:
                        m_Data.AngleBoltsLeft.Copy(m_Data.AngleBoltsRight);
                        break;
                    case Data.DialogType.plate_bolts:
                        m_Data.PlateBoltsLeft.Copy(m_Data.PlateBoltsRight);
                        break;
                    case Data.DialogType.seat_bolts:
                        // Seat bolts and bracket bolts keep separate upper and lower sets, so both
                        // are copied.
                        m_Data.SeatBoltsUpperLeft.Copy(m_Data.SeatBoltsUpperRight);
                        m_Data.SeatBoltsLowerLeft.Copy(m_Data.SeatBoltsLowerRight);
                        break;
                    case Data.DialogType.stiff_bolts:
                        m_Data.StiffBoltsLeft.Copy(m_Data.StiffBoltsRight);
                        break;
                    case Data.DialogType.bracket_bolts:
						m_Data.BracketBoltsLowerLeft.Copy(m_Data.BracketBoltsLowerRight);
                        m_Data.BracketBoltsUpperLeft.Copy(m_Data.BracketBoltsUpperRight);
                        break;
                }

                ((RassExtensionDialInterface)leftControl).SetDialog();
                
            }
        }
/// <summary>
        /// Sets dialog layout.This method can be used to change dialog layout,
        /// e.g. color scheme.This method is called within GetControl(),
        /// and when the layout manager runs, so it has to work fine in all cases.
        /// </summary>
        public void SetLayout()
        {
            // Adds the recorded tab pages to MainTabControl in list order, then lets each editor
            // apply its own layout.
            foreach(TabPage tab in m_allTabPages)
            {
                MainTabControl.Controls.Add(tab);
            }

            foreach(REXExtensionControl ctrl in m_allPages)
            {
                ((RassExtensionDialInterface)ctrl).SetLayout();
            }
        }

        /// <summary>
        /// Sets dialog.This method sets dialog data,
        /// (e.g.reads data from Extension to dialog).
        /// </summary>
        public void SetDialog()
        {
            // While this flag is set, UsrCtrlAngles_VisibleChanged returns at once, so visibility
            // changes made while editors reload do not rebuild the tabs.
            SetDialogFlag = true;

            // The host extension is cast to RassExtensionInterface to read joint information and
            // the current angle and seat pieces.
            RassExtensionInterface RExt = ((RassExtensionInterface)ThisExtension);

            switch(m_Type)
            {
                // Angle and seat editors are loaded through typed overloads that take joint info
                // and the side's pieces; every other type uses the parameterless SetDialog on each
                // recorded editor, main included.
                case Data.DialogType.angle:
                    {
                        ((UsrCtrlAngle)leftControl).SetDialog(RExt.GetJointInfo(), RExt.GetLeftAngle());
                        ((UsrCtrlAngle)rightControl).SetDialog(RExt.GetJointInfo(), RExt.GetRightAngle());
                        break;
                    } 
                case Data.DialogType.seat:
                    { 
                        ((UsrCtrlSeats)leftControl).SetDialog(RExt.GetJointInfo(), RExt.GetLUSeat(), RExt.GetLLSeat());
                        ((UsrCtrlSeats)rightControl).SetDialog(RExt.GetJointInfo(), RExt.GetRUSeat(), RExt.GetRLSeat());
                        break;
                    }
                default:
                    {
                        foreach(REXExtensionControl ctrl in m_allPages)
                        {
                            ((RassExtensionDialInterface)ctrl).SetDialog();
                        }
                        break;
                    }
            }

            // Cleared only after all editors are loaded, so later visibility changes rebuild the
            // tabs again.
            SetDialogFlag = false;
        }

        /// <summary>
        /// Sets dialog data.Reads the data from dialog
        /// and writes it to the Extension.
        /// </summary>
        public void SetData()
        {
            // Writes each editor's input back in recorded order: left, then main if present, then
            // right.
            foreach(REXExtensionControl ctrl in m_allPages)
            {
                ((RassExtensionDialInterface)ctrl).SetData();
            }
        }

        /// <summary>
        /// Determines if the dialog should be shown.
        /// </summary>
        /// <returns>Returns true if the dialog should be shown.</returns>
        public bool IsVisible()
        {
            // The container itself is always shown; individual tabs are filtered by IsPageVisible.
            return true;
        }


        #endregion

        #region ... Events ...
        /// <summary>
        /// A main editor is created only for the angle_bolts and seat_bolts types.
        /// </summary>
        private bool hasMainPage()
        {
            return mainControl != null;
        }
        /// <summary>
        /// Handles both VisibleChanged and Load. When hidden, it saves the selected tab. When
        /// shown, it either shows the right editor alone or rebuilds the tabs from IsPageVisible,
        /// then restores the selection.
        /// </summary>
        private void UsrCtrlAngles_VisibleChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
            {
                return;
            }

            // On hide, the current tab index is stored; an index of -1 (no selection) is stored as
            // 0.
            if (((UsrCtrlAngles)sender).Visible == false)
            {
                selectedPage = (MainTabControl.SelectedIndex >= 0) ? MainTabControl.SelectedIndex : 0;
                return;
            }

            // With no left beam and no main page, the tab control is hidden and the right editor
            // is placed directly on this control, so only that editor shows beside pictureBox.
            if (!m_Data.Selection.beamExistLeft && !hasMainPage())
            {
                MainTabControl.Visible = false;
                rightControl.Parent = this;
            }
            else
            {
                MainTabControl.Visible = true;
                // Moves the right editor back into its tab page, in case an earlier show placed it
                // directly on this control.
                rightControl.Parent = RightTabPage;

                // The page list is rebuilt from current data on every show, so it holds only the
                // tabs now visible, still in left, main, right order.
                m_allTabPages.Clear();

                if (IsPageVisible(m_Type, Data.Side.left)) m_allTabPages.Add(LeftTabPage);
                if (IsPageVisible(m_Type, Data.Side.main)) m_allTabPages.Add(MainTabPage);
                if (IsPageVisible(m_Type, Data.Side.right)) m_allTabPages.Add(RightTabPage);

                // Removing all tabs first means pages hidden by the new data do not remain from
                // the previous show.
                MainTabControl.Controls.Clear();
                foreach (var tab in m_allTabPages)
                    MainTabControl.Controls.Add(tab);
            }

            // Applies the index saved at the last hide; it is 0 before any hide. It is applied
            // even when the tab control is hidden.
            MainTabControl.SelectedIndex = selectedPage;

        }
        #endregion

        #endregion
    }
}
