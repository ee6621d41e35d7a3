/*
 * Edits the on/off flags and sizes of a tube truss joint's brackets, chord web stiffeners,
 * transverse plates and their welds, and draws a layered schematic of the joint. The constructor
 * that takes an extension binds the panel and four nested plate editors to one shared Data object.
 * SetLayout registers the five weld and stiffener boxes, SetDialog loads the data into the
 * controls, and SetData copies typed values back. Checkbox handlers write their flags into that
 * object at once, may seed default sizes, and then refresh control enabling and the picture.
 * ChordType and JointType prune the flags that a new profile or type no longer allows.
 */
using REX.Common;
using REX.Controls.Common;
using REX.DSteelConnTubeTruss.Resources.Strings;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    /// <summary>
    /// Settings panel for the brackets, chord web stiffeners and transverse plates of a tube truss
    /// joint. A checkbox change goes straight into m_Data. Entered thicknesses are copied back only
    /// in SetData. The schematic is rebuilt from overlay bitmaps whenever a flag changes.
    /// </summary>
    public class UsrCtrlBrackets : REXExtensionControl
    {
        /// <summary>
        /// Taken from the extension by the second constructor and never replaced afterwards.
        /// Handlers, setters and draw builders all read and write this one object, so a flag change
        /// takes effect in m_Data without waiting for SetData.
        /// </summary>
        private Data m_Data;

        /// <summary>
        /// Unit formatter of the extension. It moves values both ways between the five weld and
        /// stiffener boxes and the numbers kept in m_Data: SetDataBase fills a box when loading or
        /// seeding, and GetDataBase reads a box when saving.
        /// </summary>
        private REXDFM m_dfm;

        /// <summary>
        /// Cached joint type, used only to detect changes in JointType. Logic and drawing read
        /// m_Data.global.tubeType.
        /// </summary>
        private Data.TubeType m_Type = Data.TubeType.NONE;

        /// <summary>
        /// Set only through ChordType. It selects the chord and bracket pictures and which
        /// stiffeners are allowed.
        /// </summary>
        private Data.ChordProfType m_ChordType;

        /// <summary>
        /// Both start true. The bracket setters compare against these caches and act only on a
        /// change.
        /// </summary>
        private bool m_BracketVExist = true;

        private bool m_BracketHExist = true;

        /// <summary>
        /// True only while SetDialog runs. The stiffener and transverse plate handlers test it
        /// before seeding default sizes, and UsrCtrlBrackets_VisibleChanged tests it before its
        /// refresh. The bracket setters do not look at it.
        /// </summary>
        private bool onSetDialogFlag = false;

        private IContainer components;

        /// <summary>
        /// Shows the bitmap that SetProperPicture builds. The bitmap takes the box's current Width
        /// and Height, while each overlay is drawn at its own size from the origin, so resizing the
        /// box crops or pads the schematic rather than scaling it.
        /// </summary>
        private REX.Controls.Forms.REXPictureBox pictureBox;

        private GroupBox BracketVerticalGroupBox;

        private CheckBox VerticalBracketCheckBox;

        private GroupBox BracketHorizontalGroupBox;

        private CheckBox HorizontalBracketCheckBox;

        private GroupBox BracketsWeldsGroupBox;

        private REX.Common.Engine.Controls.REXIndexLabel abIndexLabel;

        /// <summary>
        /// Weld thickness of the brackets, stored in brackets.ab. CheckWeldControl enables it
        /// whenever either bracket exists.
        /// </summary>
        private REX.Controls.Forms.REXEditBox abEditBox;

        private Label ThickLabel;

        private GroupBox ChordWebStiffsGroupBox;

        private REX.Common.Engine.Controls.REXIndexLabel asIndexLabel;

        /// <summary>
        /// Weld thickness of the chord web stiffeners, stored in thWeldsStiffs. It is seeded as 0.7
        /// times ts when the first stiffener of a joint is switched on.
        /// </summary>
        private REX.Controls.Forms.REXEditBox asEditBox;

        private REX.Common.Engine.Controls.REXIndexLabel tsIndexLabel;

        /// <summary>
        /// Thickness of the chord web stiffeners, stored in thStiffs. Its Enabled state comes from
        /// CheckCtrlsChordWeb and its disable mode from CheckWeldControl.
        /// </summary>
        private REX.Controls.Forms.REXEditBox tsEditBox;

        /// <summary>
        /// Post stiffener switch. It is offered only for chord_Prof_I with N, KT or NONE, and only
        /// under an allowed design code.
        /// </summary>
        private CheckBox StiffPostCheckBox;

        /// <summary>
        /// Right diagonal stiffener switch. JointType relabels it as the upper diagonal on X
        /// joints.
        /// </summary>
        private CheckBox StiffRightDiagCheckBox;

        /// <summary>
        /// Left diagonal stiffener switch. JointType relabels it as the lower diagonal on X joints.
        /// </summary>
        private CheckBox StiffLeftDiagCheckBox;

        private Label MaterialLabel;

        private Label label1;

        private Label LengthLabel;

        private Label HeightLabel;

        private GroupBox TransversePlateGroupBox;

        private Label ThicknessStiffsLabel;

        /// <summary>
        /// Left transverse plate switch. It sits on the panel itself, while its dimension editor is
        /// inside TransversePlateGroupBox.
        /// </summary>
        private CheckBox LeftTranPlateCheckBox;

        /// <summary>
        /// Edits brackets.bracketH and is enabled through BracketHorizontalExist.
        /// </summary>
        private UsrCtrlDimsPlate HorizontalUsrCtrlDimsPlate;

        /// <summary>
        /// Edits tranPlateDiagLeftPost and is enabled from the left plate flag.
        /// </summary>
        private UsrCtrlDimsPlate LeftTranPlateUsrCtrlDimsPlate;

        private Label MaterTranPlateLabel;

        private Label ThickTranPlateLabel;

        private Label WidthTranPlateLabel;

        private Label HeightTranPlateLabel;

        /// <summary>
        /// Holds the right transverse plate checkbox together with its editor.
        /// </summary>
        private GroupBox groupBox1;

        /// <summary>
        /// Edits transversePlate. SetLabelsIndex relabels it for each joint type.
        /// </summary>
        private UsrCtrlDimsPlate RightTranPlateUsrCtrlDimsPlate;

        private CheckBox RightTranPlateCheckBox;

        private REX.Common.Engine.Controls.REXIndexLabel ap1IndexLabel;

        /// <summary>
        /// Weld thickness of the left transverse plate, stored in thWeldsTranPlateLeft. It is
        /// enabled only while that plate exists.
        /// </summary>
        private REX.Controls.Forms.REXEditBox ap1EditBox;

        private REX.Common.Engine.Controls.REXIndexLabel ap2IndexLabel;

        /// <summary>
        /// Weld thickness of transversePlate, stored in thWeldsTranPlate. JointType switches its
        /// label between a{p} and a{p2}.
        /// </summary>
        private REX.Controls.Forms.REXEditBox ap2EditBox;

        /// <summary>
        /// Edits brackets.bracketV and is enabled through BracketVerticalExist.
        /// </summary>
        private UsrCtrlDimsPlate VerticalUsrCtrlDimsPlate;

        /// <summary>
        /// Builds the controls only. m_Data and m_dfm stay null and the nested editors are not
        /// initialized, so SetLayout, SetDialog, SetData, the setters and the handlers all need an
        /// instance made by the other constructor.
        /// </summary>
        public UsrCtrlBrackets()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the panel to the extension's Data and DFM and gives each nested plate editor its
        /// plate object. The joint type is cached last, so a first JointType assignment with the
        /// same type changes no labels.
        /// </summary>
        public UsrCtrlBrackets(REXExtension Ext)
            : base(Ext)
        {
            // m_Data must be set before the nested editors are initialized, because they are bound
            // to its bracket and plate objects. InitializeComponent must run first so that those
            // editors exist.
            m_Data = ((Extension)Ext).Data;
            InitializeComponent();
            // DFM is read through ThisExtension once the controls exist. The edit boxes are
            // registered with it only later, in SetLayout.
            m_dfm = ((Extension)ThisExtension).DFM;
            // Each nested editor gets a type tag and the object it edits. From then on the panel
            // drives it only through SetLayout, SetDialog, SetData, SetEnabled and, for the right
            // plate, SetLabelsIndex.
            HorizontalUsrCtrlDimsPlate.Initialize(UsrCtrlDimsPlate.Types.HPlate, Ext, m_Data.brackets.bracketH);
            VerticalUsrCtrlDimsPlate.Initialize(UsrCtrlDimsPlate.Types.VPlate, Ext, m_Data.brackets.bracketV);
            // The left editor edits tranPlateDiagLeftPost and the right one edits transversePlate.
            // Only the right one is relabelled per joint type.
            LeftTranPlateUsrCtrlDimsPlate.Initialize(UsrCtrlDimsPlate.Types.TLPlate, Ext, m_Data.tranPlateDiagLeftPost);
            RightTranPlateUsrCtrlDimsPlate.Initialize(UsrCtrlDimsPlate.Types.TRPlate, Ext, m_Data.transversePlate);
            // Cached so the JointType setter reacts only to a real change of type.
            m_Type = m_Data.@global.tubeType;
        }

        /// <summary>
        /// Lays out the nested editors and registers the five weld and stiffener boxes with the
        /// unit formatter as section dimensions. SetDialog and SetData move values through these
        /// boxes by way of m_dfm, so this registration has to come before them.
        /// </summary>
        public void SetLayout()
        {
            LeftTranPlateUsrCtrlDimsPlate.SetLayout();
            RightTranPlateUsrCtrlDimsPlate.SetLayout();
            HorizontalUsrCtrlDimsPlate.SetLayout();
            VerticalUsrCtrlDimsPlate.SetLayout();
            // Each weld and stiffener box is registered as a section dimension with a base minimum
            // of 1E-12. A zero or negative thickness falls below that floor.
            m_dfm.AddUnitObject((IUnitObject)abEditBox, Autodesk.REX.Framework.EUnitType.Dimensions_SectionDim, 1);
            m_dfm.AddUnitObject((IUnitObject)asEditBox, Autodesk.REX.Framework.EUnitType.Dimensions_SectionDim, 1);
            m_dfm.AddUnitObject((IUnitObject)tsEditBox, Autodesk.REX.Framework.EUnitType.Dimensions_SectionDim, 1);
            m_dfm.AddUnitObject((IUnitObject)ap1EditBox, Autodesk.REX.Framework.EUnitType.Dimensions_SectionDim, 1);
            m_dfm.AddUnitObject((IUnitObject)ap2EditBox, Autodesk.REX.Framework.EUnitType.Dimensions_SectionDim, 1);
            // The same floor is set on all five boxes right after they are registered, so the
            // minimum is already in force when SetDialog first fills them.
            m_dfm.SetBaseMinValue((IUnitObject)abEditBox, true, 1E-12);
            m_dfm.SetBaseMinValue((IUnitObject)asEditBox, true, 1E-12);
            m_dfm.SetBaseMinValue((IUnitObject)tsEditBox, true, 1E-12);
            m_dfm.SetBaseMinValue((IUnitObject)ap1EditBox, true, 1E-12);
            m_dfm.SetBaseMinValue((IUnitObject)ap2EditBox, true, 1E-12);
        }

        /// <summary>
        /// Pushes m_Data into every control and redraws. The order matters: values and flags load
        /// first, then SetCtrlsForChord re-applies the profile, type and code rules, and only then
        /// is the picture drawn. A checkbox that those rules disable is unchecked, and when that
        /// changes its state, its handler also writes false into m_Data.
        /// </summary>
        public void SetDialog()
        {
            // While this is set, the CheckedChanged handlers skip their default thickness and
            // plate size calculations, and VisibleChanged skips its refresh. Loading stored flags
            // into the checkboxes therefore cannot overwrite stored dimensions.
            onSetDialogFlag = true;
            // The nested editors load their own fields first. Whether they are enabled is decided
            // further down in this method.
            LeftTranPlateUsrCtrlDimsPlate.SetDialog();
            RightTranPlateUsrCtrlDimsPlate.SetDialog();
            HorizontalUsrCtrlDimsPlate.SetDialog();
            VerticalUsrCtrlDimsPlate.SetDialog();
            // Each box is paired with one field. SetData reads the same five boxes back into the
            // same five fields, so a new box has to be added to both methods with the same
            // pairing.
            m_dfm.SetDataBase((IUnitObject)abEditBox, m_Data.brackets.ab);
            m_dfm.SetDataBase((IUnitObject)tsEditBox, m_Data.thStiffs);
            m_dfm.SetDataBase((IUnitObject)asEditBox, m_Data.thWeldsStiffs);
            m_dfm.SetDataBase((IUnitObject)ap1EditBox, m_Data.thWeldsTranPlateLeft);
            m_dfm.SetDataBase((IUnitObject)ap2EditBox, m_Data.thWeldsTranPlate);
            // Assigning Checked raises CheckedChanged only when the value differs. The handler
            // then writes the same value back into m_Data and redraws.
            LeftTranPlateCheckBox.Checked = m_Data.tranPlateDiagLeftPost.exist;
            RightTranPlateCheckBox.Checked = m_Data.transversePlate.exist;
            // Also set explicitly. A handler that does not fire, because the box already held the
            // stored value, also skips its own SetEnabled call.
            LeftTranPlateUsrCtrlDimsPlate.SetEnabled(m_Data.tranPlateDiagLeftPost.exist);
            RightTranPlateUsrCtrlDimsPlate.SetEnabled(m_Data.transversePlate.exist);
            StiffLeftDiagCheckBox.Checked = m_Data.isStiffWebChordDiagLeft;
            StiffRightDiagCheckBox.Checked = m_Data.isStiffWebChordDiagRight;
            StiffPostCheckBox.Checked = m_Data.isStiffWebChordPost;
            // If this changes Checked, the handler already routes through BracketVerticalExist.
            // The explicit assignment below then finds the cache equal and does nothing.
            VerticalBracketCheckBox.Checked = m_Data.brackets.bracketV.exist;
            // Also assigned explicitly, because CheckedChanged may not fire. The setter itself
            // acts only when the cached m_BracketVExist differs.
            BracketVerticalExist = m_Data.brackets.bracketV.exist;
            // A real change here also runs the horizontal handler's eccentricity and gap updates
            // in the other panels. The explicit assignment on the next line does not trigger them.
            HorizontalBracketCheckBox.Checked = m_Data.brackets.bracketH.exist;
            BracketHorizontalExist = m_Data.brackets.bracketH.exist;
            // Runs after the checkboxes are loaded, so boxes not allowed for the chord profile,
            // joint type or design code end up unchecked and disabled.
            SetCtrlsForChord();
            CheckCtrlsChordWeb();
            // Drawn last, once every flag has its final value.
            SetProperPicture();
            // Cleared at the end so later clicks seed default sizes again. Everything since the
            // start of the method, including SetCtrlsForChord, ran with that seeding suppressed.
            onSetDialogFlag = false;
        }

        /// <summary>
        /// Copies back only the entered values. On/off flags are already in m_Data, written when a
        /// checkbox or bracket setter changed them.
        /// </summary>
        public void SetData()
        {
            // The nested editors save the four plates' dimensions first. The five boxes below then
            // overwrite their own fields.
            LeftTranPlateUsrCtrlDimsPlate.SetData();
            RightTranPlateUsrCtrlDimsPlate.SetData();
            HorizontalUsrCtrlDimsPlate.SetData();
            VerticalUsrCtrlDimsPlate.SetData();
            // Boxes are read even while disabled. Beforehand, CheckWeldControl has set each box's
            // OnDisableAction to DisableAndResetValue or DisableAndMainValueUsing, depending on
            // whether its element exists.
            m_Data.brackets.ab = m_dfm.GetDataBase((IUnitObject)abEditBox);
            m_Data.thStiffs = m_dfm.GetDataBase((IUnitObject)tsEditBox);
            m_Data.thWeldsStiffs = m_dfm.GetDataBase((IUnitObject)asEditBox);
            m_Data.thWeldsTranPlateLeft = m_dfm.GetDataBase((IUnitObject)ap1EditBox);
            m_Data.thWeldsTranPlate = m_dfm.GetDataBase((IUnitObject)ap2EditBox);
        }

        /// <summary>
        /// Builds the post layer. The post section's shape type picks the Prof_O or the Prof_R
        /// picture, and a horizontal bracket picks the _Move variant, so there are four possible
        /// pictures.
        /// </summary>
        private Image DrawPost()
        {
            Image result = null;
            // Only KT, N and NONE have a post layer. The other types get null.
            if (m_Data.global.tubeType == Data.TubeType.tube_KT || m_Data.global.tubeType == Data.TubeType.tube_N || m_Data.global.tubeType == Data.TubeType.NONE)
            {
                // Prof_O is chosen by the same pair of shape type values that the diagonal
                // builders test. Every other shape gets Prof_R.
                if (m_Data.post.section.shapeType == EShapeType.kTRC || m_Data.post.section.shapeType == 93)
                {
                    // Only the horizontal bracket shifts the post picture. The vertical bracket
                    // never changes any member layer; it affects only the bracket layer drawn in
                    // SetProperPicture.
                    if (m_Data.brackets.bracketH.exist)
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Post_Prof_O_Move;
                    }
                    else
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Post_Prof_O;
                    }
                }
                else if (m_Data.brackets.bracketH.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Post_Prof_R_Move;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Post_Prof_R;
                }
            }
            return result;
        }

        /// <summary>
        /// Axis line of the post, drawn for the same three joint types as DrawPost. It has a single
        /// picture, unaffected by brackets or shape.
        /// </summary>
        private Image DrawAxisPost()
        {
            Image result = null;
            if (m_Data.global.tubeType == Data.TubeType.tube_KT || m_Data.global.tubeType == Data.TubeType.tube_N || m_Data.global.tubeType == Data.TubeType.NONE)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_Post;
            }
            return result;
        }

        /// <summary>
        /// Drawn whenever the flag is set, without testing the joint type. SetDataForChord clears
        /// the flag for types other than N, KT and NONE.
        /// </summary>
        private Image DrawStiffWebPost()
        {
            Image result = null;
            if (m_Data.isStiffWebChordPost)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_Post;
            }
            return result;
        }

        /// <summary>
        /// Left diagonal of a K joint. A horizontal bracket switches every choice to its _Move
        /// variant.
        /// </summary>
        private Image DrawDiagLeftForTypeK()
        {
            Image result = null;
            // Shape types 36 and 93 select the Prof_O pictures; any other shape selects Prof_R.
            bool isRoundSection = m_Data.diagLeft.bar.section.shapeType == EShapeType.kTRC || m_Data.diagLeft.bar.section.shapeType == 93;
            // The Without_Trans_Plate picture needs both gaps practically zero, their sum under
            // 1E-06. An existing transverse plate takes precedence over the gap test, and with a
            // gap the plain picture is used.
            bool noGap = (m_Data.diagLeft.g + m_Data.diagRight.g < 1E-06);
            // Example: a Prof_O shape with the horizontal bracket on, no transverse plate and gaps
            // of 0 and 0 gives Prof_O_Move_TypeK_Without_Trans_Plate. With gaps of 0 and 20 the
            // sum is 20, so Prof_O_Move is used. With the plate on, the gaps no longer matter.
            if (isRoundSection)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    if (m_Data.transversePlate.exist)
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_Move_TypeK_With_Trans_Plate;
                    }
                    else if (noGap)
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_Move_TypeK_Without_Trans_Plate;
                    }
                    else
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_Move;
                    }
                }
                else if (m_Data.transversePlate.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_TypeK_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_TypeK_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O;
                }
            }
            else if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_Move_TypeK_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_Move_TypeK_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_Move;
                }
            }
            else if (m_Data.transversePlate.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_TypeK_With_Trans_Plate;
            }
            else if (noGap)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_TypeK_Without_Trans_Plate;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R;
            }
            return result;
        }

        /// <summary>
        /// Axis line of the left diagonal on K joints. Every branch assigns a picture, so the
        /// result is never null.
        /// </summary>
        private Image DrawAxisDiagLeftForTypeK()
        {
            Image result = null;
            // Same selection as DrawDiagLeftForTypeK without the section shape, so axis and
            // geometry stay in step.
            bool noGap = m_Data.diagLeft.g + m_Data.diagRight.g < 1E-06;
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move_TypeK_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move_TypeK_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move;
                }
            }
            else if (m_Data.transversePlate.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_TypeK_With_Trans_Plate;
            }
            else if (noGap)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_TypeK_Without_Trans_Plate;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft;
            }
            return result;
        }

        /// <summary>
        /// Stiffener overlay of the left diagonal on K joints, called only while the left stiffener
        /// flag is set. The bracket, plate and gap choice is the same as for the geometry, so the
        /// stiffener variant matches the diagonal variant drawn under it.
        /// </summary>
        private Image DrawStiffWebDiagLeftForTypeK()
        {
            Image result = null;
            // Same selection as DrawDiagLeftForTypeK, applied to the stiffener overlay.
            bool noGap = m_Data.diagLeft.g + m_Data.diagRight.g < 1E-06;
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move_TypeK_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move_TypeK_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move;
                }
            }
            else if (m_Data.transversePlate.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_TypeK_With_Trans_Plate;
            }
            else if (noGap)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_TypeK_Without_Trans_Plate;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft;
            }
            return result;
        }

        /// <summary>
        /// Lower left diagonal of an X joint. With a horizontal bracket the picture comes from the
        /// Brackets_ set, and without one from the Geom_ set.
        /// </summary>
        private Image DrawDiagLeftForTypeX()
        {
            Image result = null;
            // X joints read diagLeftLower for the shape. They have no gap or plate variants, only
            // the bracket choice.
            if (m_Data.diagLeftLower.bar.section.shapeType == EShapeType.kTRC || m_Data.diagLeftLower.bar.section.shapeType == 93)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_DiagLeftLower_Prof_O_Move;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeftLower_Prof_O;
                }
            }
            else if (m_Data.brackets.bracketH.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_DiagLeftLower_Prof_R_Move;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeftLower_Prof_R;
            }
            return result;
        }

        /// <summary>
        /// Axis of the X joint's left diagonal. Only the horizontal bracket changes it, and it is
        /// never null.
        /// </summary>
        private Image DrawAxisDiagLeftForTypeX()
        {
            Image result = null;
            if (m_Data.brackets.bracketH.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move_TypeX;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_TypeX;
            }
            return result;
        }

        /// <summary>
        /// Left stiffener overlay for X joints, chosen by the horizontal bracket alone.
        /// </summary>
        private Image DrawStiffWebDiagLeftForTypeX()
        {
            Image result = null;
            if (m_Data.brackets.bracketH.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move_TypeX;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_TypeX;
            }
            return result;
        }

        /// <summary>
        /// Left diagonal of a KT joint. The shape is read from diagLeft, and the plate tested is
        /// the left one, tranPlateDiagLeftPost.
        /// </summary>
        private Image DrawDiagLeftForTypeKT()
        {
            Image result = null;
            bool isRoundSection = m_Data.diagLeft.bar.section.shapeType == EShapeType.kTRC || m_Data.diagLeft.bar.section.shapeType == 93;
            // On KT the left side depends on the left transverse plate and diagLeft.g alone. The
            // right side goes through the TypeN builders, with transversePlate and diagRight.g.
            bool noGap = m_Data.diagLeft.g < 1E-06;
            // Example: a Prof_R shape with no bracket, no left plate and diagLeft.g of 0 gives
            // Prof_R_TypeKT_Without_Trans_Plate, even when diagRight.g is 30. With diagLeft.g of 2
            // it gives the plain Prof_R.
            if (isRoundSection)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    if (m_Data.tranPlateDiagLeftPost.exist)
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_Move_TypeKT_With_Trans_Plate;
                    }
                    else if (noGap)
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_Move_TypeKT_Without_Trans_Plate;
                    }
                    else
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_Move;
                    }
                }
                else if (m_Data.tranPlateDiagLeftPost.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_TypeKT_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O_TypeKT_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_O;
                }
            }
            else if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.tranPlateDiagLeftPost.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_Move_TypeKT_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_Move_TypeKT_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_Move;
                }
            }
            else if (m_Data.tranPlateDiagLeftPost.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_TypeKT_With_Trans_Plate;
            }
            else if (noGap)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R_TypeKT_Without_Trans_Plate;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagLeft_Prof_R;
            }
            return result;
        }

        /// <summary>
        /// Left stiffener overlay on KT joints. It uses the same left plate and diagLeft.g choice
        /// as DrawDiagLeftForTypeKT.
        /// </summary>
        private Image DrawStiffWebDiagLeftForTypeKT()
        {
            Image result = null;
            bool noGap = m_Data.diagLeft.g < 1E-06;
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.tranPlateDiagLeftPost.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move_TypeKT_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move_TypeKT_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_Move;
                }
            }
            else if (m_Data.tranPlateDiagLeftPost.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_TypeKT_With_Trans_Plate;
            }
            else if (noGap)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft_TypeKT_Without_Trans_Plate;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagLeft;
            }
            return result;
        }

        /// <summary>
        /// Left diagonal axis on KT joints. Every branch assigns a picture, so it is never null.
        /// </summary>
        private Image DrawAxisDiagLeftForTypeKT()
        {
            Image result = null;
            bool noGap = m_Data.diagLeft.g < 1E-06;
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.tranPlateDiagLeftPost.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move_TypeKT_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move_TypeKT_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_Move;
                }
            }
            else if (m_Data.tranPlateDiagLeftPost.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_TypeKT_With_Trans_Plate;
            }
            else if (noGap)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft_TypeKT_Without_Trans_Plate;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagLeft;
            }
            return result;
        }

        /// <summary>
        /// Dispatches the left diagonal geometry by joint type. The axis and stiffener dispatchers
        /// cover the same K, X and KT types, so for any joint type the three left layers are either
        /// all candidates or all null.
        /// </summary>
        private Image DrawDiagLeft()
        {
            Image result = null;
            // N, Y, T and NONE have no left diagonal layer.
            switch (m_Data.global.tubeType)
            {
                case Data.TubeType.tube_K:
                    result = DrawDiagLeftForTypeK();
                    break;
                case Data.TubeType.tube_X:
                    result = DrawDiagLeftForTypeX();
                    break;
                case Data.TubeType.tube_KT:
                    result = DrawDiagLeftForTypeKT();
                    break;
            }
            return result;
        }

        /// <summary>
        /// Same type coverage as DrawDiagLeft. The different case order has no effect.
        /// </summary>
        private Image DrawAxisDiagLeft()
        {
            Image result = null;
            switch (m_Data.global.tubeType)
            {
                case Data.TubeType.tube_K:
                    result = DrawAxisDiagLeftForTypeK();
                    break;
                case Data.TubeType.tube_KT:
                    result = DrawAxisDiagLeftForTypeKT();
                    break;
                case Data.TubeType.tube_X:
                    result = DrawAxisDiagLeftForTypeX();
                    break;
            }
            return result;
        }

        /// <summary>
        /// Null unless the left stiffener flag is set. When it is set, the dispatch is the same as
        /// in DrawDiagLeft.
        /// </summary>
        private Image DrawStiffWebDiagLeft()
        {
            Image result = null;
            if (m_Data.isStiffWebChordDiagLeft)
            {
                switch (m_Data.global.tubeType)
                {
                    case Data.TubeType.tube_K:
                        result = DrawStiffWebDiagLeftForTypeK();
                        break;
                    case Data.TubeType.tube_X:
                        result = DrawStiffWebDiagLeftForTypeX();
                        break;
                    case Data.TubeType.tube_KT:
                        result = DrawStiffWebDiagLeftForTypeKT();
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Mirror of DrawDiagLeftForTypeK for the right diagonal. Only the shape test moves to
        /// diagRight. The gap sum and the transversePlate test are shared, so both K diagonals
        /// switch variants together.
        /// </summary>
        private Image DrawDiagRightForTypeK()
        {
            Image result = null;
            bool isRoundSection = m_Data.diagRight.bar.section.shapeType == EShapeType.kTRC || m_Data.diagRight.bar.section.shapeType == 93;
            // Example: a gap sum of 5E-05 is under the 0.0001 that SetDataForChord uses to keep a
            // transverse plate, but not under 1E-06. With the plate off, this therefore picks the
            // plain picture rather than Without_Trans_Plate.
            bool noGap = (m_Data.diagLeft.g + m_Data.diagRight.g < 1E-06);
            if (isRoundSection)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    if (m_Data.transversePlate.exist)
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move_TypeK_With_Trans_Plate;
                    }
                    else if (noGap)
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move_TypeK_Without_Trans_Plate;
                    }
                    else
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move;
                    }
                }
                else if (m_Data.transversePlate.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_TypeK_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_TypeK_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O;
                }
            }
            else if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move_TypeK_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move_TypeK_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move;
                }
            }
            else if (m_Data.transversePlate.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_TypeK_With_Trans_Plate;
            }
            else if (noGap)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_TypeK_Without_Trans_Plate;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R;
            }
            return result;
        }

        /// <summary>
        /// Right diagonal axis on K joints. Every branch assigns a picture, so it is never null.
        /// </summary>
        private Image DrawAxisDiagRightForTypeK()
        {
            Image result = null;
            bool noGap = m_Data.diagLeft.g + m_Data.diagRight.g < 1E-06;
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move_TypeK_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move_TypeK_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move;
                }
            }
            else if (m_Data.transversePlate.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_TypeK_With_Trans_Plate;
            }
            else if (noGap)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_TypeK_Without_Trans_Plate;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight;
            }
            return result;
        }

        /// <summary>
        /// Right stiffener overlay on K joints. It follows the same choice as the geometry variant.
        /// </summary>
        private Image DrawStiffWebDiagRightForTypeK()
        {
            Image result = null;
            bool noGap = m_Data.diagLeft.g + m_Data.diagRight.g < 1E-06;
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move_TypeK_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move_TypeK_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move;
                }
            }
            else if (m_Data.transversePlate.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_TypeK_With_Trans_Plate;
            }
            else if (noGap)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_TypeK_Without_Trans_Plate;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight;
            }
            return result;
        }

        /// <summary>
        /// Right diagonal for N and KT joints, tested against the right transverse plate.
        /// </summary>
        private Image DrawDiagRightForTypeN()
        {
            Image result = null;
            bool isRoundSection = m_Data.diagRight.bar.section.shapeType == EShapeType.kTRC || m_Data.diagRight.bar.section.shapeType == 93;
            // Also used for the right side of KT joints, so only diagRight.g matters here.
            bool noGap = m_Data.diagRight.g < 1E-06;
            // Example: a Prof_O shape with the horizontal bracket on, no plate and diagRight.g of
            // 0 gives Prof_O_Move_TypeN_Without_Trans_Plate. With diagRight.g of 10 it gives
            // Prof_O_Move.
            if (isRoundSection)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    if (m_Data.transversePlate.exist)
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move_TypeN_With_Trans_Plate;
                    }
                    else if (noGap)
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move_TypeN_Without_Trans_Plate;
                    }
                    else
                    {
                        result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move;
                    }
                }
                else if (m_Data.transversePlate.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_TypeN_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_TypeN_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O;
                }
            }
            else if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move_TypeN_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move_TypeN_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move;
                }
            }
            else if (m_Data.transversePlate.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_TypeN_With_Trans_Plate;
            }
            else if (noGap)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_TypeN_Without_Trans_Plate;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R;
            }
            return result;
        }

        /// <summary>
        /// Right diagonal axis on N and KT joints. Every branch assigns a picture, so it is never
        /// null.
        /// </summary>
        private Image DrawAxisDiagRightForTypeN()
        {
            Image result = null;
            bool noGap = m_Data.diagRight.g < 1E-06;
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move_TypeN_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move_TypeN_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move;
                }
            }
            else if (m_Data.transversePlate.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_TypeN_With_Trans_Plate;
            }
            else if (noGap)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_TypeN_Without_Trans_Plate;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight;
            }
            return result;
        }

        /// <summary>
        /// Right stiffener overlay on N and KT joints, chosen the same way as
        /// DrawDiagRightForTypeN.
        /// </summary>
        private Image DrawStiffWebDiagRightForTypeN()
        {
            Image result = null;
            bool noGap = m_Data.diagRight.g < 1E-06;
            if (m_Data.brackets.bracketH.exist)
            {
                if (m_Data.transversePlate.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move_TypeN_With_Trans_Plate;
                }
                else if (noGap)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move_TypeN_Without_Trans_Plate;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move;
                }
            }
            else if (m_Data.transversePlate.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_TypeN_With_Trans_Plate;
            }
            else if (noGap)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_TypeN_Without_Trans_Plate;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight;
            }
            return result;
        }

        /// <summary>
        /// Upper right diagonal of an X joint. As for the lower one, the Brackets_ pictures replace
        /// the Geom_ ones when a horizontal bracket exists.
        /// </summary>
        private Image DrawDiagRightForTypeX()
        {
            Image result = null;
            // The upper diagonal of X joints is held in diagRight.
            if (m_Data.diagRight.bar.section.shapeType == EShapeType.kTRC || m_Data.diagRight.bar.section.shapeType == 93)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_DiagRightUpper_Prof_O_Move;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRightUpper_Prof_O;
                }
            }
            else if (m_Data.brackets.bracketH.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_DiagRightUpper_Prof_R_Move;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRightUpper_Prof_R;
            }
            return result;
        }

        /// <summary>
        /// Axis of the X joint's right diagonal. It depends only on the horizontal bracket.
        /// </summary>
        private Image DrawAxisDiagRightForTypeX()
        {
            Image result = null;
            if (m_Data.brackets.bracketH.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move_TypeX;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_TypeX;
            }
            return result;
        }

        /// <summary>
        /// Right stiffener overlay on X joints. It depends only on the horizontal bracket.
        /// </summary>
        private Image DrawStiffWebDiagRightForTypeX()
        {
            Image result = null;
            if (m_Data.brackets.bracketH.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move_TypeX;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_TypeX;
            }
            return result;
        }

        /// <summary>
        /// Used for Y joints only. Y has no gap or transverse plate variants.
        /// </summary>
        private Image DrawDiagRightForRest()
        {
            Image result = null;
            if (m_Data.diagRight.bar.section.shapeType == EShapeType.kTRC || m_Data.diagRight.bar.section.shapeType == 93)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O_Move;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_O;
                }
            }
            else if (m_Data.brackets.bracketH.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R_Move;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Geom_DiagRight_Prof_R;
            }
            return result;
        }

        /// <summary>
        /// Right diagonal axis for Y joints, with no gap or plate variants.
        /// </summary>
        private Image DrawAxisDiagRightForRest()
        {
            Image result = null;
            if (m_Data.brackets.bracketH.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight_Move;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_DiagRight;
            }
            return result;
        }

        /// <summary>
        /// Right stiffener overlay for Y joints, called only while the right stiffener flag is set.
        /// </summary>
        private Image DrawStiffWebDiagRightForRest()
        {
            Image result = null;
            if (m_Data.brackets.bracketH.exist)
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight_Move;
            }
            else
            {
                result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_StiffWeb_DiagRight;
            }
            return result;
        }

        private Image DrawDiagRight()
        {
            Image result = null;
            // KT shares the N pictures for its right side. T and NONE get no right diagonal layer.
            switch (m_Data.global.tubeType)
            {
                case Data.TubeType.tube_K:
                    result = DrawDiagRightForTypeK();
                    break;
                case Data.TubeType.tube_N:
                case Data.TubeType.tube_KT:
                    result = DrawDiagRightForTypeN();
                    break;
                case Data.TubeType.tube_X:
                    result = DrawDiagRightForTypeX();
                    break;
                case Data.TubeType.tube_Y:
                    result = DrawDiagRightForRest();
                    break;
            }
            return result;
        }

        /// <summary>
        /// Same type coverage as DrawDiagRight, so the axis appears exactly when the right diagonal
        /// geometry does.
        /// </summary>
        private Image DrawAxisDiagRight()
        {
            Image result = null;
            switch (m_Data.global.tubeType)
            {
                case Data.TubeType.tube_K:
                    result = DrawAxisDiagRightForTypeK();
                    break;
                case Data.TubeType.tube_N:
                case Data.TubeType.tube_KT:
                    result = DrawAxisDiagRightForTypeN();
                    break;
                case Data.TubeType.tube_X:
                    result = DrawAxisDiagRightForTypeX();
                    break;
                case Data.TubeType.tube_Y:
                    result = DrawAxisDiagRightForRest();
                    break;
            }
            return result;
        }

        /// <summary>
        /// Null unless the right stiffener flag is set. K, N, KT, X and Y each have a right
        /// stiffener picture, while the left stiffener has none for N or Y.
        /// </summary>
        private Image DrawStiffWebDiagRight()
        {
            Image result = null;
            if (m_Data.isStiffWebChordDiagRight)
            {
                switch (m_Data.global.tubeType)
                {
                    case Data.TubeType.tube_K:
                        result = DrawStiffWebDiagRightForTypeK();
                        break;
                    case Data.TubeType.tube_N:
                    case Data.TubeType.tube_KT:
                        result = DrawStiffWebDiagRightForTypeN();
                        break;
                    case Data.TubeType.tube_X:
                        result = DrawStiffWebDiagRightForTypeX();
                        break;
                    case Data.TubeType.tube_Y:
                        result = DrawStiffWebDiagRightForRest();
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Left transverse plate overlay. A horizontal bracket switches it to its _Move picture.
        /// </summary>
        private Image DrawTransPlateLeft()
        {
            Image result = null;
            // Only a KT picture exists, so it is drawn whenever the flag is set.
            if (m_Data.tranPlateDiagLeftPost.exist)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_Left_Move_TypeKT;
                }
                else
                {
                    result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_Left_TypeKT;
                }
            }
            return result;
        }

        /// <summary>
        /// Overlay for transversePlate. It is null when the flag is off, and also for any type
        /// other than K, N and KT even with the flag on.
        /// </summary>
        private Image DrawTransPlate()
        {
            Image result = null;
            if (m_Data.transversePlate.exist)
            {
                if (m_Data.brackets.bracketH.exist)
                {
                    // Only K, N and KT have transverse plate pictures. Other types draw nothing
                    // even with the flag set.
                    switch (m_Data.global.tubeType)
                    {
                        case Data.TubeType.tube_K:
                            result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_Move_TypeK;
                            break;
                        case Data.TubeType.tube_N:
                            result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_Move_TypeN;
                            break;
                        case Data.TubeType.tube_KT:
                            result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_Move_TypeKT;
                            break;
                    }
                }
                else
                {
                    switch (m_Data.global.tubeType)
                    {
                        case Data.TubeType.tube_K:
                            result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_TypeK;
                            break;
                        case Data.TubeType.tube_N:
                            result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_TypeN;
                            break;
                        case Data.TubeType.tube_KT:
                            result = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_Trans_Plate_TypeKT;
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Метод устанавливает нужную картинку в PictureBox в зависимости от выбранных параметров в диалоговом окне
        /// </summary>
        public void SetProperPicture()
        {
            // Twelve layer slots, all null until filled. chord is chosen from m_ChordType before
            // the m_Data check, and the others are built inside it. A null slot is simply not
            // drawn, so a member that has no picture for the joint type leaves no trace.
            Image post = null;
            Image chord = null;
            Image diagLeft = null;
            Image diagRight = null;
            Image axisPost = null;
            Image axisDiagLeft = null;
            Image axisDiagRight = null;
            Image transPlateLeft = null;
            Image transPlate = null;
            Image stiffWebPost = null;
            Image stiffWebDiagLeft = null;
            Image stiffWebDiagRight = null;
            // The chord background follows m_ChordType, set through ChordType. Every other layer
            // reads m_Data.global.tubeType.
            switch (m_ChordType)
            {
                // X joints have their own chord backgrounds for each of the three profiles. Every
                // other type shares one set.
                case Data.ChordProfType.chord_Prof_O:
                    if (m_Data.global.tubeType == Data.TubeType.tube_X)
                    {
                        chord = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_TypeX_Chord_Prof_O;
                    }
                    else
                    {
                        chord = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Chord_Prof_O;
                    }
                    break;
                case Data.ChordProfType.chord_Prof_R:
                    if (m_Data.global.tubeType == Data.TubeType.tube_X)
                    {
                        chord = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_TypeX_Chord_Prof_R;
                    }
                    else
                    {
                        chord = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Chord_Prof_R;
                    }
                    break;
                case Data.ChordProfType.chord_Prof_I:
                    if (m_Data.global.tubeType == Data.TubeType.tube_X)
                    {
                        chord = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_TypeX_Chord_Prof_I;
                    }
                    else
                    {
                        chord = global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Diagonal_Chord_Prof_I;
                    }
                    break;
            }
            if (m_Data != null)
            {
                // Every layer is a full-size overlay drawn at the origin, so draw order decides
                // stacking. Order: chord, post, left diagonal, right diagonal (each as geometry,
                // axis, stiffener), left then right transverse plate, brackets, and the chord axis
                // on top.
                Bitmap bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
                // Every layer goes through this Graphics onto the new bitmap. The bitmap reaches
                // the picture box only at the end.
                Graphics graphics = Graphics.FromImage(bitmap);
                // The chord background goes first, so every later layer covers it where they
                // overlap.
                graphics.DrawImage(chord, 0, 0);
                // All builders run before any layer is drawn. They only read m_Data, so the order
                // in which they are called does not matter; the drawing order below does.
                post = DrawPost();
                diagLeft = DrawDiagLeft();
                diagRight = DrawDiagRight();
                axisPost = DrawAxisPost();
                axisDiagLeft = DrawAxisDiagLeft();
                axisDiagRight = DrawAxisDiagRight();
                stiffWebPost = DrawStiffWebPost();
                stiffWebDiagLeft = DrawStiffWebDiagLeft();
                stiffWebDiagRight = DrawStiffWebDiagRight();
                transPlateLeft = DrawTransPlateLeft();
                transPlate = DrawTransPlate();
                // A layer builder returns null when its element is switched off or has no picture
                // for the joint type. Those layers are skipped.
                if (post != null)
                {
                    graphics.DrawImage(post, 0, 0);
                }
                if (axisPost != null)
                {
                    graphics.DrawImage(axisPost, 0, 0);
                }
                if (stiffWebPost != null)
                {
                    graphics.DrawImage(stiffWebPost, 0, 0);
                }
                if (diagLeft != null)
                {
                    graphics.DrawImage(diagLeft, 0, 0);
                }
                if (axisDiagLeft != null)
                {
                    graphics.DrawImage(axisDiagLeft, 0, 0);
                }
                if (stiffWebDiagLeft != null)
                {
                    graphics.DrawImage(stiffWebDiagLeft, 0, 0);
                }
                if (diagRight != null)
                {
                    graphics.DrawImage(diagRight, 0, 0);
                }
                if (axisDiagRight != null)
                {
                    graphics.DrawImage(axisDiagRight, 0, 0);
                }
                if (stiffWebDiagRight != null)
                {
                    graphics.DrawImage(stiffWebDiagRight, 0, 0);
                }
                if (transPlateLeft != null)
                {
                    graphics.DrawImage(transPlateLeft, 0, 0);
                }
                if (transPlate != null)
                {
                    graphics.DrawImage(transPlate, 0, 0);
                }
                // X joints draw only the vertical bracket. The horizontal bracket layer exists for
                // the other types only.
                if (m_Data.global.tubeType == Data.TubeType.tube_X)
                {
                    // Only the vertical bracket flag is read here. A horizontal bracket on an X
                    // joint still shifts the diagonal pictures to their _Move variants but adds no
                    // bracket layer of its own.
                    if (m_Data.brackets.bracketV.exist)
                    {
                        // Every chord profile other than chord_Prof_I uses the Prof_R bracket
                        // pictures.
                        if (m_ChordType == Data.ChordProfType.chord_Prof_I)
                        {
                            graphics.DrawImage(global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_BracketV_TypeX_Chord_Prof_I, 0, 0);
                        }
                        else
                        {
                            graphics.DrawImage(global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_BracketV_TypeX_Chord_Prof_R, 0, 0);
                        }
                    }
                    graphics.DrawImage(global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_TypeX_Chord, 0, 0);
                }
                else
                {
                    if (m_Data.brackets.bracketV.exist)
                    {
                        if (m_ChordType == Data.ChordProfType.chord_Prof_I)
                        {
                            graphics.DrawImage(global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_BracketV_Chord_Prof_I, 0, 0);
                        }
                        else
                        {
                            graphics.DrawImage(global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_BracketV_Chord_Prof_R, 0, 0);
                        }
                    }
                    // The horizontal bracket is drawn after the vertical one, so it covers the
                    // vertical one where the two overlap.
                    if (m_Data.brackets.bracketH.exist)
                    {
                        if (m_ChordType == Data.ChordProfType.chord_Prof_I)
                        {
                            graphics.DrawImage(global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_BracketH_Chord_Prof_I, 0, 0);
                        }
                        else
                        {
                            graphics.DrawImage(global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Brackets_BracketH_Chord_Prof_R, 0, 0);
                        }
                    }
                    graphics.DrawImage(global::REX.DSteelConnTubeTruss.Properties.Resources.BMP_Axis_Chord, 0, 0);
                }
                // The picture is replaced as a whole on every call. Nothing is drawn over the
                // previous one.
                pictureBox.Image = bitmap;
            }
        }

        /// <summary>
        /// The getter returns the cache, not m_Data. Before the first SetDialog it still holds its
        /// initial true, whatever the stored flag is.
        /// </summary>
        public bool BracketVerticalExist
        {
            get
            {
                return m_BracketVExist;
            }
            set
            {
                // Acts only on a real change. Assigning the current value neither redraws nor
                // touches the nested editor.
                if (m_BracketVExist != value)
                {
                    m_BracketVExist = value;
                    // Written through at once. SetData does not copy bracket flags, so this setter
                    // is where the panel stores them.
                    m_Data.brackets.bracketV.exist = m_BracketVExist;
                    // The nested editor follows the flag, so bracket dimensions can be edited only
                    // while the bracket exists.
                    VerticalUsrCtrlDimsPlate.SetEnabled(m_BracketVExist);
                    // The ab weld box depends on the brackets, so weld enabling is refreshed
                    // before the redraw.
                    CheckWeldControl();
                    SetProperPicture();
                }
            }
        }

        /// <summary>
        /// Same pattern as BracketVerticalExist, for the horizontal bracket. Its flag also reaches
        /// the picture builders, where it selects the _Move variant of every post, diagonal,
        /// stiffener and plate layer.
        /// </summary>
        public bool BracketHorizontalExist
        {
            get
            {
                return m_BracketHExist;
            }
            set
            {
                if (m_BracketHExist != value)
                {
                    m_BracketHExist = value;
                    m_Data.brackets.bracketH.exist = m_BracketHExist;
                    HorizontalUsrCtrlDimsPlate.SetEnabled(m_BracketHExist);
                    CheckWeldControl();
                    SetProperPicture();
                }
            }
        }

        /// <summary>
        /// A profile change only prunes the stored flags. The controls follow in SetCtrlsForChord.
        /// </summary>
        public Data.ChordProfType ChordType
        {
            get
            {
                return m_ChordType;
            }
            set
            {
                if (m_ChordType != value)
                {
                    // m_ChordType is stored before SetDataForChord because that method reads it.
                    // Nothing is re-enabled or redrawn here. The picture waits for the next
                    // SetDialog, visibility change or checkbox change, and the checkbox states
                    // wait for SetCtrlsForChord in SetDialog or on a visibility change.
                    m_ChordType = value;
                    SetDataForChord();
                }
            }
        }

        /// <summary>
        /// Relabels the stiffener and transverse plate controls for a new joint type and prunes the
        /// stored flags. Like ChordType, it neither re-enables controls nor redraws.
        /// </summary>
        public Data.TubeType JointType
        {
            get
            {
                return m_Type;
            }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    // On X joints the two diagonals are lower and upper rather than left and
                    // right.
                    if (m_Type == Data.TubeType.tube_X)
                    {
                        // Only the texts change. The same isStiffWebChordDiagLeft and
                        // isStiffWebChordDiagRight flags stand for the lower and upper diagonals
                        // on X joints.
                        StiffLeftDiagCheckBox.Text = Texts.ROBOT_DiagonalLower;
                        StiffRightDiagCheckBox.Text = Texts.ROBOT_DiagonalUpper;
                    }
                    else
                    {
                        StiffLeftDiagCheckBox.Text = Texts.ROBOT_DiagonalLeft;
                        StiffRightDiagCheckBox.Text = Texts.ROBOT_DiagonalRight;
                    }
                    // Only KT has both transverse plates, so only there is this plate named as the
                    // right one.
                    if (m_Type == Data.TubeType.tube_KT)
                    {
                        RightTranPlateCheckBox.Text = Texts.TUBE_RightTransversePlate;
                        // The ap2 weld box label changes together with the plate name. The ap1
                        // label keeps its designer text.
                        ap2IndexLabel.Text = "a{p2} =";
                    }
                    else
                    {
                        RightTranPlateCheckBox.Text = Texts.TUBE_TransversePlate;
                        ap2IndexLabel.Text = "a{p} =";
                    }
                    // The right plate editor relabels its own fields for the new type.
                    RightTranPlateUsrCtrlDimsPlate.SetLabelsIndex(m_Type);
                    // SetDataForChord reads m_Data.global.tubeType, not m_Type, so it prunes
                    // against the type m_Data already holds.
                    SetDataForChord();
                }
            }
        }

        /// <summary>
        /// Метод проверяет включен или выключен контрол ввода величин катетов
        /// </summary>
        private void CheckWeldControl()
        {
            // The weld group is enabled when any bracket, transverse plate or stiffener is
            // present.
            bool anyStiffener = m_Data.isStiffWebChordDiagLeft || m_Data.isStiffWebChordDiagRight || m_Data.isStiffWebChordPost;
            // Example: with only the left transverse plate on, enabled is true, ab and ap2 are
            // disabled with DisableAndResetValue, and ap1 is enabled. With nothing on, the whole
            // group and ThickLabel are disabled.
            bool enabled = (m_Data.brackets.bracketH.exist || m_Data.brackets.bracketV.exist || m_Data.tranPlateDiagLeftPost.exist || m_Data.transversePlate.exist || anyStiffener);
            BracketsWeldsGroupBox.Enabled = enabled;
            ThickLabel.Enabled = enabled;
            // Each weld box follows its own element: ab either bracket, ap2 the transverse plate,
            // ap1 the left plate, as the stiffeners. A box whose element is absent switches to
            // DisableAndResetValue, otherwise to DisableAndMainValueUsing.
            bool anyBracket = m_Data.brackets.bracketH.exist || m_Data.brackets.bracketV.exist;
            abIndexLabel.Enabled = anyBracket;
            abEditBox.Enabled = anyBracket;
            if (anyBracket)
            {
                abEditBox.OnDisableAction = EOnDisable.DisableAndMainValueUsing;
            }
            else
            {
                abEditBox.OnDisableAction = EOnDisable.DisableAndResetValue;
            }
            ap2IndexLabel.Enabled = m_Data.transversePlate.exist;
            ap2EditBox.Enabled = m_Data.transversePlate.exist;
            if (m_Data.transversePlate.exist)
            {
                ap2EditBox.OnDisableAction = EOnDisable.DisableAndMainValueUsing;
            }
            else
            {
                ap2EditBox.OnDisableAction = EOnDisable.DisableAndResetValue;
            }
            ap1IndexLabel.Enabled = m_Data.tranPlateDiagLeftPost.exist;
            ap1EditBox.Enabled = m_Data.tranPlateDiagLeftPost.exist;
            if (m_Data.tranPlateDiagLeftPost.exist)
            {
                ap1EditBox.OnDisableAction = EOnDisable.DisableAndMainValueUsing;
            }
            else
            {
                ap1EditBox.OnDisableAction = EOnDisable.DisableAndResetValue;
            }
            asIndexLabel.Enabled = anyStiffener;
            asEditBox.Enabled = anyStiffener;
            if (anyStiffener)
            {
                // The disable mode of tsEditBox is chosen here, but its Enabled state is set in
                // CheckCtrlsChordWeb.
                tsEditBox.OnDisableAction = EOnDisable.DisableAndMainValueUsing;
                asEditBox.OnDisableAction = EOnDisable.DisableAndMainValueUsing;
            }
            else
            {
                tsEditBox.OnDisableAction = EOnDisable.DisableAndResetValue;
                asEditBox.OnDisableAction = EOnDisable.DisableAndResetValue;
            }
        }

        /// <summary>
        /// Routes a click through BracketVerticalExist. The setter stores the flag, enables the
        /// editor, refreshes the weld boxes and redraws, all only on a real change.
        /// </summary>
        private void VerticalBracketCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The cast relies on this handler being wired only to VerticalBracketCheckBox, which
            // is how InitializeComponent wires it.
            CheckBox checkBox = sender as CheckBox;
            BracketVerticalExist = checkBox.Checked;
        }

        /// <summary>
        /// Unlike the vertical handler, this one also asks the geometry and diagonals panels to
        /// recompute. Those calls run even when the setter found no change.
        /// </summary>
        private void HorizontalBracketCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // The geometry and diagonals panels recompute eccentricity and gaps only after the
            // setter has stored the new flag in m_Data. The vertical bracket triggers no such
            // update.
            BracketHorizontalExist = checkBox.Checked;
            ((Extension)base.ThisExtension).CtrlGeometry.SetEccentrity();
            ((Extension)base.ThisExtension).CtrlDiagonals.SetGaps();
        }

        /// <summary>
        /// Runs both when the panel is shown and when it is hidden, so hiding also re-prunes the
        /// controls and redraws.
        /// </summary>
        private void UsrCtrlBrackets_VisibleChanged(object sender, EventArgs e)
        {
            // Picks up changes made to m_Data while the panel was hidden. It is skipped during
            // SetDialog, which runs the same steps itself.
            if (!onSetDialogFlag)
            {
                SetCtrlsForChord();
                SetProperPicture();
            }
        }

        /// <summary>
        /// Метод задает позволительные величины, в зависимости от выбранного профиля поясов
        /// <para>- сколько и какие будут ребра жесткости;</para>
        /// <para>- сколько и какие будут опорные пластинки;</para>
        /// <para>- должны быть только они или могут быть все;</para>
        /// </summary>
        private void SetDataForChord()
        {
            // Flags are only ever cleared here, never set. One that is off stays off, and one that
            // is on survives only if the chord profile and joint type still allow it. The
            // design-code test from SetCtrlsForChord is not applied here, and no control is
            // touched; the checkboxes catch up on the next SetCtrlsForChord.
            if (m_Data.isStiffWebChordDiagLeft)
            {
                // Example: chord_Prof_R clears the left stiffener for every joint type.
                // chord_Prof_I keeps it on K, X and KT and clears it on N, Y, T and NONE.
                m_Data.isStiffWebChordDiagLeft = m_ChordType == Data.ChordProfType.chord_Prof_I && (m_Data.global.tubeType == Data.TubeType.tube_K || m_Data.global.tubeType == Data.TubeType.tube_X || m_Data.global.tubeType == Data.TubeType.tube_KT);
            }
            if (m_Data.isStiffWebChordDiagRight)
            {
                // The right stiffener survives on chord_Prof_I for every type except NONE.
                m_Data.isStiffWebChordDiagRight = m_ChordType == Data.ChordProfType.chord_Prof_I && m_Data.global.tubeType != Data.TubeType.NONE;
            }
            if (m_Data.isStiffWebChordPost)
            {
                // The post stiffener survives on chord_Prof_I only for N, KT and NONE.
                m_Data.isStiffWebChordPost = m_ChordType == Data.ChordProfType.chord_Prof_I && (m_Data.global.tubeType == Data.TubeType.tube_N || m_Data.global.tubeType == Data.TubeType.NONE || m_Data.global.tubeType == Data.TubeType.tube_KT);
            }
            if (m_Data.transversePlate.exist)
            {
                // A transverse plate is kept only on a zero-gap side. N and KT test diagRight.g
                // alone, K tests the sum of both gaps, and every other joint type clears it.
                // Example: on K, gaps 0.00004 and 0.00005 sum to 0.00009, under 0.0001, so the
                // plate stays; 0.00006 and 0.00005 sum to 0.00011 and it is dropped.
                m_Data.transversePlate.exist = ((m_Data.global.tubeType == Data.TubeType.tube_N && m_Data.diagRight.g < 0.0001) || (m_Data.global.tubeType == Data.TubeType.tube_KT && m_Data.diagRight.g < 0.0001) || (m_Data.global.tubeType == Data.TubeType.tube_K && m_Data.diagLeft.g + m_Data.diagRight.g < 0.0001));
            }
            if (m_Data.tranPlateDiagLeftPost.exist)
            {
                // The left transverse plate exists only on KT joints, and only while diagLeft.g is
                // under 0.0001.
                m_Data.tranPlateDiagLeftPost.exist = (m_Data.global.tubeType == Data.TubeType.tube_KT && m_Data.diagLeft.g < 0.0001);
            }
        }

        /// <summary>
        /// Метод подготовливает данные диалога для выбора сечения стойки или раскосов
        /// <para>Т.е. будут доступны те галочки, в зависимости от выбранного профиля поясов и типа соединения</para>
        /// <para>и отметятся/не отметятся в соответствии с данными</para>
        /// </summary>
        private void SetCtrlsForChord()
        {
            // The post stiffener, both transverse plates and the whole stiffener group are offered
            // only under PN03200 or one of the EURO2004 codes. Under any other code the group box
            // stays disabled, so the diagonal stiffener checkboxes inside it cannot be used
            // whatever their own Enabled says.
            bool stiffenersAllowed = m_Data.global.code == Data.JointCodeNumber.PN03200 || m_Data.global.code == Data.JointCodeNumber.EURO2004 || m_Data.global.code == Data.JointCodeNumber.EURO2004_ESP || m_Data.global.code == Data.JointCodeNumber.EURO2004_FRA || m_Data.global.code == Data.JointCodeNumber.EURO2004_SWE || m_Data.global.code == Data.JointCodeNumber.EURO2004_POL;
            // The group needs chord_Prof_I as well as an allowed code. That is the same profile
            // test the checkboxes inside it apply.
            ChordWebStiffsGroupBox.Enabled = (stiffenersAllowed && m_ChordType == Data.ChordProfType.chord_Prof_I);
            // Each checkbox below is first disabled and then enabled only when its rule holds.
            StiffLeftDiagCheckBox.Enabled = false;
            if (m_ChordType == Data.ChordProfType.chord_Prof_I && (m_Data.global.tubeType == Data.TubeType.tube_K || m_Data.global.tubeType == Data.TubeType.tube_X || m_Data.global.tubeType == Data.TubeType.tube_KT))
            {
                StiffLeftDiagCheckBox.Enabled = true;
            }
            if (StiffLeftDiagCheckBox.Enabled)
            {
                // Does nothing when Checked already matches m_Data. Otherwise the handler runs,
                // and outside SetDialog a switch-on may seed ts and as from the flange.
                StiffLeftDiagCheckBox.Checked = m_Data.isStiffWebChordDiagLeft;
            }
            else
            {
                // When the box was checked, unchecking it raises CheckedChanged, whose handler
                // writes false into m_Data. A disallowed stiffener is then cleared in the data as
                // well as in the panel.
                StiffLeftDiagCheckBox.Checked = false;
            }
            StiffRightDiagCheckBox.Enabled = false;
            // Allowed on chord_Prof_I for every type but NONE, including N, Y and T, which have no
            // left stiffener.
            if (m_ChordType == Data.ChordProfType.chord_Prof_I && m_Data.global.tubeType != Data.TubeType.NONE)
            {
                StiffRightDiagCheckBox.Enabled = true;
            }
            if (StiffRightDiagCheckBox.Enabled)
            {
                StiffRightDiagCheckBox.Checked = m_Data.isStiffWebChordDiagRight;
            }
            else
            {
                StiffRightDiagCheckBox.Checked = false;
            }
            StiffPostCheckBox.Enabled = false;
            // Unlike the diagonal boxes, the post box tests the design code itself and not only
            // through the group box.
            if (stiffenersAllowed && m_ChordType == Data.ChordProfType.chord_Prof_I && (m_Data.global.tubeType == Data.TubeType.tube_N || m_Data.global.tubeType == Data.TubeType.NONE || m_Data.global.tubeType == Data.TubeType.tube_KT))
            {
                StiffPostCheckBox.Enabled = true;
            }
            if (StiffPostCheckBox.Enabled)
            {
                StiffPostCheckBox.Checked = m_Data.isStiffWebChordPost;
            }
            else
            {
                StiffPostCheckBox.Checked = false;
            }
            LeftTranPlateCheckBox.Enabled = false;
            // The same condition that SetDataForChord keeps for tranPlateDiagLeftPost, plus the
            // design-code test.
            if (stiffenersAllowed && m_Data.global.tubeType == Data.TubeType.tube_KT && m_Data.diagLeft.g < 0.0001)
            {
                LeftTranPlateCheckBox.Enabled = true;
            }
            if (LeftTranPlateCheckBox.Enabled)
            {
                // If this turns the box on, LeftTranPlateCheckBox_CheckedChanged runs. Outside
                // SetDialog it then replaces the plate's thickness and length with the computed
                // defaults.
                LeftTranPlateCheckBox.Checked = m_Data.tranPlateDiagLeftPost.exist;
                LeftTranPlateUsrCtrlDimsPlate.SetEnabled(m_Data.tranPlateDiagLeftPost.exist);
            }
            else
            {
                LeftTranPlateCheckBox.Checked = false;
                LeftTranPlateUsrCtrlDimsPlate.SetEnabled(false);
            }
            RightTranPlateCheckBox.Enabled = false;
            if (stiffenersAllowed)
            {
                // Mirrors the rule SetDataForChord applies to transversePlate, plus the
                // design-code test.
                RightTranPlateCheckBox.Enabled = ((m_Data.global.tubeType == Data.TubeType.tube_N && m_Data.diagRight.g < 0.0001) || (m_Data.global.tubeType == Data.TubeType.tube_KT && m_Data.diagRight.g < 0.0001) || (m_Data.global.tubeType == Data.TubeType.tube_K && m_Data.diagLeft.g + m_Data.diagRight.g < 0.0001));
            }
            if (RightTranPlateCheckBox.Enabled)
            {
                // If this turns the box on outside SetDialog,
                // RightTranPlateCheckBox_CheckedChanged recomputes the plate thickness and length
                // from the member sections.
                RightTranPlateCheckBox.Checked = m_Data.transversePlate.exist;
                RightTranPlateUsrCtrlDimsPlate.SetEnabled(m_Data.transversePlate.exist);
            }
            else
            {
                RightTranPlateCheckBox.Checked = false;
                RightTranPlateUsrCtrlDimsPlate.SetEnabled(false);
            }
            // Finally refreshes the stiffener thickness box and the weld boxes from the flags as
            // they now stand.
            CheckCtrlsChordWeb();
        }

        /// <summary>
        /// Проверяет, какы галочки заполнены и доступна ли группа для ввода величин ребра жесткости
        /// </summary>
        private void CheckCtrlsChordWeb()
        {
            // The stiffener flags also decide whether the as weld box is enabled, so
            // CheckWeldControl runs at the end.
            bool enabled = m_Data.isStiffWebChordDiagLeft || m_Data.isStiffWebChordDiagRight || m_Data.isStiffWebChordPost;
            ThicknessStiffsLabel.Enabled = enabled;
            tsIndexLabel.Enabled = enabled;
            tsEditBox.Enabled = enabled;
            CheckWeldControl();
        }

        /// <summary>
        /// Stores the left stiffener flag. When it is the first stiffener for its joint type, it
        /// seeds the default thicknesses. It then refreshes the stiffener controls and the picture.
        /// </summary>
        private void StiffLeftDiagCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // Written on uncheck too, so CheckCtrlsChordWeb and the picture below see the box's
            // current state.
            m_Data.isStiffWebChordDiagLeft = checkBox.Checked;
            if (m_Data.isStiffWebChordDiagLeft && !onSetDialogFlag)
            {
                bool seedDefaults = false;
                // Which other stiffeners count depends on the joint type. For N, Y, T and NONE
                // seedDefaults stays false here, so checking this box never seeds defaults.
                switch (m_Data.global.tubeType)
                {
                    case Data.TubeType.tube_X:
                    case Data.TubeType.tube_K:
                        // Example: on a K joint with the right stiffener already on, checking the
                        // left one keeps the ts and as the user typed.
                        if (!m_Data.isStiffWebChordDiagRight)
                        {
                            seedDefaults = true;
                        }
                        break;
                    case Data.TubeType.tube_KT:
                        // On KT joints both the right diagonal stiffener and the post stiffener
                        // count as other stiffeners.
                        if (!m_Data.isStiffWebChordDiagRight && !m_Data.isStiffWebChordPost)
                        {
                            seedDefaults = true;
                        }
                        break;
                }
                if (seedDefaults)
                {
                    // The first stiffener switched on seeds the stiffener thickness from the
                    // flange section's tw and the weld thickness as 0.7 times that. For example,
                    // tw 8 gives ts 8 and as 5.6. With another stiffener already on, the values
                    // entered by the user are kept.
                    m_Data.thStiffs = m_Data.flange.section.Dimens.tw;
                    m_Data.thWeldsStiffs = 0.7 * m_Data.thStiffs;
                    // The boxes are updated at once because SetData copies the boxes back into
                    // thStiffs and thWeldsStiffs. Without this, the old box contents would
                    // overwrite the seeded values.
                    m_dfm.SetDataBase((IUnitObject)tsEditBox, m_Data.thStiffs);
                    m_dfm.SetDataBase((IUnitObject)asEditBox, m_Data.thWeldsStiffs);
                }
            }
            // Runs on check and uncheck alike, so ts and the as weld box follow the current set of
            // stiffeners.
            CheckCtrlsChordWeb();
            SetProperPicture();
        }

        /// <summary>
        /// Same flow as the left stiffener handler, for the right diagonal stiffener.
        /// </summary>
        private void StiffRightDiagCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            m_Data.isStiffWebChordDiagRight = checkBox.Checked;
            if (m_Data.isStiffWebChordDiagRight && !onSetDialogFlag)
            {
                bool seedDefaults = false;
                // Y has no other stiffener to compare with, so checking this box on Y always
                // reseeds the defaults. Types not listed never do.
                switch (m_Data.global.tubeType)
                {
                    case Data.TubeType.tube_X:
                    case Data.TubeType.tube_K:
                        if (!m_Data.isStiffWebChordDiagLeft)
                        {
                            seedDefaults = true;
                        }
                        break;
                    case Data.TubeType.tube_KT:
                        if (!m_Data.isStiffWebChordDiagLeft && !m_Data.isStiffWebChordPost)
                        {
                            seedDefaults = true;
                        }
                        break;
                    case Data.TubeType.tube_N:
                        // On N joints the post stiffener is the only other one.
                        if (!m_Data.isStiffWebChordPost)
                        {
                            seedDefaults = true;
                        }
                        break;
                    case Data.TubeType.tube_Y:
                        seedDefaults = true;
                        break;
                }
                if (seedDefaults)
                {
                    m_Data.thStiffs = m_Data.flange.section.Dimens.tw;
                    m_Data.thWeldsStiffs = 0.7 * m_Data.thStiffs;
                    m_dfm.SetDataBase((IUnitObject)tsEditBox, m_Data.thStiffs);
                    m_dfm.SetDataBase((IUnitObject)asEditBox, m_Data.thWeldsStiffs);
                }
            }
            CheckCtrlsChordWeb();
            SetProperPicture();
        }

        /// <summary>
        /// Same flow as the diagonal stiffener handlers, for the post stiffener.
        /// </summary>
        private void StiffPostCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            m_Data.isStiffWebChordPost = checkBox.Checked;
            if (m_Data.isStiffWebChordPost && !onSetDialogFlag)
            {
                bool seedDefaults = false;
                // T always reseeds the defaults. K, X, Y and NONE never do.
                switch (m_Data.global.tubeType)
                {
                    case Data.TubeType.tube_N:
                        // On N joints the right diagonal stiffener is the only other one.
                        if (!m_Data.isStiffWebChordDiagRight)
                        {
                            seedDefaults = true;
                        }
                        break;
                    case Data.TubeType.tube_KT:
                        if (!m_Data.isStiffWebChordDiagLeft && !m_Data.isStiffWebChordDiagRight)
                        {
                            seedDefaults = true;
                        }
                        break;
                    case Data.TubeType.tube_T:
                        seedDefaults = true;
                        break;
                }
                if (seedDefaults)
                {
                    m_Data.thStiffs = m_Data.flange.section.Dimens.tw;
                    m_Data.thWeldsStiffs = 0.7 * m_Data.thStiffs;
                    m_dfm.SetDataBase((IUnitObject)tsEditBox, m_Data.thStiffs);
                    m_dfm.SetDataBase((IUnitObject)asEditBox, m_Data.thWeldsStiffs);
                }
            }
            CheckCtrlsChordWeb();
            SetProperPicture();
        }

        /// <summary>
        /// Stores transversePlate.exist. When the plate is switched on outside SetDialog, it
        /// replaces the plate's thickness and length with defaults taken from the member sections.
        /// </summary>
        private void RightTranPlateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // Stored even on uncheck, so CheckWeldControl and the picture below see the new state.
            m_Data.transversePlate.exist = checkBox.Checked;
            // Seeding happens only on a switch-on outside SetDialog. Switching the plate off
            // leaves its thickness and length in m_Data untouched.
            if (m_Data.transversePlate.exist && !onSetDialogFlag)
            {
                switch (m_Data.global.tubeType)
                {
                    case Data.TubeType.tube_K:
                        // On K the plate is twice as thick as the thicker diagonal web, and as
                        // long as the wider diagonal is. For example, tw 4 and 5 give thickness
                        // 10, and b 80 and 100 give length 100.
                        m_Data.transversePlate.thick = 2.0 * Math.Max(m_Data.diagLeft.bar.section.Dimens.tw, m_Data.diagRight.bar.section.Dimens.tw);
                        m_Data.transversePlate.length = Math.Max(m_Data.diagLeft.bar.section.Dimens.b, m_Data.diagRight.bar.section.Dimens.b);
                        break;
                    case Data.TubeType.tube_N:
                    case Data.TubeType.tube_KT:
                        // N and KT take the post and the right diagonal instead of two diagonals.
                        // Other joint types keep the stored thickness and length.
                        m_Data.transversePlate.thick = 2.0 * Math.Max(m_Data.post.section.Dimens.tw, m_Data.diagRight.bar.section.Dimens.tw);
                        // Example on N: post tw 5 and right diagonal tw 6 give a thickness of 12,
                        // and post b 100 and diagonal b 80 give a length of 100.
                        m_Data.transversePlate.length = Math.Max(m_Data.post.section.Dimens.b, m_Data.diagRight.bar.section.Dimens.b);
                        break;
                }
                // Reloads the nested editor so the new defaults show in it. This also runs for
                // types that computed nothing.
                RightTranPlateUsrCtrlDimsPlate.SetDialog();
            }
            // Follows the checkbox, not m_Data, so the editor also reacts to changes made while
            // SetDialog is loading.
            RightTranPlateUsrCtrlDimsPlate.SetEnabled(checkBox.Checked);
            // The ap2 weld box is enabled or reset from the flag that was just stored.
            CheckWeldControl();
            SetProperPicture();
        }

        /// <summary>
        /// Same flow as the right plate handler, for tranPlateDiagLeftPost.
        /// </summary>
        private void LeftTranPlateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            m_Data.tranPlateDiagLeftPost.exist = checkBox.Checked;
            // As with the right plate, switching off keeps the stored dimensions.
            if (m_Data.tranPlateDiagLeftPost.exist && !onSetDialogFlag)
            {
                // Example: post tw 6 and left diagonal tw 4 give a thickness of 12, and post b 120
                // and diagonal b 90 give a length of 120.
                if (m_Data.global.tubeType == Data.TubeType.tube_KT)
                {
                    // The same rule as the right plate, built from the post and the left diagonal.
                    // It applies only on KT.
                    m_Data.tranPlateDiagLeftPost.thick = 2.0 * Math.Max(m_Data.post.section.Dimens.tw, m_Data.diagLeft.bar.section.Dimens.tw);
                    m_Data.tranPlateDiagLeftPost.length = Math.Max(m_Data.post.section.Dimens.b, m_Data.diagLeft.bar.section.Dimens.b);
                }
                // Reloads the editor on every switch-on outside SetDialog, including types for
                // which no default was computed.
                LeftTranPlateUsrCtrlDimsPlate.SetDialog();
            }
            // Here CheckWeldControl runs before SetEnabled, the reverse of the right plate
            // handler. The two touch different controls, so the order has no visible effect.
            CheckWeldControl();
            LeftTranPlateUsrCtrlDimsPlate.SetEnabled(checkBox.Checked);
            SetProperPicture();
        }

        /// <summary>
        /// Frees the designer container when there is one. The child controls go through the base
        /// Dispose, which disposes the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Handlers are attached here, so after construction every programmatic
        /// change of Checked runs its handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UsrCtrlBrackets));
            pictureBox = new REX.Controls.Forms.REXPictureBox();
            BracketVerticalGroupBox = new GroupBox();
            VerticalBracketCheckBox = new CheckBox();
            BracketHorizontalGroupBox = new GroupBox();
            HorizontalBracketCheckBox = new CheckBox();
            BracketsWeldsGroupBox = new GroupBox();
            ap1EditBox = new REX.Controls.Forms.REXEditBox();
            ap2EditBox = new REX.Controls.Forms.REXEditBox();
            asEditBox = new REX.Controls.Forms.REXEditBox();
            abEditBox = new REX.Controls.Forms.REXEditBox();
            ThickLabel = new Label();
            ChordWebStiffsGroupBox = new GroupBox();
            ThicknessStiffsLabel = new Label();
            tsEditBox = new REX.Controls.Forms.REXEditBox();
            StiffPostCheckBox = new CheckBox();
            StiffRightDiagCheckBox = new CheckBox();
            StiffLeftDiagCheckBox = new CheckBox();
            MaterialLabel = new Label();
            label1 = new Label();
            LengthLabel = new Label();
            HeightLabel = new Label();
            TransversePlateGroupBox = new GroupBox();
            LeftTranPlateCheckBox = new CheckBox();
            MaterTranPlateLabel = new Label();
            ThickTranPlateLabel = new Label();
            WidthTranPlateLabel = new Label();
            HeightTranPlateLabel = new Label();
            groupBox1 = new GroupBox();
            RightTranPlateCheckBox = new CheckBox();
            RightTranPlateUsrCtrlDimsPlate = new UsrCtrlDimsPlate();
            LeftTranPlateUsrCtrlDimsPlate = new UsrCtrlDimsPlate();
            tsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            ap1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            ap2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            asIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            abIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            HorizontalUsrCtrlDimsPlate = new UsrCtrlDimsPlate();
            VerticalUsrCtrlDimsPlate = new UsrCtrlDimsPlate();
            ((ISupportInitialize)pictureBox).BeginInit();
            BracketVerticalGroupBox.SuspendLayout();
            BracketHorizontalGroupBox.SuspendLayout();
            BracketsWeldsGroupBox.SuspendLayout();
            ChordWebStiffsGroupBox.SuspendLayout();
            TransversePlateGroupBox.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            pictureBox.BackColor = Color.White;
            resources.ApplyResources(pictureBox, "pictureBox");
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
            pictureBox.Name = "pictureBox";
            pictureBox.TabStop = false;
            BracketVerticalGroupBox.Controls.Add(VerticalUsrCtrlDimsPlate);
            resources.ApplyResources(BracketVerticalGroupBox, "BracketVerticalGroupBox");
            BracketVerticalGroupBox.Name = "BracketVerticalGroupBox";
            BracketVerticalGroupBox.TabStop = false;
            resources.ApplyResources(VerticalBracketCheckBox, "VerticalBracketCheckBox");
            VerticalBracketCheckBox.Name = "VerticalBracketCheckBox";
            VerticalBracketCheckBox.UseVisualStyleBackColor = true;
            VerticalBracketCheckBox.CheckedChanged += new EventHandler(VerticalBracketCheckBox_CheckedChanged);
            BracketHorizontalGroupBox.Controls.Add(HorizontalUsrCtrlDimsPlate);
            resources.ApplyResources(BracketHorizontalGroupBox, "BracketHorizontalGroupBox");
            BracketHorizontalGroupBox.Name = "BracketHorizontalGroupBox";
            BracketHorizontalGroupBox.TabStop = false;
            resources.ApplyResources(HorizontalBracketCheckBox, "HorizontalBracketCheckBox");
            HorizontalBracketCheckBox.Name = "HorizontalBracketCheckBox";
            HorizontalBracketCheckBox.UseVisualStyleBackColor = true;
            HorizontalBracketCheckBox.CheckedChanged += new EventHandler(HorizontalBracketCheckBox_CheckedChanged);
            BracketsWeldsGroupBox.Controls.Add(ap1IndexLabel);
            BracketsWeldsGroupBox.Controls.Add(ap1EditBox);
            BracketsWeldsGroupBox.Controls.Add(ap2IndexLabel);
            BracketsWeldsGroupBox.Controls.Add(ap2EditBox);
            BracketsWeldsGroupBox.Controls.Add(asIndexLabel);
            BracketsWeldsGroupBox.Controls.Add(abIndexLabel);
            BracketsWeldsGroupBox.Controls.Add(asEditBox);
            BracketsWeldsGroupBox.Controls.Add(abEditBox);
            BracketsWeldsGroupBox.Controls.Add(ThickLabel);
            resources.ApplyResources(BracketsWeldsGroupBox, "BracketsWeldsGroupBox");
            BracketsWeldsGroupBox.Name = "BracketsWeldsGroupBox";
            BracketsWeldsGroupBox.TabStop = false;
            ap1EditBox.BackColor = SystemColors.Window;
            ap1EditBox.ColorBackgroundDisabled = Color.LightGray;
            ap1EditBox.ColorBackgroundNeutral = SystemColors.Window;
            ap1EditBox.ColorBackgroundStandard = SystemColors.Control;
            ap1EditBox.Complex = false;
            ap1EditBox.ComplexSeparator = ",";
            ap1EditBox.ComplexSpaceSeparator = false;
            ap1EditBox.ComplexUnitOnEnd = false;
            ap1EditBox.CorrectValue = "";
            ap1EditBox.DataType = EControlType.Double;
            ap1EditBox.Epsilon = 0.0;
            ap1EditBox.InvalidCharacters = "";
            resources.ApplyResources(ap1EditBox, "ap1EditBox");
            ap1EditBox.MaxTokens = 0;
            ap1EditBox.MinTokens = 0;
            ap1EditBox.Name = "ap1EditBox";
            ap1EditBox.OnDisableAction = EOnDisable.DisableAndMainValueUsing;
            ap1EditBox.OriginalTextOnEnter = true;
            ap1EditBox.RangeMax = 0.0;
            ap1EditBox.RangeMin = 0.0;
            ap1EditBox.RememberCorrect = true;
            ap1EditBox.RoundingFractional = EFractialRound.Round;
            ap1EditBox.RoundingIncrement = 1E-08;
            ap1EditBox.Separator = ".";
            ap2EditBox.BackColor = SystemColors.Window;
            ap2EditBox.ColorBackgroundDisabled = Color.LightGray;
            ap2EditBox.ColorBackgroundNeutral = SystemColors.Window;
            ap2EditBox.ColorBackgroundStandard = SystemColors.Control;
            ap2EditBox.Complex = false;
            ap2EditBox.ComplexSeparator = ",";
            ap2EditBox.ComplexSpaceSeparator = false;
            ap2EditBox.ComplexUnitOnEnd = false;
            ap2EditBox.CorrectValue = "";
            ap2EditBox.DataType = EControlType.Double;
            ap2EditBox.Epsilon = 0.0;
            ap2EditBox.InvalidCharacters = "";
            resources.ApplyResources(ap2EditBox, "ap2EditBox");
            ap2EditBox.MaxTokens = 0;
            ap2EditBox.MinTokens = 0;
            ap2EditBox.Name = "ap2EditBox";
            ap2EditBox.OnDisableAction = EOnDisable.DisableAndMainValueUsing;
            ap2EditBox.OriginalTextOnEnter = true;
            ap2EditBox.RangeMax = 0.0;
            ap2EditBox.RangeMin = 0.0;
            ap2EditBox.RememberCorrect = true;
            ap2EditBox.RoundingFractional = EFractialRound.Round;
            ap2EditBox.RoundingIncrement = 1E-08;
            ap2EditBox.Separator = ".";
            asEditBox.BackColor = SystemColors.Window;
            asEditBox.ColorBackgroundDisabled = Color.LightGray;
            asEditBox.ColorBackgroundNeutral = SystemColors.Window;
            asEditBox.ColorBackgroundStandard = SystemColors.Control;
            asEditBox.Complex = false;
            asEditBox.ComplexSeparator = ",";
            asEditBox.ComplexSpaceSeparator = false;
            asEditBox.ComplexUnitOnEnd = false;
            asEditBox.CorrectValue = "";
            asEditBox.DataType = EControlType.Double;
            asEditBox.Epsilon = 0.0;
            asEditBox.InvalidCharacters = "";
            resources.ApplyResources(asEditBox, "asEditBox");
            asEditBox.MaxTokens = 0;
            asEditBox.MinTokens = 0;
            asEditBox.Name = "asEditBox";
            asEditBox.OnDisableAction = EOnDisable.DisableAndMainValueUsing;
            asEditBox.OriginalTextOnEnter = true;
            asEditBox.RangeMax = 0.0;
            asEditBox.RangeMin = 0.0;
            asEditBox.RememberCorrect = true;
            asEditBox.RoundingFractional = EFractialRound.Round;
            asEditBox.RoundingIncrement = 1E-08;
            asEditBox.Separator = ".";
            abEditBox.BackColor = SystemColors.Window;
            abEditBox.ColorBackgroundDisabled = Color.LightGray;
            abEditBox.ColorBackgroundNeutral = SystemColors.Window;
            abEditBox.ColorBackgroundStandard = SystemColors.Control;
            abEditBox.Complex = false;
            abEditBox.ComplexSeparator = ",";
            abEditBox.ComplexSpaceSeparator = false;
            abEditBox.ComplexUnitOnEnd = false;
            abEditBox.CorrectValue = "";
            abEditBox.DataType = EControlType.Double;
            abEditBox.Epsilon = 0.0;
            abEditBox.InvalidCharacters = "";
            resources.ApplyResources(abEditBox, "abEditBox");
            abEditBox.MaxTokens = 0;
            abEditBox.MinTokens = 0;
            abEditBox.Name = "abEditBox";
            abEditBox.OnDisableAction = EOnDisable.DisableAndMainValueUsing;
            abEditBox.OriginalTextOnEnter = true;
            abEditBox.RangeMax = 0.0;
            abEditBox.RangeMin = 0.0;
            abEditBox.RememberCorrect = true;
            abEditBox.RoundingFractional = EFractialRound.Round;
            abEditBox.RoundingIncrement = 1E-08;
            abEditBox.Separator = ".";
            resources.ApplyResources(ThickLabel, "ThickLabel");
            ThickLabel.Name = "ThickLabel";
            ChordWebStiffsGroupBox.Controls.Add(ThicknessStiffsLabel);
            ChordWebStiffsGroupBox.Controls.Add(tsIndexLabel);
            ChordWebStiffsGroupBox.Controls.Add(tsEditBox);
            ChordWebStiffsGroupBox.Controls.Add(StiffPostCheckBox);
            ChordWebStiffsGroupBox.Controls.Add(StiffRightDiagCheckBox);
            ChordWebStiffsGroupBox.Controls.Add(StiffLeftDiagCheckBox);
            resources.ApplyResources(ChordWebStiffsGroupBox, "ChordWebStiffsGroupBox");
            ChordWebStiffsGroupBox.Name = "ChordWebStiffsGroupBox";
            ChordWebStiffsGroupBox.TabStop = false;
            resources.ApplyResources(ThicknessStiffsLabel, "ThicknessStiffsLabel");
            ThicknessStiffsLabel.Name = "ThicknessStiffsLabel";
            tsEditBox.BackColor = SystemColors.Window;
            tsEditBox.ColorBackgroundDisabled = Color.LightGray;
            tsEditBox.ColorBackgroundNeutral = SystemColors.Window;
            tsEditBox.ColorBackgroundStandard = SystemColors.Control;
            tsEditBox.Complex = false;
            tsEditBox.ComplexSeparator = ",";
            tsEditBox.ComplexSpaceSeparator = false;
            tsEditBox.ComplexUnitOnEnd = false;
            tsEditBox.CorrectValue = "";
            tsEditBox.DataType = EControlType.Double;
            tsEditBox.Epsilon = 0.0;
            tsEditBox.InvalidCharacters = "";
            resources.ApplyResources(tsEditBox, "tsEditBox");
            tsEditBox.MaxTokens = 0;
            tsEditBox.MinTokens = 0;
            tsEditBox.Name = "tsEditBox";
            tsEditBox.OnDisableAction = EOnDisable.DisableAndMainValueUsing;
            tsEditBox.OriginalTextOnEnter = true;
            tsEditBox.RangeMax = 0.0;
            tsEditBox.RangeMin = 0.0;
            tsEditBox.RememberCorrect = true;
            tsEditBox.RoundingFractional = EFractialRound.Round;
            tsEditBox.RoundingIncrement = 1E-08;
            tsEditBox.Separator = ".";
            resources.ApplyResources(StiffPostCheckBox, "StiffPostCheckBox");
            StiffPostCheckBox.Name = "StiffPostCheckBox";
            StiffPostCheckBox.UseVisualStyleBackColor = true;
            StiffPostCheckBox.CheckedChanged += new EventHandler(StiffPostCheckBox_CheckedChanged);
            resources.ApplyResources(StiffRightDiagCheckBox, "StiffRightDiagCheckBox");
            StiffRightDiagCheckBox.Name = "StiffRightDiagCheckBox";
            StiffRightDiagCheckBox.UseVisualStyleBackColor = true;
            StiffRightDiagCheckBox.CheckedChanged += new EventHandler(StiffRightDiagCheckBox_CheckedChanged);
            resources.ApplyResources(StiffLeftDiagCheckBox, "StiffLeftDiagCheckBox");
            StiffLeftDiagCheckBox.Name = "StiffLeftDiagCheckBox";
            StiffLeftDiagCheckBox.UseVisualStyleBackColor = true;
            StiffLeftDiagCheckBox.CheckedChanged += new EventHandler(StiffLeftDiagCheckBox_CheckedChanged);
            resources.ApplyResources(MaterialLabel, "MaterialLabel");
            MaterialLabel.Name = "MaterialLabel";
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            resources.ApplyResources(LengthLabel, "LengthLabel");
            LengthLabel.Name = "LengthLabel";
            resources.ApplyResources(HeightLabel, "HeightLabel");
            HeightLabel.Name = "HeightLabel";
            TransversePlateGroupBox.Controls.Add(LeftTranPlateUsrCtrlDimsPlate);
            resources.ApplyResources(TransversePlateGroupBox, "TransversePlateGroupBox");
            TransversePlateGroupBox.Name = "TransversePlateGroupBox";
            TransversePlateGroupBox.TabStop = false;
            resources.ApplyResources(LeftTranPlateCheckBox, "LeftTranPlateCheckBox");
            LeftTranPlateCheckBox.Name = "LeftTranPlateCheckBox";
            LeftTranPlateCheckBox.UseVisualStyleBackColor = true;
            LeftTranPlateCheckBox.CheckedChanged += new EventHandler(LeftTranPlateCheckBox_CheckedChanged);
            resources.ApplyResources(MaterTranPlateLabel, "MaterTranPlateLabel");
            MaterTranPlateLabel.Name = "MaterTranPlateLabel";
            resources.ApplyResources(ThickTranPlateLabel, "ThickTranPlateLabel");
            ThickTranPlateLabel.Name = "ThickTranPlateLabel";
            resources.ApplyResources(WidthTranPlateLabel, "WidthTranPlateLabel");
            WidthTranPlateLabel.Name = "WidthTranPlateLabel";
            resources.ApplyResources(HeightTranPlateLabel, "HeightTranPlateLabel");
            HeightTranPlateLabel.Name = "HeightTranPlateLabel";
            groupBox1.Controls.Add(RightTranPlateUsrCtrlDimsPlate);
            groupBox1.Controls.Add(RightTranPlateCheckBox);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            resources.ApplyResources(RightTranPlateCheckBox, "RightTranPlateCheckBox");
            RightTranPlateCheckBox.Name = "RightTranPlateCheckBox";
            RightTranPlateCheckBox.UseVisualStyleBackColor = true;
            RightTranPlateCheckBox.CheckedChanged += new EventHandler(RightTranPlateCheckBox_CheckedChanged);
            RightTranPlateUsrCtrlDimsPlate.BackColor = SystemColors.Control;
            resources.ApplyResources(RightTranPlateUsrCtrlDimsPlate, "RightTranPlateUsrCtrlDimsPlate");
            RightTranPlateUsrCtrlDimsPlate.Name = "RightTranPlateUsrCtrlDimsPlate";
            RightTranPlateUsrCtrlDimsPlate.ThisExtension = null;
            LeftTranPlateUsrCtrlDimsPlate.BackColor = SystemColors.Control;
            resources.ApplyResources(LeftTranPlateUsrCtrlDimsPlate, "LeftTranPlateUsrCtrlDimsPlate");
            LeftTranPlateUsrCtrlDimsPlate.Name = "LeftTranPlateUsrCtrlDimsPlate";
            LeftTranPlateUsrCtrlDimsPlate.ThisExtension = null;
            resources.ApplyResources(tsIndexLabel, "tsIndexLabel");
            tsIndexLabel.IndexCoeff = 0.9;
            tsIndexLabel.LeftAlign = false;
            tsIndexLabel.Name = "tsIndexLabel";
            resources.ApplyResources(ap1IndexLabel, "ap1IndexLabel");
            ap1IndexLabel.IndexCoeff = 0.9;
            ap1IndexLabel.LeftAlign = false;
            ap1IndexLabel.Name = "ap1IndexLabel";
            resources.ApplyResources(ap2IndexLabel, "ap2IndexLabel");
            ap2IndexLabel.IndexCoeff = 0.9;
            ap2IndexLabel.LeftAlign = false;
            ap2IndexLabel.Name = "ap2IndexLabel";
            resources.ApplyResources(asIndexLabel, "asIndexLabel");
            asIndexLabel.IndexCoeff = 0.9;
            asIndexLabel.LeftAlign = false;
            asIndexLabel.Name = "asIndexLabel";
            resources.ApplyResources(abIndexLabel, "abIndexLabel");
            abIndexLabel.IndexCoeff = 0.9;
            abIndexLabel.LeftAlign = false;
            abIndexLabel.Name = "abIndexLabel";
            HorizontalUsrCtrlDimsPlate.BackColor = SystemColors.Control;
            resources.ApplyResources(HorizontalUsrCtrlDimsPlate, "HorizontalUsrCtrlDimsPlate");
            HorizontalUsrCtrlDimsPlate.Name = "HorizontalUsrCtrlDimsPlate";
            HorizontalUsrCtrlDimsPlate.ThisExtension = null;
            VerticalUsrCtrlDimsPlate.BackColor = SystemColors.Control;
            resources.ApplyResources(VerticalUsrCtrlDimsPlate, "VerticalUsrCtrlDimsPlate");
            VerticalUsrCtrlDimsPlate.Name = "VerticalUsrCtrlDimsPlate";
            VerticalUsrCtrlDimsPlate.ThisExtension = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            Controls.Add(groupBox1);
            Controls.Add(LeftTranPlateCheckBox);
            Controls.Add(MaterTranPlateLabel);
            Controls.Add(ThickTranPlateLabel);
            Controls.Add(WidthTranPlateLabel);
            Controls.Add(HeightTranPlateLabel);
            Controls.Add(VerticalBracketCheckBox);
            Controls.Add(HorizontalBracketCheckBox);
            Controls.Add(TransversePlateGroupBox);
            Controls.Add(MaterialLabel);
            Controls.Add(label1);
            Controls.Add(LengthLabel);
            Controls.Add(HeightLabel);
            Controls.Add(ChordWebStiffsGroupBox);
            Controls.Add(BracketsWeldsGroupBox);
            Controls.Add(BracketHorizontalGroupBox);
            Controls.Add(BracketVerticalGroupBox);
            Controls.Add(pictureBox);
            Name = "UsrCtrlBrackets";
            VisibleChanged += new EventHandler(UsrCtrlBrackets_VisibleChanged);
            ((ISupportInitialize)pictureBox).EndInit();
            BracketVerticalGroupBox.ResumeLayout(false);
            BracketHorizontalGroupBox.ResumeLayout(false);
            BracketsWeldsGroupBox.ResumeLayout(false);
            BracketsWeldsGroupBox.PerformLayout();
            ChordWebStiffsGroupBox.ResumeLayout(false);
            ChordWebStiffsGroupBox.PerformLayout();
            TransversePlateGroupBox.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
