/*
 * Edits the weld throat sizes of one side: plate to beam, plate to main member with a butt or
 * fillet type, angle to beam, angle to main member, and stiffener to beam. SetDialog loads the
 * m_Welds values into the edit boxes. It then picks a sketch and enables only the boxes whose weld
 * exists, judged from the plate, angle and stiffener data given to the constructor. SetData reads
 * the boxes back. The radio handlers update the main-plate weld type at once and redraw the
 * sketch, and showing the panel redoes both the sketch and the enabling. Boxes that get disabled
 * are switched to zero their value.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using REX.Controls.Common;
using REX.DSteelConnBeamData;

namespace REX.DSteelConnComponents;

/// <summary>
/// Panel for the weld throat sizes of one side of the connection. SetLayout must run before
/// SetDialog or SetData, because it registers the edit boxes with the form manager.
/// </summary>
public class UsrCtrlWelds : REXExtensionControl, RassExtensionDialInterface
{
	/// <summary>
	/// One unit type shared by all five throat boxes, so they are registered and shown alike.
	/// </summary>
	private const EUnitType WeldUnitType = EUnitType.Dimensions_ConnectionDim;

	private Data m_Data;

	private REXDFM dfm = null;

	private bool SetDialogFlag = false;

	/// <summary>
	/// Image resource names read by SetPicture: indices 0 to 3 are plate sketches, 4 to 6 angle
	/// sketches, and 7 and 8 stiffener sketches.
	/// </summary>
	private string[] m_Img = null;

	private Data.WeldsParams m_Welds;

	private Data.PlateParams m_Plate;

	private Data.AngleParams m_Angle;

	/// <summary>
	/// Supplied by the caller; SetPicture only replaces its BackgroundImage.
	/// </summary>
	private PictureBox m_Pict = null;

	private ResourceManager m_ResourceManager = null;

	private bool m_IsLeft = false;

	/// <summary>
	/// Caption for GirderLabel, which SetLayout writes with a trailing colon.
	/// </summary>
	private string m_MainText = "";

	private string m_MainToAngleText = "";

	private System.ComponentModel.IContainer components = null;

	private GroupBox WeldsPlateGroupBox;

	private GroupBox WeldsAnglesGroupBox;

	private GroupBox WeldsStiffenerGroupBox;

	private Label WeldPlateBeamLabel;

	private REX.Controls.Forms.REXEditBox apbEditBox;

	private REXIndexLabel apbIndexLabel;

	private REXIndexLabel aabIndexLabel;

	private REXIndexLabel agaIndexLabel;

	private Label WeldAngleBeamLabel;

	private Label WeldMainAngleLabel;

	private REX.Controls.Forms.REXEditBox aabEditBox;

	private REX.Controls.Forms.REXEditBox agaEditBox;

	private REX.Controls.Forms.REXEditBox asbEditBox;

	private Label WeldStiffBeamLabel;

	private REXIndexLabel asbIndexLabel;

	private REXIndexLabel agpIndexLabel;

	private REX.Controls.Forms.REXEditBox agpEditBox;

	private RadioButton FilletWeldRadioButton;

	private RadioButton ButtWeldRadioButton;

	private Label GirderLabel;

	/// <summary>
	/// Builds only the controls; dfm and the data fields stay null, so the data methods need the
	/// other constructor.
	/// </summary>
	public UsrCtrlWelds()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Only stores the arguments; nothing is shown or loaded until SetLayout and SetDialog run.
	/// </summary>
	internal UsrCtrlWelds(REXExtension Ext, PictureBox pict, string[] img, Data.WeldsParams welds, ref Data data, Data.PlateParams plate, Data.AngleParams angle, bool isLeft, ResourceManager ResourceManager, string mainText, string mainToAngleText)
		: base(Ext)
	{
		InitializeComponent();
		dfm = base.ThisExtension.DFM;
		m_Data = data;
		m_IsLeft = isLeft;
		m_ResourceManager = ResourceManager;
		m_MainText = mainText;
		m_MainToAngleText = mainToAngleText;
		m_Img = img;
		m_Welds = welds;
		m_Plate = plate;
		m_Angle = angle;
		m_Pict = pict;
	}

	public void SetLayout()
	{
		REXTools.UpdateUnitName(base.ThisExtension, this);
		dfm.AddUnitObject(apbEditBox, WeldUnitType, 1);
		dfm.AddUnitObject(aabEditBox, WeldUnitType, 1);
		dfm.AddUnitObject(agaEditBox, WeldUnitType, 1);
		dfm.AddUnitObject(asbEditBox, WeldUnitType, 1);
		dfm.AddUnitObject(agpEditBox, WeldUnitType, 1);
		// A minimum of 1E-12 in base units keeps an entered throat above zero.
		dfm.SetBaseMinValue(apbEditBox, true, 1E-12);
		dfm.SetBaseMinValue(aabEditBox, true, 1E-12);
		dfm.SetBaseMinValue(agaEditBox, true, 1E-12);
		dfm.SetBaseMinValue(asbEditBox, true, 1E-12);
		dfm.SetBaseMinValue(agpEditBox, true, 1E-12);
		GirderLabel.Text = $"{m_MainText}:";
		WeldMainAngleLabel.Text = $"{m_MainToAngleText}:";
		// For b2g the two index labels get their own subscript text; other connection types keep
		// the designer text.
		if (m_Data.Global.connectionType == Data.GlobalParams.ConnectionType.b2g)
		{
			agpIndexLabel.Text = "a{cp} =";
			agaIndexLabel.Text = "a{ca} =";
		}
	}

	public void SetDialog()
	{
		// Setting the radio buttons below raises their CheckedChanged events. The flag keeps those
		// handlers, and VisibleChanged, from running SetPicture and DisableSections while the
		// fields are only partly loaded.
		SetDialogFlag = true;
		dfm.SetDataBase(apbEditBox, m_Welds.plateBeam);
		dfm.SetDataBase(aabEditBox, m_Welds.angleBeam);
		dfm.SetDataBase(agaEditBox, m_Welds.mainAngle);
		dfm.SetDataBase(asbEditBox, m_Welds.stiffBeam);
		dfm.SetDataBase(agpEditBox, m_Welds.mainPlate);
		// Both buttons are set explicitly. If the stored type is neither butt nor fillet, both end
		// up unchecked and a later SetData stores fillet.
		ButtWeldRadioButton.Checked = m_Welds.mainPlateType == Data.WeldType.butt;
		FilletWeldRadioButton.Checked = m_Welds.mainPlateType == Data.WeldType.fillet;
		SetPicture();
		DisableSections();
		SetDialogFlag = false;
	}

	public void SetData()
	{
		m_Welds.plateBeam = dfm.GetDataBase(apbEditBox);
		m_Welds.angleBeam = dfm.GetDataBase(aabEditBox);
		m_Welds.mainAngle = dfm.GetDataBase(agaEditBox);
		m_Welds.stiffBeam = dfm.GetDataBase(asbEditBox);
		m_Welds.mainPlate = dfm.GetDataBase(agpEditBox);
		// Anything other than butt is stored as fillet.
		m_Welds.mainPlateType = ((!ButtWeldRadioButton.Checked) ? Data.WeldType.fillet : Data.WeldType.butt);
	}

	/// <summary>
	/// Turns all three groups on or off regardless of which welds exist; a later DisableSections,
	/// as on the next show, narrows them again.
	/// </summary>
	public void EnableControls(bool enable)
	{
		WeldsPlateGroupBox.Enabled = enable;
		WeldsAnglesGroupBox.Enabled = enable;
		WeldsStiffenerGroupBox.Enabled = enable;
	}

	/// <summary>
	/// enable is whether the plate exists and beamWeld whether its beam joint is welded. With no
	/// plate, both boxes are disabled and set to zero their value whatever beamWeld is.
	/// </summary>
	private void DisablePlateSection(bool enable, bool beamWeld)
	{
		WeldsPlateGroupBox.Enabled = enable;
		agpEditBox.Enabled = enable;
		agpEditBox.OnDisableAction = ((!enable) ? EOnDisable.valueToZero : EOnDisable.keepValue);
		// The plate-to-beam throat applies only when the plate is welded to the beam. The
		// main-plate throat applies whenever the plate exists.
		apbEditBox.Enabled = enable && beamWeld;
		apbEditBox.OnDisableAction = ((enable && beamWeld) ? EOnDisable.keepValue : EOnDisable.valueToZero);
	}

	/// <summary>
	/// mainWeld and beamWeld each gate one box, so an angle bolted to the beam but welded to the
	/// main member disables only aab.
	/// </summary>
	private void DisableAngleSection(bool enable, bool mainWeld, bool beamWeld)
	{
		WeldsAnglesGroupBox.Enabled = enable;
		// A disabled box is set to zero its value, so an unused weld is not carried into SetData.
		// An enabled box keeps its value.
		agaEditBox.OnDisableAction = ((enable && mainWeld) ? EOnDisable.keepValue : EOnDisable.valueToZero);
		agaEditBox.Enabled = enable && mainWeld;
		aabEditBox.OnDisableAction = ((enable && beamWeld) ? EOnDisable.keepValue : EOnDisable.valueToZero);
		aabEditBox.Enabled = enable && beamWeld;
	}

	/// <summary>
	/// Used only for b2g; enable is whether a stiffener is selected.
	/// </summary>
	private void DisableStiffSection(bool enable)
	{
		WeldsStiffenerGroupBox.Enabled = enable;
		asbEditBox.Enabled = enable;
		asbEditBox.OnDisableAction = ((!enable) ? EOnDisable.valueToZero : EOnDisable.keepValue);
	}

	/// <summary>
	/// Trace: a plate that exists but is not welded to the beam leaves agp enabled, while apb is
	/// disabled and set to zero.
	/// </summary>
	private void DisableSections()
	{
		DisablePlateSection(m_Plate.exist, m_Plate.joint2beam == Data.FixType.welded);
		DisableAngleSection(enable: (m_Angle.exist), mainWeld: (m_Angle.joint2main == Data.FixType.welded), beamWeld: (m_Angle.joint2beam == Data.FixType.welded));
		// The stiffener weld exists only for b2g. Other types hide the group rather than disable
		// it.
		if (m_Data.Global.connectionType == Data.GlobalParams.ConnectionType.b2g)
		{
			DisableStiffSection(m_Data.Selection.stiff);
		}
		else
		{
			// Once hidden, this group is never made visible again anywhere in this class.
			WeldsStiffenerGroupBox.Visible = false;
		}
	}

	private void SetPicture()
	{
		// The beam joint is tested first, so an angle welded on both joints shows image 4.
		if (m_Angle.exist)
		{
			if (m_Angle.joint2beam == Data.FixType.welded)
			{
				m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[4]);
			}
			else if (m_Angle.joint2main == Data.FixType.welded)
			{
				m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[5]);
			}
			else
			{
				m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[6]);
			}
		}
		// This block runs after the angle block, so when both a plate and an angle exist the plate
		// sketch wins. Index 0 is a butt weld with the plate welded to the beam, 1 is a butt weld
		// otherwise; fillet uses 2 and 3.
		if (m_Plate.exist)
		{
			if (m_Plate.joint2beam == Data.FixType.welded)
			{
				m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[(m_Welds.mainPlateType == Data.WeldType.butt) ? 0 : 2]);
			}
			else
			{
				m_Pict.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[(m_Welds.mainPlateType == Data.WeldType.butt) ? 1 : 3]);
			}
		}
		// The stiffener sketch is used only when there is neither an angle nor a plate. If none of
		// the three applies, the previous picture stays. m_Img needs at least nine entries.
		if (!m_Angle.exist && !m_Plate.exist && m_Data.Selection.stiff)
		{
			if (m_IsLeft)
			{
				// A short stiffener uses image 7 and any other type image 8; each side reads its
				// own stiffener type.
				m_Pict.BackgroundImage = ((m_Data.Selection.stiffLeft == Data.SelectionParams.StiffType.short_s) ? ((Bitmap)m_ResourceManager.GetObject(m_Img[7])) : ((Bitmap)m_ResourceManager.GetObject(m_Img[8])));
			}
			else
			{
				m_Pict.BackgroundImage = ((m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.short_s) ? ((Bitmap)m_ResourceManager.GetObject(m_Img[7])) : ((Bitmap)m_ResourceManager.GetObject(m_Img[8])));
			}
		}
	}

	/// <summary>
	/// Switching the weld type raises this handler and the fillet handler, one for the button that
	/// gets unchecked and one for the one that gets checked. Each maps its own state, so both set
	/// the same type.
	/// </summary>
	private void ButtWeldRadioButton_CheckedChanged(object sender, EventArgs e)
	{
		if (!SetDialogFlag)
		{
			RadioButton radioButton = sender as RadioButton;
			m_Welds.mainPlateType = ((!radioButton.Checked) ? Data.WeldType.fillet : Data.WeldType.butt);
			SetPicture();
		}
	}

	private void FilletWeldRadioButton_CheckedChanged(object sender, EventArgs e)
	{
		if (!SetDialogFlag)
		{
			RadioButton radioButton = sender as RadioButton;
			m_Welds.mainPlateType = (radioButton.Checked ? Data.WeldType.fillet : Data.WeldType.butt);
			SetPicture();
		}
	}

	/// <summary>
	/// Refreshed each time the panel is shown, so the sketch and enabled fields follow the current
	/// plate, angle and stiffener choices.
	/// </summary>
	private void UsrCtrlWelds_VisibleChanged(object sender, EventArgs e)
	{
		if (!SetDialogFlag)
		{
			SetPicture();
			DisableSections();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout; all five boxes start with keepValue, so nothing is zeroed until
	/// DisableSections runs.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(REX.DSteelConnComponents.UsrCtrlWelds));
		this.WeldsPlateGroupBox = new System.Windows.Forms.GroupBox();
		this.agpEditBox = new REX.Controls.Forms.REXEditBox();
		this.FilletWeldRadioButton = new System.Windows.Forms.RadioButton();
		this.ButtWeldRadioButton = new System.Windows.Forms.RadioButton();
		this.GirderLabel = new System.Windows.Forms.Label();
		this.WeldPlateBeamLabel = new System.Windows.Forms.Label();
		this.apbEditBox = new REX.Controls.Forms.REXEditBox();
		this.WeldsAnglesGroupBox = new System.Windows.Forms.GroupBox();
		this.WeldAngleBeamLabel = new System.Windows.Forms.Label();
		this.WeldMainAngleLabel = new System.Windows.Forms.Label();
		this.aabEditBox = new REX.Controls.Forms.REXEditBox();
		this.agaEditBox = new REX.Controls.Forms.REXEditBox();
		this.WeldsStiffenerGroupBox = new System.Windows.Forms.GroupBox();
		this.WeldStiffBeamLabel = new System.Windows.Forms.Label();
		this.asbEditBox = new REX.Controls.Forms.REXEditBox();
		this.asbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		this.aabIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		this.agaIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		this.agpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		this.apbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		this.WeldsPlateGroupBox.SuspendLayout();
		this.WeldsAnglesGroupBox.SuspendLayout();
		this.WeldsStiffenerGroupBox.SuspendLayout();
		base.SuspendLayout();
		this.WeldsPlateGroupBox.Controls.Add(this.agpIndexLabel);
		this.WeldsPlateGroupBox.Controls.Add(this.agpEditBox);
		this.WeldsPlateGroupBox.Controls.Add(this.FilletWeldRadioButton);
		this.WeldsPlateGroupBox.Controls.Add(this.ButtWeldRadioButton);
		this.WeldsPlateGroupBox.Controls.Add(this.GirderLabel);
		this.WeldsPlateGroupBox.Controls.Add(this.WeldPlateBeamLabel);
		this.WeldsPlateGroupBox.Controls.Add(this.apbEditBox);
		this.WeldsPlateGroupBox.Controls.Add(this.apbIndexLabel);
		componentResourceManager.ApplyResources(this.WeldsPlateGroupBox, "WeldsPlateGroupBox");
		this.WeldsPlateGroupBox.Name = "WeldsPlateGroupBox";
		this.WeldsPlateGroupBox.TabStop = false;
		this.agpEditBox.BackColor = System.Drawing.SystemColors.Window;
		this.agpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		this.agpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.agpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.agpEditBox.Complex = false;
		this.agpEditBox.ComplexSeparator = ",";
		this.agpEditBox.ComplexSpaceSeparator = false;
		this.agpEditBox.ComplexUnitOnEnd = false;
		this.agpEditBox.CorrectValue = "";
		this.agpEditBox.DataType = REX.Controls.Common.EControlType.ctNumeric;
		this.agpEditBox.Epsilon = 0.0;
		this.agpEditBox.InvalidCharacters = "";
		componentResourceManager.ApplyResources(this.agpEditBox, "agpEditBox");
		this.agpEditBox.MaxTokens = 0;
		this.agpEditBox.MinTokens = 0;
		this.agpEditBox.Name = "agpEditBox";
		this.agpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.keepValue;
		this.agpEditBox.OriginalTextOnEnter = true;
		this.agpEditBox.RangeMax = 0.0;
		this.agpEditBox.RangeMin = 0.0;
		this.agpEditBox.RememberCorrect = true;
		this.agpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.frClassic;
		this.agpEditBox.RoundingIncrement = 1E-08;
		this.agpEditBox.Separator = ".";
		componentResourceManager.ApplyResources(this.FilletWeldRadioButton, "FilletWeldRadioButton");
		this.FilletWeldRadioButton.Name = "FilletWeldRadioButton";
		this.FilletWeldRadioButton.TabStop = true;
		this.FilletWeldRadioButton.UseVisualStyleBackColor = true;
		this.FilletWeldRadioButton.CheckedChanged += new System.EventHandler(FilletWeldRadioButton_CheckedChanged);
		componentResourceManager.ApplyResources(this.ButtWeldRadioButton, "ButtWeldRadioButton");
		this.ButtWeldRadioButton.Name = "ButtWeldRadioButton";
		this.ButtWeldRadioButton.TabStop = true;
		this.ButtWeldRadioButton.UseVisualStyleBackColor = true;
		this.ButtWeldRadioButton.CheckedChanged += new System.EventHandler(ButtWeldRadioButton_CheckedChanged);
		componentResourceManager.ApplyResources(this.GirderLabel, "GirderLabel");
		this.GirderLabel.Name = "GirderLabel";
		componentResourceManager.ApplyResources(this.WeldPlateBeamLabel, "WeldPlateBeamLabel");
		this.WeldPlateBeamLabel.Name = "WeldPlateBeamLabel";
		this.apbEditBox.BackColor = System.Drawing.SystemColors.Window;
		this.apbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		this.apbEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.apbEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.apbEditBox.Complex = false;
		this.apbEditBox.ComplexSeparator = ",";
		this.apbEditBox.ComplexSpaceSeparator = false;
		this.apbEditBox.ComplexUnitOnEnd = false;
		this.apbEditBox.CorrectValue = "";
		this.apbEditBox.DataType = REX.Controls.Common.EControlType.ctNumeric;
		this.apbEditBox.Epsilon = 0.0;
		this.apbEditBox.InvalidCharacters = "";
		componentResourceManager.ApplyResources(this.apbEditBox, "apbEditBox");
		this.apbEditBox.MaxTokens = 0;
		this.apbEditBox.MinTokens = 0;
		this.apbEditBox.Name = "apbEditBox";
		this.apbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.keepValue;
		this.apbEditBox.OriginalTextOnEnter = true;
		this.apbEditBox.RangeMax = 0.0;
		this.apbEditBox.RangeMin = 0.0;
		this.apbEditBox.RememberCorrect = true;
		this.apbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.frClassic;
		this.apbEditBox.RoundingIncrement = 1E-08;
		this.apbEditBox.Separator = ".";
		this.WeldsAnglesGroupBox.Controls.Add(this.aabIndexLabel);
		this.WeldsAnglesGroupBox.Controls.Add(this.agaIndexLabel);
		this.WeldsAnglesGroupBox.Controls.Add(this.WeldAngleBeamLabel);
		this.WeldsAnglesGroupBox.Controls.Add(this.WeldMainAngleLabel);
		this.WeldsAnglesGroupBox.Controls.Add(this.aabEditBox);
		this.WeldsAnglesGroupBox.Controls.Add(this.agaEditBox);
		componentResourceManager.ApplyResources(this.WeldsAnglesGroupBox, "WeldsAnglesGroupBox");
		this.WeldsAnglesGroupBox.Name = "WeldsAnglesGroupBox";
		this.WeldsAnglesGroupBox.TabStop = false;
		componentResourceManager.ApplyResources(this.WeldAngleBeamLabel, "WeldAngleBeamLabel");
		this.WeldAngleBeamLabel.Name = "WeldAngleBeamLabel";
		componentResourceManager.ApplyResources(this.WeldMainAngleLabel, "WeldMainAngleLabel");
		this.WeldMainAngleLabel.Name = "WeldMainAngleLabel";
		this.aabEditBox.BackColor = System.Drawing.SystemColors.Window;
		this.aabEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		this.aabEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.aabEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.aabEditBox.Complex = false;
		this.aabEditBox.ComplexSeparator = ",";
		this.aabEditBox.ComplexSpaceSeparator = false;
		this.aabEditBox.ComplexUnitOnEnd = false;
		this.aabEditBox.CorrectValue = "";
		this.aabEditBox.DataType = REX.Controls.Common.EControlType.ctNumeric;
		this.aabEditBox.Epsilon = 0.0;
		this.aabEditBox.InvalidCharacters = "";
		componentResourceManager.ApplyResources(this.aabEditBox, "aabEditBox");
		this.aabEditBox.MaxTokens = 0;
		this.aabEditBox.MinTokens = 0;
		this.aabEditBox.Name = "aabEditBox";
		this.aabEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.keepValue;
		this.aabEditBox.OriginalTextOnEnter = true;
		this.aabEditBox.RangeMax = 0.0;
		this.aabEditBox.RangeMin = 0.0;
		this.aabEditBox.RememberCorrect = true;
		this.aabEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.frClassic;
		this.aabEditBox.RoundingIncrement = 1E-08;
		this.aabEditBox.Separator = ".";
		this.agaEditBox.BackColor = System.Drawing.SystemColors.Window;
		this.agaEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		this.agaEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.agaEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.agaEditBox.Complex = false;
		this.agaEditBox.ComplexSeparator = ",";
		this.agaEditBox.ComplexSpaceSeparator = false;
		this.agaEditBox.ComplexUnitOnEnd = false;
		this.agaEditBox.CorrectValue = "";
		this.agaEditBox.DataType = REX.Controls.Common.EControlType.ctNumeric;
		this.agaEditBox.Epsilon = 0.0;
		this.agaEditBox.InvalidCharacters = "";
		componentResourceManager.ApplyResources(this.agaEditBox, "agaEditBox");
		this.agaEditBox.MaxTokens = 0;
		this.agaEditBox.MinTokens = 0;
		this.agaEditBox.Name = "agaEditBox";
		this.agaEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.keepValue;
		this.agaEditBox.OriginalTextOnEnter = true;
		this.agaEditBox.RangeMax = 0.0;
		this.agaEditBox.RangeMin = 0.0;
		this.agaEditBox.RememberCorrect = true;
		this.agaEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.frClassic;
		this.agaEditBox.RoundingIncrement = 1E-08;
		this.agaEditBox.Separator = ".";
		this.WeldsStiffenerGroupBox.Controls.Add(this.WeldStiffBeamLabel);
		this.WeldsStiffenerGroupBox.Controls.Add(this.asbIndexLabel);
		this.WeldsStiffenerGroupBox.Controls.Add(this.asbEditBox);
		componentResourceManager.ApplyResources(this.WeldsStiffenerGroupBox, "WeldsStiffenerGroupBox");
		this.WeldsStiffenerGroupBox.Name = "WeldsStiffenerGroupBox";
		this.WeldsStiffenerGroupBox.TabStop = false;
		componentResourceManager.ApplyResources(this.WeldStiffBeamLabel, "WeldStiffBeamLabel");
		this.WeldStiffBeamLabel.Name = "WeldStiffBeamLabel";
		this.asbEditBox.BackColor = System.Drawing.SystemColors.Window;
		this.asbEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		this.asbEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.asbEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.asbEditBox.Complex = false;
		this.asbEditBox.ComplexSeparator = ",";
		this.asbEditBox.ComplexSpaceSeparator = false;
		this.asbEditBox.ComplexUnitOnEnd = false;
		this.asbEditBox.CorrectValue = "";
		this.asbEditBox.DataType = REX.Controls.Common.EControlType.ctNumeric;
		this.asbEditBox.Epsilon = 0.0;
		this.asbEditBox.InvalidCharacters = "";
		componentResourceManager.ApplyResources(this.asbEditBox, "asbEditBox");
		this.asbEditBox.MaxTokens = 0;
		this.asbEditBox.MinTokens = 0;
		this.asbEditBox.Name = "asbEditBox";
		this.asbEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.keepValue;
		this.asbEditBox.OriginalTextOnEnter = true;
		this.asbEditBox.RangeMax = 0.0;
		this.asbEditBox.RangeMin = 0.0;
		this.asbEditBox.RememberCorrect = true;
		this.asbEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.frClassic;
		this.asbEditBox.RoundingIncrement = 1E-08;
		this.asbEditBox.Separator = ".";
		componentResourceManager.ApplyResources(this.asbIndexLabel, "asbIndexLabel");
		this.asbIndexLabel.IndexCoeff = 0.9;
		this.asbIndexLabel.LeftAlign = false;
		this.asbIndexLabel.Name = "asbIndexLabel";
		componentResourceManager.ApplyResources(this.aabIndexLabel, "aabIndexLabel");
		this.aabIndexLabel.IndexCoeff = 0.9;
		this.aabIndexLabel.LeftAlign = false;
		this.aabIndexLabel.Name = "aabIndexLabel";
		componentResourceManager.ApplyResources(this.agaIndexLabel, "agaIndexLabel");
		this.agaIndexLabel.IndexCoeff = 0.9;
		this.agaIndexLabel.LeftAlign = false;
		this.agaIndexLabel.Name = "agaIndexLabel";
		componentResourceManager.ApplyResources(this.agpIndexLabel, "agpIndexLabel");
		this.agpIndexLabel.IndexCoeff = 0.9;
		this.agpIndexLabel.LeftAlign = false;
		this.agpIndexLabel.Name = "agpIndexLabel";
		componentResourceManager.ApplyResources(this.apbIndexLabel, "apbIndexLabel");
		this.apbIndexLabel.IndexCoeff = 0.9;
		this.apbIndexLabel.LeftAlign = false;
		this.apbIndexLabel.Name = "apbIndexLabel";
		componentResourceManager.ApplyResources(this, "$this");
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(this.WeldsStiffenerGroupBox);
		base.Controls.Add(this.WeldsAnglesGroupBox);
		base.Controls.Add(this.WeldsPlateGroupBox);
		base.Name = "UsrCtrlWelds";
		base.VisibleChanged += new System.EventHandler(UsrCtrlWelds_VisibleChanged);
		this.WeldsPlateGroupBox.ResumeLayout(false);
		this.WeldsPlateGroupBox.PerformLayout();
		this.WeldsAnglesGroupBox.ResumeLayout(false);
		this.WeldsAnglesGroupBox.PerformLayout();
		this.WeldsStiffenerGroupBox.ResumeLayout(false);
		this.WeldsStiffenerGroupBox.PerformLayout();
		base.ResumeLayout(false);
	}
}
