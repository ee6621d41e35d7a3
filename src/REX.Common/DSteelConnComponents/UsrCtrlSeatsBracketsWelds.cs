/*
 * A WinForms panel edits eight weld sizes and the butt-or-fillet type of the two column-bracket
 * welds, reading and writing them through m_SbWeldParam. SetLayout registers the eight boxes with
 * dfm as length inputs with a minimum. SetDialog copies the stored values into the boxes and radio
 * buttons, and SetData reads the sizes back in base units. Each visibility change enables the seat
 * groups according to which seat joints are welded, shows the bracket groups only for
 * beam-to-column connections, and redraws the illustration. The radio button handlers store the
 * weld type at once and redraw through SetProperPicture, which composes resource images onto the
 * picture box passed in by the owner.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents
{
    /// <summary>
    /// Only the extension constructor fills the data, picture and image fields; after the
    /// parameterless one, the VisibleChanged handler returns early because m_Img is null.
    /// </summary>
    public class UsrCtrlSeatsBracketsWelds : REXExtensionControl, REX.Common.Robot.Tools.RassExtensionDialInterface
    {
        #region Fields

        /// <summary>
        /// Chooses between m_Data.SeatLeft and m_Data.SeatRight in the VisibleChanged handler;
        /// bracket data is read only from BracketRight.
        /// </summary>
        private bool m_IsLeft;
        /// <summary>
        /// Resource names looked up through m_ResourceManager; SetProperPicture reads indices 0 to
        /// 8 depending on the selection.
        /// </summary>
        private string[] m_Img;
        private Data m_Data;
        /// <summary>
        /// Target of SetDialog, SetData and the four radio button handlers; SetProperPicture reads
        /// the two bracket weld types back from it.
        /// </summary>
        private Data.SBWeldsParams m_SbWeldParam;
        /// <summary>
        /// Unit and value manager taken from the extension; it converts between displayed units and
        /// base units for every edit box here.
        /// </summary>
        private REXDFM dfm;
        /// <summary>
        /// Starts false, so VisibleChanged does its work unless SetDialog is in progress.
        /// </summary>
        Boolean SetDialogFlag;

        /// <summary>
        /// Supplied by the owner; this control only replaces its Image and uses its size for the
        /// drawing surface.
        /// </summary>
        private PictureBox m_PictureBox;
        private ResourceManager m_ResourceManager;

        private System.ComponentModel.IContainer components = null;
        private GroupBox SeatUpGroupBox;
        private Label WeldSeatUpBeamLabel;
        private Label WeldMainSeatUpLabel;
        private REXIndexLabel asubIndexLabel;
        private REXIndexLabel agsuIndexLabel;
        private REXEditBox asubEditBox;
        private REXEditBox agsuEditBox;
        private GroupBox SeatDownGroupBox;
        private Label WeldSeatDownBeamLabel;
        private Label WeldMainSeatDownLabel;
        private REXIndexLabel asdbIndexLabel;
        private REXIndexLabel agsdIndexLabel;
        private REXEditBox asdbEditBox;
        private REXEditBox agsdEditBox;
        private GroupBox BracketUpGroupBox;
        private Label WeldBracketUpBeamLabel;
        private REXEditBox abubEditBox;
        private REXIndexLabel abubIndexLabel;
        private GroupBox BracketDownGroupBox;
        private Label WeldBracketDownBeamLabel;
        private REXEditBox ablbEditBox;
        private REXIndexLabel ablbIndexLabel;
        private Label ColumnLabel;
        private REXIndexLabel acbuIndexLabel;
        private REXEditBox acbuEditBox;
        private RadioButton FilletWeldUpRadioButton;
        private RadioButton ButtWeldUpRadioButton;
        private Label label1;
        private REXIndexLabel acblIndexLabel;
        private REXEditBox acblEditBox;
        private RadioButton FilletWeldDownRadioButton;
        private RadioButton ButtWeldDownRadioButton;

        #endregion

        /// <summary>
        /// Parameterless constructor for the designer; it leaves m_Img and the data null.
        /// </summary>
        public UsrCtrlSeatsBracketsWelds()
        {
            this.InitializeComponent();
        }

        #region  Constructors 

        /// <summary>
        /// Stores references to the shared data, the weld parameters, the picture box and the image
        /// names used by SetProperPicture.
        /// </summary>
        internal UsrCtrlSeatsBracketsWelds(REXExtension Ext, PictureBox pictureBox, String[] img, ref Data data, ref Data.SBWeldsParams sbWeldParam, bool isLeft, System.Resources.ResourceManager ResourceManager)
            : base(Ext) {

            // The controls are created before any data field is set, so m_Img is still null if
            // VisibleChanged fires this early, and the handler skips its work.
            this.InitializeComponent();

            this.m_IsLeft = isLeft;
            this.m_Data = data;
            this.m_Img = img;
            this.dfm = ThisExtension.DFM;
            this.m_SbWeldParam = sbWeldParam;

            this.m_PictureBox = pictureBox;
            this.m_ResourceManager = ResourceManager;

        }
        #endregion

        #region Methodes

        /// <summary>
        /// Registers the eight boxes as length inputs so they show the current unit and convert to
        /// base units.
        /// </summary>
        public void SetLayout() {

            REXTools.UpdateUnitName(this.ThisExtension, this);

            // All eight boxes share the same length unit type, so SetDialog and SetData convert
            // every size the same way between displayed and base units.
            dfm.AddUnitObject(asubEditBox, Autodesk.REX.Framework.EUnitType.UT_Length1);
            dfm.AddUnitObject(agsuEditBox, Autodesk.REX.Framework.EUnitType.UT_Length1);
            dfm.AddUnitObject(asdbEditBox, Autodesk.REX.Framework.EUnitType.UT_Length1);
            dfm.AddUnitObject(agsdEditBox, Autodesk.REX.Framework.EUnitType.UT_Length1);

            dfm.AddUnitObject(abubEditBox, Autodesk.REX.Framework.EUnitType.UT_Length1);
            dfm.AddUnitObject(ablbEditBox, Autodesk.REX.Framework.EUnitType.UT_Length1);
            dfm.AddUnitObject(acbuEditBox, Autodesk.REX.Framework.EUnitType.UT_Length1);
            dfm.AddUnitObject(acblEditBox, Autodesk.REX.Framework.EUnitType.UT_Length1);

            // Every weld size gets a base-unit lower bound of 1e-12, just above zero, so a zero
            // size is not accepted.
            const double rng = 1e-12;

            dfm.SetBaseMinValue(asubEditBox, true, rng);
            dfm.SetBaseMinValue(agsuEditBox, true, rng);

            dfm.SetBaseMinValue(asdbEditBox, true, rng);
            dfm.SetBaseMinValue(agsdEditBox, true, rng);

            dfm.SetBaseMinValue(abubEditBox, true, rng);
            dfm.SetBaseMinValue(ablbEditBox, true, rng);
            dfm.SetBaseMinValue(acbuEditBox, true, rng);
            dfm.SetBaseMinValue(acblEditBox, true, rng);

            // For beam-to-beam connections the seat-to-main weld labels use the "csu" and "csd"
            // symbols.
            if (this.m_Data.Global.connectionType == Data.GlobalParams.ConnectionType.b2b) {
                this.agsuIndexLabel.Text = "a{csu} =";
                this.agsdIndexLabel.Text = "a{csd} =";
            }

        }

        /// <summary>
        /// Copies the stored sizes into the boxes as base values and checks the radio buttons that
        /// match the stored bracket weld types; it relies on SetLayout having registered the boxes
        /// with dfm.
        /// </summary>
        public void SetDialog() {
	
            // While this flag is set, VisibleChanged returns early; it must be cleared at the end,
            // or the panel stops updating.
            SetDialogFlag = true;
            dfm.SetDataBase(this.asubEditBox, this.m_SbWeldParam.upperSeatBeam);
            dfm.SetDataBase(this.agsuEditBox, this.m_SbWeldParam.mainUpperSeat);
            dfm.SetDataBase(this.asdbEditBox, this.m_SbWeldParam.lowerSeatBeam);
            dfm.SetDataBase(this.agsdEditBox, this.m_SbWeldParam.mainLowerSeat);

            dfm.SetDataBase(this.acbuEditBox, this.m_SbWeldParam.mainUpperBracket);
            dfm.SetDataBase(this.acblEditBox, this.m_SbWeldParam.mainLowerBracket);
            dfm.SetDataBase(this.abubEditBox, this.m_SbWeldParam.upperBracketBeam);
            dfm.SetDataBase(this.ablbEditBox, this.m_SbWeldParam.lowerBracketBeam);

            // Setting Checked here raises the CheckedChanged handlers, which write the weld type
            // back and redraw the picture.
            Data.WeldType upperType = this.m_SbWeldParam.columnBracketUpperType;
            Data.WeldType lowerType = this.m_SbWeldParam.columnBracketLowerType;
            // If a stored type is neither butt nor fillet, both buttons of that pair are set
            // unchecked.
            ButtWeldUpRadioButton.Checked = (upperType == Data.WeldType.butt);
            FilletWeldUpRadioButton.Checked = (upperType == Data.WeldType.fillet);
            ButtWeldDownRadioButton.Checked = (lowerType == Data.WeldType.butt);
            FilletWeldDownRadioButton.Checked = (lowerType == Data.WeldType.fillet);

	        SetDialogFlag = false;

        }

        /// <summary>
        /// Reads the eight sizes back in base units. Weld types are not read here because the radio
        /// button handlers store them as soon as they change.
        /// </summary>
        public void SetData() {
            // GetDataBase returns each box's value converted back to base units, the same units
            // SetDialog put in.
            this.m_SbWeldParam.upperSeatBeam = dfm.GetDataBase(this.asubEditBox);
            this.m_SbWeldParam.mainUpperSeat = dfm.GetDataBase(this.agsuEditBox);
            this.m_SbWeldParam.lowerSeatBeam = dfm.GetDataBase(this.asdbEditBox);
            this.m_SbWeldParam.mainLowerSeat = dfm.GetDataBase(this.agsdEditBox);

            this.m_SbWeldParam.mainUpperBracket = dfm.GetDataBase(this.acbuEditBox);
            this.m_SbWeldParam.mainLowerBracket = dfm.GetDataBase(this.acblEditBox);
            this.m_SbWeldParam.upperBracketBeam = dfm.GetDataBase(this.abubEditBox);
            this.m_SbWeldParam.lowerBracketBeam = dfm.GetDataBase(this.ablbEditBox);
        }

        /// <summary>
        /// Switches all four groups at once; the next VisibleChanged sets the seat groups again
        /// from the data.
        /// </summary>
        public void EnableControls(Boolean enable) {
            SeatUpGroupBox.Enabled = enable;
            SeatDownGroupBox.Enabled = enable;
            BracketUpGroupBox.Enabled = enable;
            BracketDownGroupBox.Enabled = enable;
        }

        #endregion

        #region User controls events + eventual .NET methods

        /// <summary>
        /// Runs both when the panel is shown and when it is hidden; enable states and bracket
        /// visibility are recomputed either way, but the picture is redrawn only when shown.
        /// </summary>
        private void UsrCtrlSeatsBracketsWelds_VisibleChanged(System.Object sender, System.EventArgs e) {
            // SetDialogFlag is raised while SetDialog loads values, and m_Img is null when the
            // designer constructor was used; in both cases nothing is recomputed.
            if (SetDialogFlag || m_Img == null)
                return;

            // The seat is taken from the left or right side depending on m_IsLeft; the bracket
            // pictures in SetProperPicture always read BracketRight.
            Data.SeatsParams seat =  (m_IsLeft ? m_Data.SeatLeft : m_Data.SeatRight);

            //Seat flange Up 
            this.SeatUpGroupBox.Enabled = ((m_Data.Selection.seat) 
                        && (seat.upper.exist)
                        && ((seat.upper.joint2beam == Data.FixType.welded ) || (seat.upper.joint2main == Data.FixType.welded))); //Weld or bolt connection
                        
            // The group is enabled only when a seat is selected, the upper seat exists and at
            // least one of its two joints is welded.
            if (this.SeatUpGroupBox.Enabled) {

                // Example: upper seat exists, joint2beam welded, joint2main not welded. The group
                // is enabled, asubEditBox stays enabled with DISABLE_LEAVE, and agsuEditBox is
                // disabled with DISABLE_SET_MIN.
                Boolean isEnable =seat.upper.joint2beam == Data.FixType.welded;
                this.WeldSeatUpBeamLabel.Enabled = isEnable;
                this.asubIndexLabel.Enabled = isEnable;
                this.asubEditBox.Enabled = isEnable;
                // A disabled box is reset to its minimum rather than keeping its last value, so a
                // size for a joint that is no longer welded does not stay in the data.
                this.asubEditBox.OnDisableAction = isEnable ? EOnDisable.DISABLE_LEAVE : EOnDisable.DISABLE_SET_MIN;

                isEnable =  seat.upper.joint2main == Data.FixType.welded;
                this.WeldMainSeatUpLabel.Enabled = isEnable;
                this.agsuIndexLabel.Enabled = isEnable;
                this.agsuEditBox.Enabled = isEnable;
                this.agsuEditBox.OnDisableAction = isEnable ? EOnDisable.DISABLE_LEAVE : EOnDisable.DISABLE_SET_MIN;
            }
            else {
                // Here the whole group is disabled, so both boxes get DISABLE_SET_MIN whatever
                // their own Enabled value is.
                this.asubEditBox.OnDisableAction = EOnDisable.DISABLE_SET_MIN;
                this.agsuEditBox.OnDisableAction = EOnDisable.DISABLE_SET_MIN;
            }
                        

            //Seat flange Down 
            this.SeatDownGroupBox.Enabled = ((m_Data.Selection.seat)
                        && (seat.lower.exist)
                        && ((seat.lower.joint2beam == Data.FixType.welded) || (seat.lower.joint2main == Data.FixType.welded)));


            // The lower seat uses the same rule as the upper one, with seat.lower in place of
            // seat.upper.
            if (this.SeatDownGroupBox.Enabled) {

                Boolean isEnable =seat.lower.joint2beam == Data.FixType.welded;
                this.WeldSeatDownBeamLabel.Enabled = isEnable;
                this.asdbIndexLabel.Enabled = isEnable;
                this.asdbEditBox.Enabled = isEnable;
                this.asdbEditBox.OnDisableAction = isEnable ? EOnDisable.DISABLE_LEAVE : EOnDisable.DISABLE_SET_MIN;

                isEnable = seat.lower.joint2main == Data.FixType.welded;
                this.WeldMainSeatDownLabel.Enabled = isEnable;
                this.agsdIndexLabel.Enabled = isEnable;
                this.agsdEditBox.Enabled = isEnable;
                this.agsdEditBox.OnDisableAction = isEnable ? EOnDisable.DISABLE_LEAVE : EOnDisable.DISABLE_SET_MIN;
            }
            else {
                // As in the upper branch, both lower boxes get DISABLE_SET_MIN when their group is
                // disabled.
                this.agsdEditBox.OnDisableAction = EOnDisable.DISABLE_SET_MIN;
                this.asdbEditBox.OnDisableAction = EOnDisable.DISABLE_SET_MIN;
            }

            // Connector flange up
            Boolean isEnable2 = m_Data.Global.connectionType == Data.GlobalParams.ConnectionType.b2c;
            // Bracket groups are switched by Visible rather than Enabled, so EnableControls does
            // not show or hide them. Their boxes keep the DISABLE_LEAVE action set in
            // InitializeComponent.
            this.BracketUpGroupBox.Visible = isEnable2 && m_Data.Selection.stiff;
            this.BracketDownGroupBox.Visible = isEnable2 && m_Data.Selection.stiff;


			if (m_Data == null)
				return;

			// The picture is only redrawn while the panel is shown.
			if (this.Visible) {
				this.SetProperPicture();
			}
        }

        /// <summary>
        /// Each of the four handlers writes its own weld type into m_SbWeldParam and redraws.
        /// SetProperPicture then reads that type back to pick the bracket image.
        /// </summary>
        private void ButtWeldUpRadioButton_CheckedChanged(System.Object sender, System.EventArgs e) {
            m_SbWeldParam.columnBracketUpperType = Data.WeldType.butt;
            this.SetProperPicture();
        }

        private void FilletWeldUpRadioButton_CheckedChanged(System.Object sender, System.EventArgs e) {
            m_SbWeldParam.columnBracketUpperType = Data.WeldType.fillet;
            this.SetProperPicture();
        }

        private void ButtWeldDownRadioButton_CheckedChanged(System.Object sender, System.EventArgs e) {
            m_SbWeldParam.columnBracketLowerType = Data.WeldType.butt;
            this.SetProperPicture();
        }

        private void FilletWeldDownRadioButton_CheckedChanged(System.Object sender, System.EventArgs e) {
            m_SbWeldParam.columnBracketLowerType = Data.WeldType.fillet;
            this.SetProperPicture();
        }
        #endregion

        /// <summary>
        /// Builds the illustration from resource images named in m_Img. With a seat selected only
        /// m_Img[0] is used; otherwise m_Img needs at least 9 entries: 1 to 4 for the upper bracket
        /// and 5 to 8 for the lower, picked by weld type and notch.
        /// </summary>
        private void SetProperPicture() {

            // These stay null when no image is chosen, and the null checks below then skip drawing
            // that layer.
            Bitmap bitmapCap = null;
            Bitmap bitmapBot = null;
            // A new drawing surface the size of the picture box is made on every call, so it
            // follows any resizing of the box.
            Bitmap concatenatedBitmap = new Bitmap(m_PictureBox.Width, m_PictureBox.Height);
            Graphics g = Graphics.FromImage(concatenatedBitmap);

            // When a seat is selected, only m_Img[0] is drawn, and bitmapBot stays null.
            if (this.m_Data.Selection.seat) {
                bitmapCap = (Bitmap)m_ResourceManager.GetObject(m_Img[0]);
            }
            else {
                // Upper bracket: butt with a notched joint gives m_Img[1], fillet notched
                // m_Img[2], butt otherwise m_Img[3], fillet otherwise m_Img[4]. Any type other
                // than butt takes the fillet branch.
                if (this.m_SbWeldParam.columnBracketUpperType == Data.WeldType.butt) {
                    if (this.m_Data.BracketRight.upper.joint2beam == Data.NotchType.notched)
                        bitmapCap = (Bitmap)m_ResourceManager.GetObject(m_Img[1]);
                    else
                        bitmapCap = (Bitmap)m_ResourceManager.GetObject(m_Img[3]);
                }
                else {
                    if (this.m_Data.BracketRight.upper.joint2beam == Data.NotchType.notched)
                        bitmapCap = (Bitmap)m_ResourceManager.GetObject(m_Img[2]);
                    else
                        bitmapCap = (Bitmap)m_ResourceManager.GetObject(m_Img[4]);
                }
                // Lower bracket follows the same pattern, offset by four: butt notched gives
                // m_Img[5], fillet notched m_Img[6], butt otherwise m_Img[7], fillet otherwise
                // m_Img[8].
                if (this.m_SbWeldParam.columnBracketLowerType == Data.WeldType.butt) {
                    if (this.m_Data.BracketRight.lower.joint2beam == Data.NotchType.notched)
                        bitmapBot = (Bitmap)m_ResourceManager.GetObject(m_Img[5]);
                    else
                        bitmapBot = (Bitmap)m_ResourceManager.GetObject(m_Img[7]);
                }
                else {
                    if (this.m_Data.BracketRight.lower.joint2beam == Data.NotchType.notched)
                        bitmapBot = (Bitmap)m_ResourceManager.GetObject(m_Img[6]);
                    else
                        bitmapBot = (Bitmap)m_ResourceManager.GetObject(m_Img[8]);
                }
            }

            // Both layers are drawn at the origin on one bitmap of the picture box size, so the
            // lower bracket image is painted over the upper one.
            if (bitmapCap != null)
                g.DrawImage(bitmapCap, 0, 0);
            if (bitmapBot != null)
                g.DrawImage(bitmapBot, 0, 0);

            // The composed bitmap replaces whatever image the picture box showed before.
            this.m_PictureBox.Image = concatenatedBitmap;

        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates the four group boxes with their labels and edit boxes, applies localized text
        /// and layout from the resources, and attaches the four CheckedChanged handlers and the
        /// VisibleChanged handler. Every edit box starts as a DOUBLE_UNIT input with DISABLE_LEAVE,
        /// which VisibleChanged later changes for the seat boxes. The layout of each group and of
        /// the panel is suspended while children are added and resumed at the end.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlSeatsBracketsWelds));
            this.SeatUpGroupBox = new System.Windows.Forms.GroupBox();
            this.WeldSeatUpBeamLabel = new System.Windows.Forms.Label();
            this.WeldMainSeatUpLabel = new System.Windows.Forms.Label();
            this.asubIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.agsuIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.asubEditBox = new REX.Controls.Forms.REXEditBox();
            this.agsuEditBox = new REX.Controls.Forms.REXEditBox();
            this.SeatDownGroupBox = new System.Windows.Forms.GroupBox();
            this.WeldSeatDownBeamLabel = new System.Windows.Forms.Label();
            this.WeldMainSeatDownLabel = new System.Windows.Forms.Label();
            this.asdbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.agsdIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.asdbEditBox = new REX.Controls.Forms.REXEditBox();
            this.agsdEditBox = new REX.Controls.Forms.REXEditBox();
            this.BracketUpGroupBox = new System.Windows.Forms.GroupBox();
            this.ColumnLabel = new System.Windows.Forms.Label();
            this.acbuIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.acbuEditBox = new REX.Controls.Forms.REXEditBox();
            this.FilletWeldUpRadioButton = new System.Windows.Forms.RadioButton();
            this.ButtWeldUpRadioButton = new System.Windows.Forms.RadioButton();
            this.WeldBracketUpBeamLabel = new System.Windows.Forms.Label();
            this.abubEditBox = new REX.Controls.Forms.REXEditBox();
            this.abubIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.BracketDownGroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.acblIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.acblEditBox = new REX.Controls.Forms.REXEditBox();
            this.FilletWeldDownRadioButton = new System.Windows.Forms.RadioButton();
            this.ButtWeldDownRadioButton = new System.Windows.Forms.RadioButton();
            this.WeldBracketDownBeamLabel = new System.Windows.Forms.Label();
            this.ablbEditBox = new REX.Controls.Forms.REXEditBox();
            this.ablbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.SeatUpGroupBox.SuspendLayout();
            this.SeatDownGroupBox.SuspendLayout();
            this.BracketUpGroupBox.SuspendLayout();
            this.BracketDownGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SeatUpGroupBox
            // 
            this.SeatUpGroupBox.Controls.Add(this.WeldSeatUpBeamLabel);
            this.SeatUpGroupBox.Controls.Add(this.WeldMainSeatUpLabel);
            this.SeatUpGroupBox.Controls.Add(this.asubIndexLabel);
            this.SeatUpGroupBox.Controls.Add(this.agsuIndexLabel);
            this.SeatUpGroupBox.Controls.Add(this.asubEditBox);
            this.SeatUpGroupBox.Controls.Add(this.agsuEditBox);
            resources.ApplyResources(this.SeatUpGroupBox, "SeatUpGroupBox");
            this.SeatUpGroupBox.Name = "SeatUpGroupBox";
            this.SeatUpGroupBox.TabStop = false;
            // 
            // WeldSeatUpBeamLabel
            // 
            resources.ApplyResources(this.WeldSeatUpBeamLabel, "WeldSeatUpBeamLabel");
            this.WeldSeatUpBeamLabel.Name = "WeldSeatUpBeamLabel";
            // 
            // WeldMainSeatUpLabel
            // 
            resources.ApplyResources(this.WeldMainSeatUpLabel, "WeldMainSeatUpLabel");
            this.WeldMainSeatUpLabel.Name = "WeldMainSeatUpLabel";
            // 
            // asubIndexLabel
            // 
            this.asubIndexLabel.IndexCoeff = 0.9;
            this.asubIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.asubIndexLabel, "asubIndexLabel");
            this.asubIndexLabel.Name = "asubIndexLabel";
            // 
            // agsuIndexLabel
            // 
            this.agsuIndexLabel.IndexCoeff = 0.9;
            this.agsuIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.agsuIndexLabel, "agsuIndexLabel");
            this.agsuIndexLabel.Name = "agsuIndexLabel";
            // 
            // asubEditBox
            // 
            this.asubEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.asubEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.asubEditBox.Complex = false;
            this.asubEditBox.ComplexSeparator = ",";
            this.asubEditBox.ComplexSpaceSeparator = false;
            this.asubEditBox.ComplexUnitOnEnd = false;
            this.asubEditBox.CorrectValue = "";
            this.asubEditBox.DataType = EControlType.DOUBLE_UNIT;
            this.asubEditBox.Epsilon = 0D;
            this.asubEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.asubEditBox, "asubEditBox");
            this.asubEditBox.MaxTokens = 0;
            this.asubEditBox.MinTokens = 0;
            this.asubEditBox.Name = "asubEditBox";
            this.asubEditBox.OnDisableAction = EOnDisable.DISABLE_LEAVE;
            this.asubEditBox.OriginalTextOnEnter = true;
            this.asubEditBox.RangeMax = 0D;
            this.asubEditBox.RangeMin = 0D;
            this.asubEditBox.RememberCorrect = true;
            this.asubEditBox.RoundingFractional = EFractialRound.NONE;
            this.asubEditBox.RoundingIncrement = 1E-08;
            this.asubEditBox.Separator = ".";
            // 
            // agsuEditBox
            // 
            this.agsuEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.agsuEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.agsuEditBox.Complex = false;
            this.agsuEditBox.ComplexSeparator = ",";
            this.agsuEditBox.ComplexSpaceSeparator = false;
            this.agsuEditBox.ComplexUnitOnEnd = false;
            this.agsuEditBox.CorrectValue = "";
            this.agsuEditBox.DataType = EControlType.DOUBLE_UNIT;
            this.agsuEditBox.Epsilon = 0D;
            this.agsuEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.agsuEditBox, "agsuEditBox");
            this.agsuEditBox.MaxTokens = 0;
            this.agsuEditBox.MinTokens = 0;
            this.agsuEditBox.Name = "agsuEditBox";
            this.agsuEditBox.OnDisableAction = EOnDisable.DISABLE_LEAVE;
            this.agsuEditBox.OriginalTextOnEnter = true;
            this.agsuEditBox.RangeMax = 0D;
            this.agsuEditBox.RangeMin = 0D;
            this.agsuEditBox.RememberCorrect = true;
            this.agsuEditBox.RoundingFractional = EFractialRound.NONE;
            this.agsuEditBox.RoundingIncrement = 1E-08;
            this.agsuEditBox.Separator = ".";
            // 
            // SeatDownGroupBox
            // 
            this.SeatDownGroupBox.Controls.Add(this.WeldSeatDownBeamLabel);
            this.SeatDownGroupBox.Controls.Add(this.WeldMainSeatDownLabel);
            this.SeatDownGroupBox.Controls.Add(this.asdbIndexLabel);
            this.SeatDownGroupBox.Controls.Add(this.agsdIndexLabel);
            this.SeatDownGroupBox.Controls.Add(this.asdbEditBox);
            this.SeatDownGroupBox.Controls.Add(this.agsdEditBox);
            resources.ApplyResources(this.SeatDownGroupBox, "SeatDownGroupBox");
            this.SeatDownGroupBox.Name = "SeatDownGroupBox";
            this.SeatDownGroupBox.TabStop = false;
            // 
            // WeldSeatDownBeamLabel
            // 
            resources.ApplyResources(this.WeldSeatDownBeamLabel, "WeldSeatDownBeamLabel");
            this.WeldSeatDownBeamLabel.Name = "WeldSeatDownBeamLabel";
            // 
            // WeldMainSeatDownLabel
            // 
            resources.ApplyResources(this.WeldMainSeatDownLabel, "WeldMainSeatDownLabel");
            this.WeldMainSeatDownLabel.Name = "WeldMainSeatDownLabel";
            // 
            // asdbIndexLabel
            // 
            this.asdbIndexLabel.IndexCoeff = 0.9;
            this.asdbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.asdbIndexLabel, "asdbIndexLabel");
            this.asdbIndexLabel.Name = "asdbIndexLabel";
            // 
            // agsdIndexLabel
            // 
            this.agsdIndexLabel.IndexCoeff = 0.9;
            this.agsdIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.agsdIndexLabel, "agsdIndexLabel");
            this.agsdIndexLabel.Name = "agsdIndexLabel";
            // 
            // asdbEditBox
            // 
            this.asdbEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.asdbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.asdbEditBox.Complex = false;
            this.asdbEditBox.ComplexSeparator = ",";
            this.asdbEditBox.ComplexSpaceSeparator = false;
            this.asdbEditBox.ComplexUnitOnEnd = false;
            this.asdbEditBox.CorrectValue = "";
            this.asdbEditBox.DataType = EControlType.DOUBLE_UNIT;
            this.asdbEditBox.Epsilon = 0D;
            this.asdbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.asdbEditBox, "asdbEditBox");
            this.asdbEditBox.MaxTokens = 0;
            this.asdbEditBox.MinTokens = 0;
            this.asdbEditBox.Name = "asdbEditBox";
            this.asdbEditBox.OnDisableAction = EOnDisable.DISABLE_LEAVE;
            this.asdbEditBox.OriginalTextOnEnter = true;
            this.asdbEditBox.RangeMax = 0D;
            this.asdbEditBox.RangeMin = 0D;
            this.asdbEditBox.RememberCorrect = true;
            this.asdbEditBox.RoundingFractional = EFractialRound.NONE;
            this.asdbEditBox.RoundingIncrement = 1E-08;
            this.asdbEditBox.Separator = ".";
            // 
            // agsdEditBox
            // 
            this.agsdEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.agsdEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.agsdEditBox.Complex = false;
            this.agsdEditBox.ComplexSeparator = ",";
            this.agsdEditBox.ComplexSpaceSeparator = false;
            this.agsdEditBox.ComplexUnitOnEnd = false;
            this.agsdEditBox.CorrectValue = "";
            this.agsdEditBox.DataType = EControlType.DOUBLE_UNIT;
            this.agsdEditBox.Epsilon = 0D;
            this.agsdEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.agsdEditBox, "agsdEditBox");
            this.agsdEditBox.MaxTokens = 0;
            this.agsdEditBox.MinTokens = 0;
            this.agsdEditBox.Name = "agsdEditBox";
            this.agsdEditBox.OnDisableAction = EOnDisable.DISABLE_LEAVE;
            this.agsdEditBox.OriginalTextOnEnter = true;
            this.agsdEditBox.RangeMax = 0D;
            this.agsdEditBox.RangeMin = 0D;
            this.agsdEditBox.RememberCorrect = true;
            this.agsdEditBox.RoundingFractional = EFractialRound.NONE;
            this.agsdEditBox.RoundingIncrement = 1E-08;
            this.agsdEditBox.Separator = ".";
            // 
            // BracketUpGroupBox
            // 
            this.BracketUpGroupBox.Controls.Add(this.ColumnLabel);
            this.BracketUpGroupBox.Controls.Add(this.acbuIndexLabel);
            this.BracketUpGroupBox.Controls.Add(this.acbuEditBox);
            this.BracketUpGroupBox.Controls.Add(this.FilletWeldUpRadioButton);
            this.BracketUpGroupBox.Controls.Add(this.ButtWeldUpRadioButton);
            this.BracketUpGroupBox.Controls.Add(this.WeldBracketUpBeamLabel);
            this.BracketUpGroupBox.Controls.Add(this.abubEditBox);
            this.BracketUpGroupBox.Controls.Add(this.abubIndexLabel);
            resources.ApplyResources(this.BracketUpGroupBox, "BracketUpGroupBox");
            this.BracketUpGroupBox.Name = "BracketUpGroupBox";
            this.BracketUpGroupBox.TabStop = false;
            // 
            // ColumnLabel
            // 
            resources.ApplyResources(this.ColumnLabel, "ColumnLabel");
            this.ColumnLabel.Name = "ColumnLabel";
            // 
            // acbuIndexLabel
            // 
            this.acbuIndexLabel.IndexCoeff = 0.9;
            this.acbuIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.acbuIndexLabel, "acbuIndexLabel");
            this.acbuIndexLabel.Name = "acbuIndexLabel";
            // 
            // acbuEditBox
            // 
            this.acbuEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.acbuEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.acbuEditBox.Complex = false;
            this.acbuEditBox.ComplexSeparator = ",";
            this.acbuEditBox.ComplexSpaceSeparator = false;
            this.acbuEditBox.ComplexUnitOnEnd = false;
            this.acbuEditBox.CorrectValue = "";
            this.acbuEditBox.DataType = EControlType.DOUBLE_UNIT;
            this.acbuEditBox.Epsilon = 0D;
            this.acbuEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.acbuEditBox, "acbuEditBox");
            this.acbuEditBox.MaxTokens = 0;
            this.acbuEditBox.MinTokens = 0;
            this.acbuEditBox.Name = "acbuEditBox";
            this.acbuEditBox.OnDisableAction = EOnDisable.DISABLE_LEAVE;
            this.acbuEditBox.OriginalTextOnEnter = true;
            this.acbuEditBox.RangeMax = 0D;
            this.acbuEditBox.RangeMin = 0D;
            this.acbuEditBox.RememberCorrect = true;
            this.acbuEditBox.RoundingFractional = EFractialRound.NONE;
            this.acbuEditBox.RoundingIncrement = 1E-08;
            this.acbuEditBox.Separator = ".";
            // 
            // FilletWeldUpRadioButton
            // 
            resources.ApplyResources(this.FilletWeldUpRadioButton, "FilletWeldUpRadioButton");
            this.FilletWeldUpRadioButton.Name = "FilletWeldUpRadioButton";
            this.FilletWeldUpRadioButton.TabStop = true;
            this.FilletWeldUpRadioButton.UseVisualStyleBackColor = true;
            this.FilletWeldUpRadioButton.CheckedChanged += new System.EventHandler(this.FilletWeldUpRadioButton_CheckedChanged);
            // 
            // ButtWeldUpRadioButton
            // 
            resources.ApplyResources(this.ButtWeldUpRadioButton, "ButtWeldUpRadioButton");
            this.ButtWeldUpRadioButton.Name = "ButtWeldUpRadioButton";
            this.ButtWeldUpRadioButton.TabStop = true;
            this.ButtWeldUpRadioButton.UseVisualStyleBackColor = true;
            this.ButtWeldUpRadioButton.CheckedChanged += new System.EventHandler(this.ButtWeldUpRadioButton_CheckedChanged);
            // 
            // WeldBracketUpBeamLabel
            // 
            resources.ApplyResources(this.WeldBracketUpBeamLabel, "WeldBracketUpBeamLabel");
            this.WeldBracketUpBeamLabel.Name = "WeldBracketUpBeamLabel";
            // 
            // abubEditBox
            // 
            this.abubEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.abubEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.abubEditBox.Complex = false;
            this.abubEditBox.ComplexSeparator = ",";
            this.abubEditBox.ComplexSpaceSeparator = false;
            this.abubEditBox.ComplexUnitOnEnd = false;
            this.abubEditBox.CorrectValue = "";
            this.abubEditBox.DataType = EControlType.DOUBLE_UNIT;
            this.abubEditBox.Epsilon = 0D;
            this.abubEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.abubEditBox, "abubEditBox");
            this.abubEditBox.MaxTokens = 0;
            this.abubEditBox.MinTokens = 0;
            this.abubEditBox.Name = "abubEditBox";
            this.abubEditBox.OnDisableAction = EOnDisable.DISABLE_LEAVE;
            this.abubEditBox.OriginalTextOnEnter = true;
            this.abubEditBox.RangeMax = 0D;
            this.abubEditBox.RangeMin = 0D;
            this.abubEditBox.RememberCorrect = true;
            this.abubEditBox.RoundingFractional = EFractialRound.NONE;
            this.abubEditBox.RoundingIncrement = 1E-08;
            this.abubEditBox.Separator = ".";
            // 
            // abubIndexLabel
            // 
            this.abubIndexLabel.IndexCoeff = 0.9;
            this.abubIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.abubIndexLabel, "abubIndexLabel");
            this.abubIndexLabel.Name = "abubIndexLabel";
            // 
            // BracketDownGroupBox
            // 
            this.BracketDownGroupBox.Controls.Add(this.label1);
            this.BracketDownGroupBox.Controls.Add(this.acblIndexLabel);
            this.BracketDownGroupBox.Controls.Add(this.acblEditBox);
            this.BracketDownGroupBox.Controls.Add(this.FilletWeldDownRadioButton);
            this.BracketDownGroupBox.Controls.Add(this.ButtWeldDownRadioButton);
            this.BracketDownGroupBox.Controls.Add(this.WeldBracketDownBeamLabel);
            this.BracketDownGroupBox.Controls.Add(this.ablbEditBox);
            this.BracketDownGroupBox.Controls.Add(this.ablbIndexLabel);
            resources.ApplyResources(this.BracketDownGroupBox, "BracketDownGroupBox");
            this.BracketDownGroupBox.Name = "BracketDownGroupBox";
            this.BracketDownGroupBox.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // acblIndexLabel
            // 
            this.acblIndexLabel.IndexCoeff = 0.9;
            this.acblIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.acblIndexLabel, "acblIndexLabel");
            this.acblIndexLabel.Name = "acblIndexLabel";
            // 
            // acblEditBox
            // 
            this.acblEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.acblEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.acblEditBox.Complex = false;
            this.acblEditBox.ComplexSeparator = ",";
            this.acblEditBox.ComplexSpaceSeparator = false;
            this.acblEditBox.ComplexUnitOnEnd = false;
            this.acblEditBox.CorrectValue = "";
            this.acblEditBox.DataType = EControlType.DOUBLE_UNIT;
            this.acblEditBox.Epsilon = 0D;
            this.acblEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.acblEditBox, "acblEditBox");
            this.acblEditBox.MaxTokens = 0;
            this.acblEditBox.MinTokens = 0;
            this.acblEditBox.Name = "acblEditBox";
            this.acblEditBox.OnDisableAction = EOnDisable.DISABLE_LEAVE;
            this.acblEditBox.OriginalTextOnEnter = true;
            this.acblEditBox.RangeMax = 0D;
            this.acblEditBox.RangeMin = 0D;
            this.acblEditBox.RememberCorrect = true;
            this.acblEditBox.RoundingFractional = EFractialRound.NONE;
            this.acblEditBox.RoundingIncrement = 1E-08;
            this.acblEditBox.Separator = ".";
            // 
            // FilletWeldDownRadioButton
            // 
            resources.ApplyResources(this.FilletWeldDownRadioButton, "FilletWeldDownRadioButton");
            this.FilletWeldDownRadioButton.Name = "FilletWeldDownRadioButton";
            this.FilletWeldDownRadioButton.TabStop = true;
            this.FilletWeldDownRadioButton.UseVisualStyleBackColor = true;
            this.FilletWeldDownRadioButton.CheckedChanged += new System.EventHandler(this.FilletWeldDownRadioButton_CheckedChanged);
            // 
            // ButtWeldDownRadioButton
            // 
            resources.ApplyResources(this.ButtWeldDownRadioButton, "ButtWeldDownRadioButton");
            this.ButtWeldDownRadioButton.Name = "ButtWeldDownRadioButton";
            this.ButtWeldDownRadioButton.TabStop = true;
            this.ButtWeldDownRadioButton.UseVisualStyleBackColor = true;
            this.ButtWeldDownRadioButton.CheckedChanged += new System.EventHandler(this.ButtWeldDownRadioButton_CheckedChanged);
            // 
            // WeldBracketDownBeamLabel
            // 
            resources.ApplyResources(this.WeldBracketDownBeamLabel, "WeldBracketDownBeamLabel");
            this.WeldBracketDownBeamLabel.Name = "WeldBracketDownBeamLabel";
            // 
            // ablbEditBox
            // 
            this.ablbEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.ablbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.ablbEditBox.Complex = false;
            this.ablbEditBox.ComplexSeparator = ",";
            this.ablbEditBox.ComplexSpaceSeparator = false;
            this.ablbEditBox.ComplexUnitOnEnd = false;
            this.ablbEditBox.CorrectValue = "";
            this.ablbEditBox.DataType = EControlType.DOUBLE_UNIT;
            this.ablbEditBox.Epsilon = 0D;
            this.ablbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.ablbEditBox, "ablbEditBox");
            this.ablbEditBox.MaxTokens = 0;
            this.ablbEditBox.MinTokens = 0;
            this.ablbEditBox.Name = "ablbEditBox";
            this.ablbEditBox.OnDisableAction = EOnDisable.DISABLE_LEAVE;
            this.ablbEditBox.OriginalTextOnEnter = true;
            this.ablbEditBox.RangeMax = 0D;
            this.ablbEditBox.RangeMin = 0D;
            this.ablbEditBox.RememberCorrect = true;
            this.ablbEditBox.RoundingFractional = EFractialRound.NONE;
            this.ablbEditBox.RoundingIncrement = 1E-08;
            this.ablbEditBox.Separator = ".";
            // 
            // ablbIndexLabel
            // 
            this.ablbIndexLabel.IndexCoeff = 0.9;
            this.ablbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.ablbIndexLabel, "ablbIndexLabel");
            this.ablbIndexLabel.Name = "ablbIndexLabel";
            // 
            // UsrCtrlSeatsBracketsWelds
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BracketDownGroupBox);
            this.Controls.Add(this.BracketUpGroupBox);
            this.Controls.Add(this.SeatDownGroupBox);
            this.Controls.Add(this.SeatUpGroupBox);
            this.Name = "UsrCtrlSeatsBracketsWelds";
            this.VisibleChanged += new System.EventHandler(this.UsrCtrlSeatsBracketsWelds_VisibleChanged);
            this.SeatUpGroupBox.ResumeLayout(false);
            this.SeatUpGroupBox.PerformLayout();
            this.SeatDownGroupBox.ResumeLayout(false);
            this.SeatDownGroupBox.PerformLayout();
            this.BracketUpGroupBox.ResumeLayout(false);
            this.BracketUpGroupBox.PerformLayout();
            this.BracketDownGroupBox.ResumeLayout(false);
            this.BracketDownGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
