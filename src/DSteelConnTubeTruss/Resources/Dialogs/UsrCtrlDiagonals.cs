/*
 * Shows a layered preview of a tube truss joint beside two diagonal bar editors, left and right,
 * which the constructor binds to parts of the shared Data object and to a callback on this control
 * each. Each bar's callback, and each visibility change outside SetDialog, leads to
 * SetProperPicture. That method reads the joint type, section shape codes, bracket and plate flags
 * and the g values from m_Data, lets the private Draw helpers pick one resource image per layer,
 * and stacks those layers on a new bitmap for pictureBox. The chord layer alone comes from
 * m_ChordType, so ChordType has to be assigned before the first redraw, and the picture box must
 * already have a nonzero size. The other public methods pass layout, dialog, parameter, data,
 * info-section and gap calls to both bars in turn, left then right, and none of them calls
 * SetProperPicture itself.
 */
using REX.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    public partial class UsrCtrlDiagonals : REXExtensionControl
    {
        /// <summary>
        /// Tolerance for the gap tests. A gap, or a sum of two gaps, below this value counts as
        /// overlap.
        /// </summary>
        private const double EPS_DISTANCE = 1e-06;
        /// <summary>
        /// Section shapeType codes treated as tubes. A member with either code gets the _O images;
        /// any other code gets the _R images.
        /// </summary>
        private const int SHAPE_TUBE_ROUND = 36;
        private const int SHAPE_TUBE_OVAL = 93;

        /// <summary>
        /// Taken from the extension once, in the constructor. The bars are given its diagLeft or
        /// diagLeftLower and its diagRight members, and every Draw helper reads this object again
        /// on each redraw, so the preview follows whatever values it holds when SetProperPicture
        /// runs.
        /// </summary>
        private Data m_Data;
        private REXDFM m_dfm;
        /// <summary>
        /// Joint type as last set through JointType, seeded from m_Data.global.tubeType in the
        /// constructor. It drives only the enabled state and the captions of the two groups. The
        /// picture and the left bar's binding go by m_Data.global.tubeType, so the two can disagree
        /// when JointType is given a value that differs from the data.
        /// </summary>
        private Data.TubeType m_Type;
        /// <summary>
        /// Chord profile for the base layer and for the choice between the _I and _R bracket
        /// images. Until ChordType is assigned it keeps the enum's default value.
        /// </summary>
        private Data.ChordProfType m_ChordType;
        /// <summary>
        /// True only while SetDialog is loading the bars; UsrCtrlDiagonals_VisibleChanged reads it
        /// to skip its redraw.
        /// </summary>
        private bool onSetDialogFlag;

        #region Properties

        /// <summary>
        /// Switches which bars can be edited and which captions the groups show. It does not redraw
        /// the preview, which reads m_Data.global.tubeType rather than m_Type.
        /// </summary>
        public Data.TubeType JointType
        {
            get { return m_Type; }
            set
            {
                bool bLeft = true;
                bool bRight = true;

                // Any value other than the five named types disables the left side and enables the
                // right, because only the left test lists its types explicitly.
                m_Type = value;

                // A left diagonal exists only for K, KT and X, and a right diagonal for every type
                // except Y. This matches the drawing helpers, which give no left layers for N and
                // Y.
                bLeft = (m_Type == Data.TubeType.tube_K) || (m_Type == Data.TubeType.tube_KT) || (m_Type == Data.TubeType.tube_X);
                bRight = (m_Type != Data.TubeType.tube_Y);

                // Disabling the group box also disables the controls inside it, and the bar is
                // told separately through SetEnabled. The binding made in the constructor is
                // untouched, so a disabled side still works on the same data once it is enabled
                // again. For example, tube_N gives bLeft false and bRight true: the left group is
                // disabled and the right stays editable.
                LeftDiagGroupBox.Enabled = bLeft;
                LeftUsrCtrlDiagonalBar.SetEnabled(bLeft);
                LeftUsrCtrlDiagonalBar.SetRangeForAngle();

                // For tube_Y both flags are false, so both groups are disabled, even though
                // DrawDiagRight still produces right diagonal layers for Y.
                RightDiagGroupBox.Enabled = bRight;
                RightUsrCtrlDiagonalBar.SetEnabled(bRight);
                RightUsrCtrlDiagonalBar.SetRangeForAngle();

                // X joints use the lower and upper captions instead of left and right, in line
                // with the left bar editing the lower-left diagonal.
                if (m_Type == Data.TubeType.tube_X)
                {
                    LeftDiagGroupBox.Text = Resources.Strings.Texts.ROBOT_DiagonalLower;
                    RightDiagGroupBox.Text = Resources.Strings.Texts.ROBOT_DiagonalUpper;
                }
                else
                {
                    // Every type other than X gets the left and right captions, including N and Y,
                    // whose groups may be disabled.
                    LeftDiagGroupBox.Text = Resources.Strings.Texts.ROBOT_DiagonalLeft;
                    RightDiagGroupBox.Text = Resources.Strings.Texts.ROBOT_DiagonalRight;
                }
            }
        }

        /// <summary>
        /// The setter only stores the value; the picture changes at the next SetProperPicture.
        /// </summary>
        public Data.ChordProfType ChordType
        {
            set
            {
                if (m_ChordType != value)
                {
                    m_ChordType = value;
                }
            }
            get { return m_ChordType; }
        }
        #endregion Properties
        /// <summary>
        /// Ext must be the Extension type, because it is cast to Extension for Data and DFM. Any
        /// other REXExtension makes the cast throw InvalidCastException before InitializeComponent
        /// runs.
        /// </summary>
        public UsrCtrlDiagonals(REXExtension Ext)
            : base(Ext)
        {
            m_Data = ((Extension)Ext).Data;
            m_dfm = ((Extension)Ext).DFM;
            // The joint type is read once here to choose the left bar's data. Setting JointType
            // later changes only m_Type and the controls, not this binding.
            m_Type = m_Data.global.tubeType;

            InitializeComponent();

            // For X joints the left bar edits diagLeftLower instead of diagLeft, while the right
            // bar always edits diagRight. The bars only exist after InitializeComponent, so this
            // must come after it.
            if (m_Type == Data.TubeType.tube_X)
            {
                // The 1 here and the 2 below tell the two bars apart. Each bar gets its own
                // callback, so any change in a bar redraws the preview.
                LeftUsrCtrlDiagonalBar.Initialize(1, Ext, m_Data.diagLeftLower, new REX.Common.Robot.Components.SetDialogDelegate(SetParamsDiagLeft));
            }
            else
            {
                LeftUsrCtrlDiagonalBar.Initialize(1, Ext, m_Data.diagLeft, new REX.Common.Robot.Components.SetDialogDelegate(SetParamsDiagLeft));
            }
            // The right bar is bound to diagRight for every joint type, X included, which is why
            // DrawDiagRightForTypeX reads diagRight for its section shape.
            RightUsrCtrlDiagonalBar.Initialize(2, Ext, m_Data.diagRight, new REX.Common.Robot.Components.SetDialogDelegate(SetParamsDiagRight));
        }

        /// <summary>
        /// Passes the call to both bars, left first; nothing here touches the picture.
        /// </summary>
        public void SetLayout()
        {
            LeftUsrCtrlDiagonalBar.SetLayout();
            RightUsrCtrlDiagonalBar.SetLayout();
        }

        /// <summary>
        /// Callers pass all three profiles, but only two are used: diagLeftLower or diagLeft,
        /// depending on m_Data.global.tubeType, and diagRight. The flag gates only
        /// UsrCtrlDiagonals_VisibleChanged. SetParamsDiagLeft and SetParamsDiagRight do not check
        /// it, so if a bar calls its callback while it is loading, that redraw still runs.
        /// </summary>
        public void SetDialog(RobotOM.RJointConnectionInfo jointInfo, RobotOM.RJointProfile diagLeftLower,
            RobotOM.RJointProfile diagLeft, RobotOM.RJointProfile diagRight)
        {
            // Set while the two bars are loaded from the joint, so that VisibleChanged does not
            // redraw the picture between the left and right loads. It is cleared afterwards so
            // later visibility changes redraw again. If either bar's SetDialog throws, the flag
            // stays set and visibility changes stop redrawing.
            onSetDialogFlag = true;
            // For X joints the left bar is filled from the lower-left profile, matching the data
            // it was bound to in the constructor. The choice reads m_Data, not JointType.
            if (m_Data.global.tubeType == Data.TubeType.tube_X)
            {
                LeftUsrCtrlDiagonalBar.SetDialog(jointInfo, diagLeftLower);
            }
            else
            {
                LeftUsrCtrlDiagonalBar.SetDialog(jointInfo, diagLeft);
            }
            RightUsrCtrlDiagonalBar.SetDialog(jointInfo, diagRight);
            onSetDialogFlag = false;
        }

        /// <summary>
        /// Both bars receive the same joint info from the extension's RobotFactory, each with its
        /// own parameters and profile.
        /// </summary>
        public void SetDiagonalsParams(Data.DiagonalParams diagLeft, Data.DiagonalParams diagRight,
            RobotOM.RJointProfile diagProfLeft, RobotOM.RJointProfile diagProfRight)
        {

            // Unlike the constructor and SetDialog, this makes no X test. The left bar receives
            // whatever diagLeft argument the caller passes, so for X joints the caller decides
            // which parameters reach the left bar. RobotFactory.JointInfo is read once for each
            // bar.
            LeftUsrCtrlDiagonalBar.SetDiagonalParams(diagLeft, ((Extension)ThisExtension).RobotFactory.JointInfo, diagProfLeft);
            RightUsrCtrlDiagonalBar.SetDiagonalParams(diagRight, ((Extension)ThisExtension).RobotFactory.JointInfo, diagProfRight);
        }

        /// <summary>
        /// Passes the call to the left bar and then the right bar; the preview is not redrawn here.
        /// </summary>
        public void SetData()
        {
            
            LeftUsrCtrlDiagonalBar.SetData();
            RightUsrCtrlDiagonalBar.SetData();
        }

        /// <summary>
        /// Each flag goes to its own bar, so one side's info section can be shown while the other's
        /// is hidden.
        /// </summary>
        public void ShowInfoControlSection(bool isDiagLeft, bool isDiagRight)
        {
            LeftUsrCtrlDiagonalBar.ShowInfoControlSection(isDiagLeft);
            RightUsrCtrlDiagonalBar.ShowInfoControlSection(isDiagRight);
        }

        /// <summary>
        /// Callback handed to the left bar. Any change there redraws the whole picture, not just
        /// the left layers.
        /// </summary>
        public void SetParamsDiagLeft()
        {
            SetProperPicture();
        }

        /// <summary>
        /// Callback handed to the right bar. It redraws the whole picture as well.
        /// </summary>
        public void SetParamsDiagRight()
        {
            SetProperPicture();
        }

        #region My pictures
        /// <summary>
        /// Only KT, N and Y joints have a post layer; K and X get null. A round or oval post
        /// section picks the _O image, others the _R image, and bracketH picks the _Move variant.
        /// </summary>
        private Image DrawPost()
        {
            Image tmpImage = null;
            if (m_Data.global.tubeType == Data.TubeType.tube_KT ||
                m_Data.global.tubeType == Data.TubeType.tube_N ||
                m_Data.global.tubeType == Data.TubeType.tube_Y)
            {
                // The tube test uses the post's own section, independent of the diagonals, so the
                // post and the diagonals can come from different image families, for example an _O
                // post beside _R diagonals.
                if ((m_Data.post.section.shapeType == SHAPE_TUBE_ROUND) ||
                    (m_Data.post.section.shapeType == SHAPE_TUBE_OVAL))
                {
                    // Apart from DrawAxisPost and DrawStiffWebPost, every helper that picks a
                    // resource image itself makes this same bracketH test. One redraw therefore
                    // takes every member, axis, plate and mark layer from either the _Move images
                    // or the plain ones.
                    if (m_Data.brackets.bracketH.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_Post_Prof_O_Move;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_Post_Prof_O;
                    }
                }
                else
                {
                    if (m_Data.brackets.bracketH.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_Post_Prof_R_Move;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_Post_Prof_R;
                    }
                }
            }
            return tmpImage;
        }
        /// <summary>
        /// Drawn for the same three types as DrawPost, but as a single image with no section shape
        /// or bracketH branch.
        /// </summary>
        private Image DrawAxisPost()
        {
            Image tmpImage = null;
            if (m_Data.global.tubeType == Data.TubeType.tube_KT ||
                m_Data.global.tubeType == Data.TubeType.tube_N ||
                m_Data.global.tubeType == Data.TubeType.tube_Y)
            {
                tmpImage = Properties.Resources.BMP_Axis_Post;
            }
            return tmpImage;
        }

        /// <summary>
        /// Depends only on isStiffWebChordPost, not on the joint type.
        /// </summary>
        private Image DrawStiffWebPost()
        {
            // With the flag set this returns an image even for K and X, where DrawPost returns
            // null, so a post stiffener layer can appear without a post layer.
            Image tmpImage = null;
            if (m_Data.isStiffWebChordPost)
            {
                tmpImage = Properties.Resources.BMP_Geom_StiffWeb_Post;
            }
            return tmpImage;
        }

        /// <summary>
        /// Left diagonal image for K joints, chosen in turn by section shape, bracketH, the
        /// transverse plate and finally overlap.
        /// </summary>
        private Image DrawDiagLeftForTypeK()
        {
            Image tmpImage = null;
            // Only codes 36 and 93 on diagLeft's own section count as tube; any other code, 35 for
            // example, takes the _R branch. diagLeftLower is not consulted for K.
            bool isTube = (m_Data.diagLeft.bar.section.shapeType == SHAPE_TUBE_ROUND)
                || (m_Data.diagLeft.bar.section.shapeType == SHAPE_TUBE_OVAL);
            // A K joint counts as overlapping when the two gaps add up to less than EPS_DISTANCE,
            // so a zero, negative or tiny sum selects the overlap images. For example, gaps of
            // 0.0000004 and 0.0000005 sum to 0.0000009, which is below 0.000001 and counts as
            // overlap. Every TypeK helper repeats this same sum test so that all layers agree.
            bool isOverlap = (m_Data.diagLeft.g + m_Data.diagRight.g < EPS_DISTANCE);

            // Worked case: a tube section, bracketH present, no transverse plate, and g values of
            // 2 and 3. The sum is 5, which is not below EPS_DISTANCE, so the result is
            // BMP_Diagonal_DiagLeft_Prof_O_Move.
            if (isTube)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    // An existing transverse plate takes precedence over the gap test: with a
                    // plate, the _With_Trans_Plate image is used whatever the gaps are. Overlap
                    // versus gap decides only when there is no plate.
                    if (m_Data.transversePlate.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_O_Move_TypeK_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_O_Move_TypeK_Without_Trans_Plate;
                    }
                    else
                    {
                        // The gap case returns the generic DiagLeft images, which carry no
                        // joint-type suffix. DrawDiagLeftForTypeKT returns the same ones in its
                        // gap case, so K and KT differ only in the plate and overlap cases.
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_O_Move;
                    }
                }
                else
                {
                    if (m_Data.transversePlate.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_O_TypeK_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_O_TypeK_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_O;
                    }
                }
            }
            else
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    if (m_Data.transversePlate.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_R_Move_TypeK_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_R_Move_TypeK_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_R_Move;
                    }
                }
                else
                {
                    if (m_Data.transversePlate.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_R_TypeK_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_R_TypeK_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_R;
                    }
                }
            }
            return tmpImage;
        }

        /// <summary>
        /// Axis counterpart of DrawDiagLeftForTypeK. It uses the same plate-then-overlap tree under
        /// bracketH without the section shape split, so the axis layer always agrees with the
        /// member layer on plate and overlap. With a negative g, as in -1 plus 0.5, the sum -0.5 is
        /// below EPS_DISTANCE and the overlap image is taken.
        /// </summary>
        private Image DrawAxisDiagLeftForTypeK()
        {
            Image tmpImage = null;
            bool isOverlap = (m_Data.diagLeft.g + m_Data.diagRight.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagLeft_Move_TypeK_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagLeft_Move_TypeK_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagLeft_Move;
                }
            }
            else
            {
                if (m_Data.transversePlate.exist)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagLeft_TypeK_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagLeft_TypeK_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagLeft;
                }
            }
            return tmpImage;
        }
        /// <summary>
        /// Reached only through DrawStiffWebDiagLeft once isStiffWebChordDiagLeft is true. The
        /// choice among plate, overlap and plain images is the same as in the member helper.
        /// </summary>
        private Image DrawStiffWebDiagLeftForTypeK()
        {
            Image tmpImage = null;
            bool isOverlap = (m_Data.diagLeft.g + m_Data.diagRight.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft_Move_TypeK_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft_Move_TypeK_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft_Move;
                }
            }
            else
            {
                if (m_Data.transversePlate.exist)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft_TypeK_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft_TypeK_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft;
                }
            }
            return tmpImage;
        }

        /// <summary>
        /// The left bar edits diagLeftLower for X joints, so that section's shape decides here. X
        /// has no gap or plate variants, only bracketH.
        /// </summary>
        private Image DrawDiagLeftForTypeX()
        {
            Image tmpImage = null;
            // diagLeft is ignored for X. A tube diagLeft with a non-tube diagLeftLower still
            // yields the _R images.
            if ((m_Data.diagLeftLower.bar.section.shapeType == SHAPE_TUBE_ROUND)
                || (m_Data.diagLeftLower.bar.section.shapeType == SHAPE_TUBE_OVAL))
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_DiagLeftLower_Prof_O_Move;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_DiagLeftLower_Prof_O;
                }
            }
            else
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_DiagLeftLower_Prof_R_Move;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_DiagLeftLower_Prof_R;
                }
            }
            return tmpImage;
        }
        /// <summary>
        /// Only bracketH decides, so the axis image is the same for every section shape and any g
        /// values.
        /// </summary>
        private Image DrawAxisDiagLeftForTypeX()
        {
            Image tmpImage = null;
            if (m_Data.brackets.bracketH.exist)
            {
                tmpImage = Properties.Resources.BMP_Axis_DiagLeft_Move_TypeX;
            }
            else
            {
                tmpImage = Properties.Resources.BMP_Axis_DiagLeft_TypeX;
            }
            return tmpImage;
        }
        /// <summary>
        /// Called only when isStiffWebChordDiagLeft is set. Like the axis helper, it depends on
        /// bracketH alone.
        /// </summary>
        private Image DrawStiffWebDiagLeftForTypeX()
        {
            Image tmpImage = null;
            if (m_Data.brackets.bracketH.exist)
            {
                tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft_Move_TypeX;
            }
            else
            {
                tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft_TypeX;
            }
            return tmpImage;
        }

        private Image DrawDiagLeftForTypeKT()
        {
            Image tmpImage = null;
            // The shape comes from diagLeft, as for K.
            bool isTube = (m_Data.diagLeft.bar.section.shapeType == SHAPE_TUBE_ROUND)
                || (m_Data.diagLeft.bar.section.shapeType == SHAPE_TUBE_OVAL);
            // For KT the left side is judged by diagLeft.g alone, not by the sum, and the plate
            // that matters is tranPlateDiagLeftPost, not transversePlate.
            // DrawAxisDiagLeftForTypeKT, DrawStiffWebDiagLeftForTypeKT, Draw_g1 and
            // Draw_alpha1_TypeKT apply the same test, so a change here must be made in all of
            // them.
            bool isOverlap = (m_Data.diagLeft.g < EPS_DISTANCE);
            // Worked case: diagLeft.g at 0, diagRight.g at 10 and no plates. The left side takes
            // the _TypeKT_Without_Trans_Plate image because 0 is below EPS_DISTANCE, while
            // DrawDiagRightForTypeN tests 10 and takes the plain right image. The same values on a
            // K joint would sum to 10 and show the plain images on both sides.
            if (isTube)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    // tranPlateDiagLeftPost wins over the g test, as transversePlate does for K;
                    // transversePlate has no effect on this left image.
                    if (m_Data.tranPlateDiagLeftPost.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_O_Move_TypeKT_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_O_Move_TypeKT_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_O_Move;
                    }
                }
                else
                {
                    if (m_Data.tranPlateDiagLeftPost.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_O_TypeKT_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_O_TypeKT_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_O;
                    }
                }
            }
            else
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    if (m_Data.tranPlateDiagLeftPost.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_R_Move_TypeKT_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_R_Move_TypeKT_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_R_Move;
                    }
                }
                else
                {
                    if (m_Data.tranPlateDiagLeftPost.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_R_TypeKT_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_R_TypeKT_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagLeft_Prof_R;
                    }
                }
            }
            return tmpImage;
        }
        /// <summary>
        /// Mirrors DrawDiagLeftForTypeKT without the section split. Its plain results,
        /// BMP_Axis_DiagLeft and BMP_Axis_DiagLeft_Move, are shared with K.
        /// </summary>
        private Image DrawAxisDiagLeftForTypeKT()
        {
            Image tmpImage = null;
            bool isOverlap = (m_Data.diagLeft.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.tranPlateDiagLeftPost.exist)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagLeft_Move_TypeKT_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagLeft_Move_TypeKT_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagLeft_Move;
                }
            }
            else
            {
                if (m_Data.tranPlateDiagLeftPost.exist)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagLeft_TypeKT_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagLeft_TypeKT_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagLeft;
                }
            }
            return tmpImage;
        }
        /// <summary>
        /// The same KT tree for the stiffener layer, reached only when isStiffWebChordDiagLeft is
        /// true.
        /// </summary>
        private Image DrawStiffWebDiagLeftForTypeKT()
        {
            Image tmpImage = null;
            bool isOverlap = (m_Data.diagLeft.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.tranPlateDiagLeftPost.exist)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft_Move_TypeKT_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft_Move_TypeKT_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft_Move;
                }
            }
            else
            {
                if (m_Data.tranPlateDiagLeftPost.exist)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft_TypeKT_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft_TypeKT_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagLeft;
                }
            }
            return tmpImage;
        }

        /// <summary>
        /// Returns null for N and Y, which have no left diagonal.
        /// </summary>
        private Image DrawDiagLeft()
        {
            // Dispatches on m_Data.global.tubeType rather than m_Type, so the picture follows the
            // data even after JointType has been set to something else.
            Image tmpImage = null;
            switch (m_Data.global.tubeType)
            {
                case Data.TubeType.tube_K:
                    tmpImage = DrawDiagLeftForTypeK();
                    break;
                case Data.TubeType.tube_X:
                    tmpImage = DrawDiagLeftForTypeX();
                    break;
                case Data.TubeType.tube_KT:
                    tmpImage = DrawDiagLeftForTypeKT();
                    break;
                default:
                    break;
            }
            return tmpImage;
        }
        /// <summary>
        /// Same mapping as DrawDiagLeft, listed in another order; N, Y and any unlisted value leave
        /// it null.
        /// </summary>
        private Image DrawAxisDiagLeft()
        {
            Image tmpImage = null;
            switch (m_Data.global.tubeType)
            {
                case Data.TubeType.tube_K:
                    tmpImage = DrawAxisDiagLeftForTypeK();
                    break;
                case Data.TubeType.tube_KT:
                    tmpImage = DrawAxisDiagLeftForTypeKT();
                    break;
                case Data.TubeType.tube_X:
                    tmpImage = DrawAxisDiagLeftForTypeX();
                    break;
                default:
                    break;
            }
            return tmpImage;
        }
        /// <summary>
        /// Null unless isStiffWebChordDiagLeft is set; N and Y also give null.
        /// </summary>
        private Image DrawStiffWebDiagLeft()
        {
            Image tmpImage = null;
            if (m_Data.isStiffWebChordDiagLeft)
            {
                switch (m_Data.global.tubeType)
                {
                    case Data.TubeType.tube_K:
                        tmpImage = DrawStiffWebDiagLeftForTypeK();
                        break;
                    case Data.TubeType.tube_X:
                        tmpImage = DrawStiffWebDiagLeftForTypeX();
                        break;
                    case Data.TubeType.tube_KT:
                        tmpImage = DrawStiffWebDiagLeftForTypeKT();
                        break;
                    default:
                        break;
                }
            }
            return tmpImage;
        }

        /// <summary>
        /// Right-side mirror of DrawDiagLeftForTypeK. The shape test reads diagRight, while the
        /// overlap test is the very same sum. Two opposite values such as 0.3 and -0.3 sum to 0, so
        /// both K diagonals take their overlap images together.
        /// </summary>
        private Image DrawDiagRightForTypeK()
        {
            Image tmpImage = null;
            bool isTube = (m_Data.diagRight.bar.section.shapeType == SHAPE_TUBE_ROUND)
                || (m_Data.diagRight.bar.section.shapeType == SHAPE_TUBE_OVAL);
            bool isOverlap = (m_Data.diagLeft.g + m_Data.diagRight.g < EPS_DISTANCE);
            if (isTube)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    if (m_Data.transversePlate.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_O_Move_TypeK_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_O_Move_TypeK_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_O_Move;
                    }
                }
                else
                {
                    if (m_Data.transversePlate.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_O_TypeK_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_O_TypeK_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_O;
                    }
                }
            }
            else
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    if (m_Data.transversePlate.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_R_Move_TypeK_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_R_Move_TypeK_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_R_Move;
                    }
                }
                else
                {
                    if (m_Data.transversePlate.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_R_TypeK_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_R_TypeK_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_R;
                    }
                }
            }
            return tmpImage;
        }
        /// <summary>
        /// Axis layer for the right K diagonal. It uses the same plate and sum tests as
        /// DrawDiagRightForTypeK, without the shape split.
        /// </summary>
        private Image DrawAxisDiagRightForTypeK()
        {
            Image tmpImage = null;
            bool isOverlap = (m_Data.diagLeft.g + m_Data.diagRight.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagRight_Move_TypeK_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagRight_Move_TypeK_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagRight_Move;
                }
            }
            else
            {
                if (m_Data.transversePlate.exist)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagRight_TypeK_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagRight_TypeK_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagRight;
                }
            }
            return tmpImage;
        }
        /// <summary>
        /// Stiffener layer for the right K diagonal, reached only when isStiffWebChordDiagRight is
        /// true.
        /// </summary>
        private Image DrawStiffWebDiagRightForTypeK()
        {
            Image tmpImage = null;
            bool isOverlap = (m_Data.diagLeft.g + m_Data.diagRight.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight_Move_TypeK_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight_Move_TypeK_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight_Move;
                }
            }
            else
            {
                if (m_Data.transversePlate.exist)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight_TypeK_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight_TypeK_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight;
                }
            }
            return tmpImage;
        }

        private Image DrawDiagRightForTypeN()
        {
            Image tmpImage = null;
            // The shape comes from diagRight for both N and KT.
            bool isTube = (m_Data.diagRight.bar.section.shapeType == SHAPE_TUBE_ROUND)
                || (m_Data.diagRight.bar.section.shapeType == SHAPE_TUBE_OVAL);
            // N and KT share this right-side image set. The right side is judged by diagRight.g
            // alone and by transversePlate, never by tranPlateDiagLeftPost.
            bool isOverlap = (m_Data.diagRight.g < EPS_DISTANCE);
            // Worked case: a KT joint with tranPlateDiagLeftPost set but transversePlate not set.
            // The left diagonal takes its plate image, while this side still goes by diagRight.g;
            // with diagRight.g at 0 it returns the _TypeN_Without_Trans_Plate image.
            if (isTube)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    // transversePlate takes precedence over the g test here as well.
                    if (m_Data.transversePlate.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_O_Move_TypeN_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_O_Move_TypeN_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_O_Move;
                    }
                }
                else
                {
                    if (m_Data.transversePlate.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_O_TypeN_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_O_TypeN_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_O;
                    }
                }
            }
            else
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    if (m_Data.transversePlate.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_R_Move_TypeN_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_R_Move_TypeN_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_R_Move;
                    }
                }
                else
                {
                    if (m_Data.transversePlate.exist)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_R_TypeN_With_Trans_Plate;
                    }
                    else if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_R_TypeN_Without_Trans_Plate;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_DiagRight_Prof_R;
                    }
                }
            }
            return tmpImage;
        }
        /// <summary>
        /// Axis image for the right diagonal of N and KT, with the same plate and diagRight.g tests
        /// as DrawDiagRightForTypeN.
        /// </summary>
        private Image DrawAxisDiagRightForTypeN()
        {
            Image tmpImage = null;
            bool isOverlap = (m_Data.diagRight.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagRight_Move_TypeN_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagRight_Move_TypeN_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagRight_Move;
                }
            }
            else
            {
                if (m_Data.transversePlate.exist)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagRight_TypeN_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagRight_TypeN_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Axis_DiagRight;
                }
            }
            return tmpImage;
        }
        /// <summary>
        /// Stiffener image for the same cases, reached only when isStiffWebChordDiagRight is true.
        /// </summary>
        private Image DrawStiffWebDiagRightForTypeN()
        {
            Image tmpImage = null;
            bool isOverlap = (m_Data.diagRight.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight_Move_TypeN_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight_Move_TypeN_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight_Move;
                }
            }
            else
            {
                if (m_Data.transversePlate.exist)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight_TypeN_With_Trans_Plate;
                }
                else if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight_TypeN_Without_Trans_Plate;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight;
                }
            }
            return tmpImage;
        }

        /// <summary>
        /// For X the right bar edits diagRight, and its shape selects the DiagRightUpper images.
        /// There are no gap or plate variants.
        /// </summary>
        private Image DrawDiagRightForTypeX()
        {
            Image tmpImage = null;
            if ((m_Data.diagRight.bar.section.shapeType == SHAPE_TUBE_ROUND)
                || (m_Data.diagRight.bar.section.shapeType == SHAPE_TUBE_OVAL))
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_DiagRightUpper_Prof_O_Move;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_DiagRightUpper_Prof_O;
                }
            }
            else
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_DiagRightUpper_Prof_R_Move;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_DiagRightUpper_Prof_R;
                }
            }
            return tmpImage;
        }
        /// <summary>
        /// bracketH alone picks between the two X axis images.
        /// </summary>
        private Image DrawAxisDiagRightForTypeX()
        {
            Image tmpImage = null;
            if (m_Data.brackets.bracketH.exist)
            {
                tmpImage = Properties.Resources.BMP_Axis_DiagRight_Move_TypeX;
            }
            else
            {
                tmpImage = Properties.Resources.BMP_Axis_DiagRight_TypeX;
            }
            return tmpImage;
        }
        /// <summary>
        /// Stiffener counterpart for X, called only when isStiffWebChordDiagRight is true.
        /// </summary>
        private Image DrawStiffWebDiagRightForTypeX()
        {
            Image tmpImage = null;
            if (m_Data.brackets.bracketH.exist)
            {
                tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight_Move_TypeX;
            }
            else
            {
                tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight_TypeX;
            }
            return tmpImage;
        }

        /// <summary>
        /// Y joints draw the right diagonal from the _Geom images, with no gap or plate variants.
        /// </summary>
        private Image DrawDiagRightForRest()
        {
            Image tmpImage = null;
            if ((m_Data.diagRight.bar.section.shapeType == SHAPE_TUBE_ROUND)
                || (m_Data.diagRight.bar.section.shapeType == SHAPE_TUBE_OVAL))
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    tmpImage = Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Geom_DiagRight_Prof_O;
                }
            }
            else
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    tmpImage = Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Geom_DiagRight_Prof_R;
                }
            }
            return tmpImage;
        }
        /// <summary>
        /// Returns the generic right axis images, the same ones K and N return in their gap case.
        /// </summary>
        private Image DrawAxisDiagRightForRest()
        {
            Image tmpImage = null;
            if (m_Data.brackets.bracketH.exist)
            {
                tmpImage = Properties.Resources.BMP_Axis_DiagRight_Move;
            }
            else
            {
                tmpImage = Properties.Resources.BMP_Axis_DiagRight;
            }
            return tmpImage;
        }
        /// <summary>
        /// Likewise returns the plain stiffener images that K and N return in their gap case.
        /// </summary>
        private Image DrawStiffWebDiagRightForRest()
        {
            Image tmpImage = null;
            if (m_Data.brackets.bracketH.exist)
            {
                tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight_Move;
            }
            else
            {
                tmpImage = Properties.Resources.BMP_Geom_StiffWeb_DiagRight;
            }
            return tmpImage;
        }

        /// <summary>
        /// Each of the five types has a right diagonal image; only a value outside them falls to
        /// default and gives null.
        /// </summary>
        private Image DrawDiagRight()
        {
            Image tmpImage = null;
            switch (m_Data.global.tubeType)
            {
                case Data.TubeType.tube_K:
                    tmpImage = DrawDiagRightForTypeK();
                    break;
                // KT takes the N image set for the right diagonal, because its right side is
                // tested the same way: its own gap and transversePlate.
                case Data.TubeType.tube_N:
                case Data.TubeType.tube_KT:
                    tmpImage = DrawDiagRightForTypeN();
                    break;
                case Data.TubeType.tube_X:
                    tmpImage = DrawDiagRightForTypeX();
                    break;
                case Data.TubeType.tube_Y:
                    tmpImage = DrawDiagRightForRest();
                    break;
                default:
                    break;
            }
            return tmpImage;
        }
        /// <summary>
        /// Uses the same type mapping as DrawDiagRight, so the member layer and the axis layer come
        /// from the same family.
        /// </summary>
        private Image DrawAxisDiagRight()
        {
            Image tmpImage = null;
            switch (m_Data.global.tubeType)
            {
                case Data.TubeType.tube_K:
                    tmpImage = DrawAxisDiagRightForTypeK();
                    break;
                case Data.TubeType.tube_N:
                case Data.TubeType.tube_KT:
                    tmpImage = DrawAxisDiagRightForTypeN();
                    break;
                case Data.TubeType.tube_X:
                    tmpImage = DrawAxisDiagRightForTypeX();
                    break;
                case Data.TubeType.tube_Y:
                    tmpImage = DrawAxisDiagRightForRest();
                    break;
                default:
                    break;
            }
            return tmpImage;
        }
        /// <summary>
        /// Null unless isStiffWebChordDiagRight is set. Unlike the left side, every joint type has
        /// a right stiffener image.
        /// </summary>
        private Image DrawStiffWebDiagRight()
        {
            Image tmpImage = null;
            if (m_Data.isStiffWebChordDiagRight)
            {
                switch (m_Data.global.tubeType)
                {
                    case Data.TubeType.tube_K:
                        tmpImage = DrawStiffWebDiagRightForTypeK();
                        break;
                    case Data.TubeType.tube_KT:
                    case Data.TubeType.tube_N:
                        tmpImage = DrawStiffWebDiagRightForTypeN();
                        break;
                    case Data.TubeType.tube_X:
                        tmpImage = DrawStiffWebDiagRightForTypeX();
                        break;
                    case Data.TubeType.tube_Y:
                        tmpImage = DrawStiffWebDiagRightForRest();
                        break;
                    default:
                        break;
                }
            }
            return tmpImage;
        }

        /// <summary>
        /// Keyed only on tranPlateDiagLeftPost. The image is always the KT one, whatever the joint
        /// type.
        /// </summary>
        private Image DrawTransPlateLeft()
        {
            Image tmpImage = null;
            // For K joints the left diagonal image is chosen by transversePlate, not by this flag.
            // With tranPlateDiagLeftPost set on a K joint, this plate layer can therefore be drawn
            // over a diagonal image that has no plate variant.
            if (m_Data.tranPlateDiagLeftPost.exist)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_Trans_Plate_Left_Move_TypeKT;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_Trans_Plate_Left_TypeKT;
                }
            }
            else
            {
                tmpImage = null;
            }
            return tmpImage;
        }
        /// <summary>
        /// Only K, KT and N have a transverse plate image; X and Y return null even when
        /// transversePlate.exist is set.
        /// </summary>
        private Image DrawTransPlate()
        {
            Image tmpImage = null;
            // A KT joint with both plates set gets two plate layers: first the one from
            // DrawTransPlateLeft, then this one, which uses the _TypeN image because KT shares N's
            // right side.
            if (m_Data.transversePlate.exist)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    switch (m_Data.global.tubeType)
                    {
                        case Data.TubeType.tube_K:
                            tmpImage = Properties.Resources.BMP_Diagonal_Trans_Plate_Move_TypeK;
                            break;
                        case Data.TubeType.tube_KT:
                        case Data.TubeType.tube_N:
                            tmpImage = Properties.Resources.BMP_Diagonal_Trans_Plate_Move_TypeN;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (m_Data.global.tubeType)
                    {
                        case Data.TubeType.tube_K:
                            tmpImage = Properties.Resources.BMP_Diagonal_Trans_Plate_TypeK;
                            break;
                        case Data.TubeType.tube_KT:
                        case Data.TubeType.tube_N:
                            tmpImage = Properties.Resources.BMP_Diagonal_Trans_Plate_TypeN;
                            break;
                        default:
                            break;
                    }
                }
            }
            return tmpImage;
        }

        /// <summary>
        /// The g1 mark is drawn only for KT and uses the left gap alone; other types return null.
        /// </summary>
        private Image Draw_g1()
        {
            Image tmpImage = null;
            // The test is made for every type, but its result is used only inside the KT branch.
            bool isOverlap = (m_Data.diagLeft.g < EPS_DISTANCE);
            if (m_Data.global.tubeType == Data.TubeType.tube_KT)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    // No plate is checked here, unlike the member images. With
                    // tranPlateDiagLeftPost set, the left diagonal uses its plate image while g1
                    // still shows the overlap or gap form chosen by diagLeft.g.
                    if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_g1_Move_TypeKT_With_Overlap;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_g1_Move_TypeKT_With_Gap;
                    }
                }
                else
                {
                    if (isOverlap)
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_g1_TypeKT_With_Overlap;
                    }
                    else
                    {
                        tmpImage = Properties.Resources.BMP_Diagonal_g1_TypeKT_With_Gap;
                    }
                }
            }
            return tmpImage;
        }
        private Image Draw_g2_TypeK()
        {
            Image tmpImage = null;
            // Same sum as the other K helpers, so g2 shows the overlap form exactly when both K
            // diagonals do, as long as no transversePlate forces the plate images on them.
            bool isOverlap = (m_Data.diagLeft.g + m_Data.diagRight.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_g2_Move_TypeK_With_Overlap;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_g2_Move_TypeK_With_Gap;
                }
            }
            else
            {
                if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_g2_TypeK_With_Overlap;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_g2_TypeK_With_Gap;
                }
            }
            return tmpImage;
        }
        private Image Draw_g2_TypeN()
        {
            Image tmpImage = null;
            // Used for N and KT and tested on diagRight.g alone, which matches
            // DrawDiagRightForTypeN. On a KT joint, g1 and g2 can therefore differ: with
            // diagLeft.g at 0 and diagRight.g at 5, g1 takes the overlap form and g2 the gap form.
            bool isOverlap = (m_Data.diagRight.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_g2_Move_TypeN_With_Overlap;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_g2_Move_TypeN_With_Gap;
                }
            }
            else
            {
                if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_g2_TypeN_With_Overlap;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_g2_TypeN_With_Gap;
                }
            }
            return tmpImage;
        }
        /// <summary>
        /// g2 is drawn for K, using the sum of gaps, and for N and KT, using the right gap. X and Y
        /// have no g2 mark.
        /// </summary>
        private Image Draw_g2()
        {
            Image tmpImage = null;
            switch (m_Data.global.tubeType)
            {
                case Data.TubeType.tube_N:
                case Data.TubeType.tube_KT:
                    tmpImage = Draw_g2_TypeN();
                    break;
                case Data.TubeType.tube_K:
                    tmpImage = Draw_g2_TypeK();
                    break;
                default:
                    break;
            }
            return tmpImage;
        }

        private Image Draw_alpha1_TypeX()
        {
            Image tmpImage = null;
            // Only bracketH decides; X has no gap variants for alpha1.
            if (m_Data.brackets.bracketH.exist)
            {
                tmpImage = Properties.Resources.BMP_Diagonal_alpha1_Move_TypeX;
            }
            else
            {
                tmpImage = Properties.Resources.BMP_Diagonal_alpha1_TypeX;
            }
            return tmpImage;
        }
        private Image Draw_alpha1_TypeK()
        {
            Image tmpImage = null;
            // The sum test of the other K layers. g values of 1 and 0 sum to 1, which is above
            // EPS_DISTANCE, so the _With_Gap image is chosen.
            bool isOverlap = (m_Data.diagLeft.g + m_Data.diagRight.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha1_Move_TypeK_With_Overlap;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha1_Move_TypeK_With_Gap;
                }
            }
            else
            {
                if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha1_TypeK_With_Overlap;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha1_TypeK_With_Gap;
                }
            }
            return tmpImage;
        }
        private Image Draw_alpha1_TypeKT()
        {
            Image tmpImage = null;
            // The left g alone, matching Draw_g1 and the KT left diagonal.
            bool isOverlap = (m_Data.diagLeft.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha1_Move_TypeKT_With_Overlap;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha1_Move_TypeKT_With_Gap;
                }
            }
            else
            {
                if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha1_TypeKT_With_Overlap;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha1_TypeKT_With_Gap;
                }
            }
            return tmpImage;
        }
        /// <summary>
        /// alpha1 is drawn for X, K and KT; N and Y return null.
        /// </summary>
        private Image Draw_alpha1()
        {
            Image tmpImage = null;
            switch(m_Data.global.tubeType)
            {
                case Data.TubeType.tube_X:
                    tmpImage = Draw_alpha1_TypeX();
                    break;
                case Data.TubeType.tube_K:
                    tmpImage = Draw_alpha1_TypeK();
                    break;
                case Data.TubeType.tube_KT:
                    tmpImage = Draw_alpha1_TypeKT();
                    break;
                default:
                    break;
            }
            return tmpImage;
        }
        
        private Image Draw_alpha2_TypeK()
        {
            Image tmpImage = null;
            // Same sum rule as Draw_alpha1_TypeK, so on a K joint alpha1 and alpha2 always take
            // the same overlap or gap form.
            bool isOverlap = (m_Data.diagLeft.g + m_Data.diagRight.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha2_Move_TypeK_With_Overlap;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha2_Move_TypeK_With_Gap;
                }
            }
            else
            {
                if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha2_TypeK_With_Overlap;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha2_TypeK_With_Gap;
                }
            }
            return tmpImage;
        }
        private Image Draw_alpha2_TypeN()
        {
            Image tmpImage = null;
            // The right g alone, for N and KT. On a KT joint, alpha1 follows diagLeft.g and alpha2
            // follows diagRight.g, so the two marks can show different forms.
            bool isOverlap = (m_Data.diagRight.g < EPS_DISTANCE);
            if (m_Data.brackets.bracketH.exist)
            {
                if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha2_Move_TypeN_With_Overlap;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha2_Move_TypeN_With_Gap;
                }
            }
            else
            {
                if (isOverlap)
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha2_TypeN_With_Overlap;
                }
                else
                {
                    tmpImage = Properties.Resources.BMP_Diagonal_alpha2_TypeN_With_Gap;
                }
            }
            return tmpImage;
        }
        private Image Draw_alpha2_TypeX()
        {
            Image tmpImage = null;
            // bracketH alone decides the X alpha2 image.
            if (m_Data.brackets.bracketH.exist)
            {
                tmpImage = Properties.Resources.BMP_Diagonal_alpha2_Move_TypeX;
            }
            else
            {
                tmpImage = Properties.Resources.BMP_Diagonal_alpha2_TypeX;
            }
            return tmpImage;
        }
        private Image Draw_alpha2_TypeY()
        {
            Image tmpImage = null;
            // Y has only this image and its bracketH switch, and it is the only dimension mark a Y
            // joint gets.
            if (m_Data.brackets.bracketH.exist)
            {
                tmpImage = Properties.Resources.BMP_Diagonal_alpha2_Move_TypeY;
            }
            else
            {
                tmpImage = Properties.Resources.BMP_Diagonal_alpha2_TypeY;
            }
            return tmpImage;
        }
        /// <summary>
        /// alpha2 is drawn for every joint type, with a gap variant only for K, N and KT.
        /// </summary>
        private Image Draw_alpha2()
        {
            Image tmpImage = null;
            switch (m_Data.global.tubeType)
            {
                case Data.TubeType.tube_K:
                    tmpImage = Draw_alpha2_TypeK();
                    break;
                case Data.TubeType.tube_N:
                case Data.TubeType.tube_KT:
                    tmpImage = Draw_alpha2_TypeN();
                    break;
                case Data.TubeType.tube_X:
                    tmpImage = Draw_alpha2_TypeX();
                    break;
                case Data.TubeType.tube_Y:
                    tmpImage = Draw_alpha2_TypeY();
                    break;
                default:
                    break;
            }
            return tmpImage;
        }

        #endregion
        /// <summary>
        /// Rebuilds the preview from scratch by stacking transparent layers on one canvas. Every
        /// layer is drawn unscaled at the origin, so all resource images must share the same frame.
        /// Later DrawImage calls cover earlier ones. The order is chord, post, left diagonal, right
        /// diagonal, transverse plates, brackets with the chord axis, and finally the g and alpha
        /// dimension marks. A helper that returns null adds no layer.
        /// </summary>
        public void SetProperPicture()
        {
            // tmpChord is passed to DrawImage without a null test, so m_ChordType must be one of
            // the three profiles the switch handles. Every other slot is null-checked and skipped
            // when empty.
            Image tmpChord = null,
                 tmpPost = null,
                 tmpDiagLeft = null,
                 tmpDiagRight = null,
                 tmpLeftPlate = null,
                 tmpPlate = null,
                 tmpTmpAxisPost = null,
                 tmpTmpAxisDiagLeft = null,
                 tmpTmpAxisDiagRight = null,
                 tmpTmpStiffWebPost = null,
                 tmpTmpStiffWebDiagLeft = null,
                 tmpTmpStiffWebDiagRight = null,
                 tmp_g = null,
                 tmp_g2 = null,
                 tmp_alpha1 = null,
                 tmp_alpha2 = null;
            // The chord layer is chosen from m_ChordType, which is set through ChordType. Every
            // other layer reads m_Data.global.tubeType. The chord type must therefore be assigned
            // before this runs, or the base layer will not match the joint. X joints have their
            // own chord image for each profile.
            switch(m_ChordType)
            {
                case Data.ChordProfType.chord_Prof_O:
                    if (m_Data.global.tubeType == Data.TubeType.tube_X)
                    {
                        tmpChord = Properties.Resources.BMP_Diagonal_TypeX_Chord_Prof_O;
                    }
                    else
                    {
                        tmpChord = Properties.Resources.BMP_Diagonal_Chord_Prof_O;
                    }
                    break;
                case Data.ChordProfType.chord_Prof_R:
                    if (m_Data.global.tubeType == Data.TubeType.tube_X)
                    {
                        tmpChord = Properties.Resources.BMP_Diagonal_TypeX_Chord_Prof_R;
                    }
                    else
                    {
                        tmpChord = Properties.Resources.BMP_Diagonal_Chord_Prof_R;
                    }
                    break;
                case Data.ChordProfType.chord_Prof_I:
                    if (m_Data.global.tubeType == Data.TubeType.tube_X)
                    {
                        tmpChord = Properties.Resources.BMP_Diagonal_TypeX_Chord_Prof_I;
                    }
                    else
                    {
                        tmpChord = Properties.Resources.BMP_Diagonal_Chord_Prof_I;
                    }
                    break;
            }
            if (m_Data != null)
            {
                // The canvas takes the picture box's current size, and any part of a layer beyond
                // it is clipped. A zero width or height makes the Bitmap constructor throw, so
                // this must only run once the control has a size.
                Bitmap bmp = new Bitmap(pictureBox.Width, pictureBox.Height);
                // Every layer below is painted through this one Graphics onto bmp, in the order of
                // the DrawImage calls.
                Graphics g = Graphics.FromImage(bmp);

                // The chord is painted first as the background, and all later layers are drawn
                // over it.
                g.DrawImage(tmpChord, 0, 0);

                // All layers are chosen before any is drawn. The helpers only read m_Data and
                // return resource images, so the order of these calls has no effect; only the
                // order of the DrawImage calls below decides what covers what.
                tmpPost = DrawPost();
                tmpDiagLeft = DrawDiagLeft();
                tmpDiagRight = DrawDiagRight();
                tmpTmpAxisPost = DrawAxisPost();
                tmpTmpAxisDiagLeft = DrawAxisDiagLeft();
                tmpTmpAxisDiagRight = DrawAxisDiagRight();
                tmpTmpStiffWebPost = DrawStiffWebPost();
                tmpTmpStiffWebDiagLeft = DrawStiffWebDiagLeft();
                tmpTmpStiffWebDiagRight = DrawStiffWebDiagRight();

                tmpLeftPlate = DrawTransPlateLeft();
                tmpPlate = DrawTransPlate();

                // Which marks are set depends on the joint type: K gets g2, alpha1 and alpha2; KT
                // gets all four; N gets g2 and alpha2; X gets alpha1 and alpha2; Y gets alpha2
                // only.
                tmp_g = Draw_g1();
                tmp_g2 = Draw_g2();
                tmp_alpha1 = Draw_alpha1();
                tmp_alpha2 = Draw_alpha2();

                // The post, its axis and its web stiffener go down before the diagonals, so where
                // the images overlap the diagonals cover the post.
                if (tmpPost != null)
                {
                    g.DrawImage(tmpPost, 0, 0);
                }
                if (tmpTmpAxisPost != null)
                {
                    g.DrawImage(tmpTmpAxisPost, 0, 0);
                }
                if (tmpTmpStiffWebPost != null)
                {
                    g.DrawImage(tmpTmpStiffWebPost, 0, 0);
                }

                // Left diagonal layers. Each appears only if its helper found an image for the
                // current joint type; N and Y joints leave all three null.
                if (tmpDiagLeft != null)
                {
                    g.DrawImage(tmpDiagLeft, 0, 0);
                }
                if (tmpTmpAxisDiagLeft != null)
                {
                    g.DrawImage(tmpTmpAxisDiagLeft, 0, 0);
                }
                if (tmpTmpStiffWebDiagLeft != null)
                {
                    g.DrawImage(tmpTmpStiffWebDiagLeft, 0, 0);
                }

                // Right diagonal layers. Y joints still get them, because DrawDiagRight falls back
                // to the _Rest images for Y.
                if (tmpDiagRight != null)
                {
                    g.DrawImage(tmpDiagRight, 0, 0);
                }
                if (tmpTmpAxisDiagRight != null)
                {
                    g.DrawImage(tmpTmpAxisDiagRight, 0, 0);
                }
                if (tmpTmpStiffWebDiagRight != null)
                {
                    g.DrawImage(tmpTmpStiffWebDiagRight, 0, 0);
                }

                // Plates are drawn over both diagonals. The left plate depends only on
                // tranPlateDiagLeftPost; the other plate depends on transversePlate and the joint
                // type.
                if (tmpLeftPlate != null)
                {
                    g.DrawImage(tmpLeftPlate, 0, 0);
                }
                if (tmpPlate != null)
                {
                    g.DrawImage(tmpPlate, 0, 0);
                }

                // Brackets and the chord axis are drawn after the members and plates so those do
                // not hide them. For X joints only the vertical bracket gets a layer of its own,
                // and bracketH only switches the member images to their _Move variants. For any
                // chord other than I, O included, the _R bracket image is used.
                if (m_Data.global.tubeType == Data.TubeType.tube_X)
                {
                    if (m_Data.brackets.bracketV.exist)
                    {
                        if (m_ChordType == Data.ChordProfType.chord_Prof_I)
                        {
                            g.DrawImage(Properties.Resources.BMP_Geom_BracketV_TypeX_Chord_Prof_I, 0, 0);
                        }
                        else
                        {
                            g.DrawImage(Properties.Resources.BMP_Geom_BracketV_TypeX_Chord_Prof_R, 0, 0);
                        }
                    }
                    // The X chord axis is drawn whatever the flags, so it always sits above the
                    // members, the plates and the vertical bracket.
                    g.DrawImage(Properties.Resources.BMP_Axis_TypeX_Chord, 0, 0);
                }
                else
                {
                    if (m_Data.brackets.bracketV.exist)
                    {
                        if (m_ChordType == Data.ChordProfType.chord_Prof_I)
                        {
                            g.DrawImage(Properties.Resources.BMP_Geom_BracketV_Chord_Prof_I, 0, 0);
                        }
                        else
                        {
                            g.DrawImage(Properties.Resources.BMP_Geom_BracketV_Chord_Prof_R, 0, 0);
                        }
                    }
                    // The horizontal bracket is drawn after the vertical one, so where the two
                    // images overlap it covers the vertical bracket.
                    if (m_Data.brackets.bracketH.exist)
                    {
                        if (m_ChordType == Data.ChordProfType.chord_Prof_I)
                        {
                            g.DrawImage(Properties.Resources.BMP_Geom_BracketH_Chord_Prof_I, 0, 0);
                        }
                        else
                        {
                            g.DrawImage(Properties.Resources.BMP_Geom_BracketH_Chord_Prof_R, 0, 0);
                        }
                    }
                    // Drawn unconditionally, like the X axis, and placed above both brackets.
                    g.DrawImage(Properties.Resources.BMP_Axis_Chord, 0, 0);
                }

                // Dimension marks come last so that no member or plate image covers them.
                if (tmp_g != null)
                {
                    g.DrawImage(tmp_g, 0, 0);
                }
                if (tmp_g2 != null)
                {
                    g.DrawImage(tmp_g2, 0, 0);
                }
                if (tmp_alpha1 != null)
                {
                    g.DrawImage(tmp_alpha1, 0, 0);
                }
                if (tmp_alpha2 != null)
                {
                    g.DrawImage(tmp_alpha2, 0, 0);
                }
                // The finished bitmap replaces the image the box held. The display changes only
                // here, after all layers are composed.
                pictureBox.Image = bmp;
            }
        }

        /// <summary>
        /// Passes the call on to both bars. The preview is not redrawn here.
        /// </summary>
        public void SetGaps()
        {
            LeftUsrCtrlDiagonalBar.SetGap();
            RightUsrCtrlDiagonalBar.SetGap();
        }
        /// <summary>
        /// Redraws whenever the control is shown or hidden, except while SetDialog is loading the
        /// bars.
        /// </summary>
        private void UsrCtrlDiagonals_VisibleChanged(object sender, EventArgs e)
        {
            // A visibility change that arrives while the flag is set is skipped, not deferred; the
            // picture is next rebuilt by a bar callback or a later visibility change. Hiding the
            // control redraws too, because the handler does not check the new Visible value.
            if (!onSetDialogFlag)
            {
                SetProperPicture();
            }
        }
    }
}
