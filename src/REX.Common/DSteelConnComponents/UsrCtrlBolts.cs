/*
 * Edits one bolt group of a steel connection. The host hands over a shared BoltsParams object, the
 * joint data and a component width through SetParameters. SetLayout registers unit types and lower
 * bounds for the six numeric boxes, and SetDialog copies the stored values into the controls.
 * While the user edits, the Leave and CheckedChanged handlers write counts, spacing and symmetry
 * straight into that same BoltsParams object and recompute a centred edge distance, and SetData
 * later copies the controls back. Which boxes are shown or enabled depends on the design code, the
 * global bolt direction, the dialog type and the side, and showing the panel picks a picture from
 * the image name array passed in.
 */
using System.Drawing;
using System.Windows.Forms;

namespace REX.DSteelConnComponents;

/// <summary>
/// Bolt layout panel. Call SetParameters, then SetLayout, then SetDialog before the panel is shown.
/// SetData writes the controls back into the shared BoltsParams object.
/// </summary>
public class UsrCtrlBolts : REX.Common.REXExtensionControl, REX.Common.Robot.Tools.RassExtensionDialInterface
{
	/// <summary>
	/// Joint data shared with the host. It is read for the design code, bolt direction, shear plane
	/// settings and the selection that chooses pictures, and SwitchRowsWithColumns writes its
	/// boltsType.
	/// </summary>
	private REX.DSteelConnBeamData.Data m_Data;

	/// <summary>
	/// The bolt group this panel edits. SetDialog reads it, and SetData and the event handlers
	/// write it in place, so the caller sees changes through its own reference without any copy
	/// being returned.
	/// </summary>
	private REX.DSteelConnBeamData.Data.BoltsParams m_Bolts;

	/// <summary>
	/// Converter taken from the extension in SetParameters. It reads and writes the numeric boxes,
	/// so SetLayout and SetDialog depend on that call having run first.
	/// </summary>
	private REX.Common.REXDFM dfm;

	/// <summary>
	/// Picture box owned by the host. Its background image is replaced each time this panel becomes
	/// visible.
	/// </summary>
	private PictureBox m_PictureBox;

	/// <summary>
	/// Resource names looked up in m_ResourceManager. The visible-changed handler picks an entry by
	/// position.
	/// </summary>
	private string[] m_Img;

	/// <summary>
	/// Together with m_DialogType, decides whether symmetry drives e2 (main side of a seat bolts
	/// dialog) or e1 (every other case).
	/// </summary>
	private REX.DSteelConnBeamData.Data.Side m_Side;

	private REX.DSteelConnBeamData.Data.DialogType m_DialogType;

	/// <summary>
	/// Its val is the length over which the centred edge distances and the derived spacing p are
	/// computed.
	/// </summary>
	private REX.DSteelConnBeamData.Data.RexDouble m_Width;

	/// <summary>
	/// Set while SetDialog fills the controls, so the CheckedChanged, Leave and VisibleChanged
	/// handlers ignore changes made from code rather than by the user.
	/// </summary>
	private bool SetDialogFlag = false;

	/// <summary>
	/// Cached by SetDialog and read by the layout, picture and SetData logic. The event handlers do
	/// not use it and test the code list directly instead.
	/// </summary>
	private bool isPN90orEuroCode;

	/// <summary>
	/// Supplies the bitmaps named in m_Img.
	/// </summary>
	private System.Resources.ResourceManager m_ResourceManager;

	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Outer group that holds every other control, so disabling it locks the whole panel.
	/// </summary>
	public GroupBox TittleGroupBox;

	public System.Windows.Forms.Label SpacingHLabel;

	public System.Windows.Forms.Label e2DistanceLabel;

	public System.Windows.Forms.Label e1DistanceLabel;

	public System.Windows.Forms.Label RowsLabel;

	public System.Windows.Forms.Label ColsLabel;

	public System.Windows.Forms.ComboBox DiameterComboBox;

	public System.Windows.Forms.ComboBox ClassComboBox;

	public System.Windows.Forms.Label DiameterLabel;

	public System.Windows.Forms.Label ClassLabel;

	public REX.Common.Engine.Controls.REXIndexLabel e2IndexLabel;

	public REX.Common.Engine.Controls.REXIndexLabel e1IndexLabel;

	public REX.Common.Engine.Controls.REXIndexLabel pIndexLabel;

	public REX.Common.Engine.Controls.REXIndexLabel p2IndexLabel;

	public System.Windows.Forms.Label SpacingVLabel;

	public System.Windows.Forms.Label wLabel;

	public System.Windows.Forms.Label kLabel;

	public REX.Controls.Forms.REXEditBox pEditBox;

	public REX.Controls.Forms.REXEditBox p2EditBox;

	public REX.Controls.Forms.REXEditBox e2EditBox;

	public REX.Controls.Forms.REXEditBox e1EditBox;

	public REX.Controls.Forms.REXEditBox wEditBox;

	public REX.Controls.Forms.REXEditBox kEditBox;

	/// <summary>
	/// Its CheckedChanged handler writes symmetry into m_Bolts at once rather than waiting for
	/// SetData.
	/// </summary>
	public System.Windows.Forms.CheckBox CenterCheckBox;

	public System.Windows.Forms.Label label1;

	/// <summary>
	/// Holds the threaded and unthreaded radio buttons. It is disabled whenever a global shear
	/// plane setting applies to all bolts.
	/// </summary>
	public GroupBox ShearPlaneGroupBox;

	public RadioButton ThreadedRadioButton;

	public RadioButton UnthreadedRadioButton;

	public UsrCtrlBolts()
	{
		// Only the visible-changed handler checks for missing data, so the other handlers rely on
		// SetParameters having run before the user can edit.
		InitializeComponent();
	}

	/// <summary>
	/// Stores references only and reads nothing from them, so the controls keep their designer
	/// state until SetDialog runs.
	/// </summary>
	public void SetParameters(REX.Common.REXExtension Ext, PictureBox pictureBox, string[] img, REX.DSteelConnBeamData.Data.BoltsParams bolts, REX.DSteelConnBeamData.Data data, REX.DSteelConnBeamData.Data.RexDouble component_width, REX.DSteelConnBeamData.Data.DialogType dialogType, REX.DSteelConnBeamData.Data.Side side, System.Resources.ResourceManager ResourceManager)
	{
		base.ThisExtension = Ext;
		dfm = base.ThisExtension.DFM;
		m_Data = data;
		m_Bolts = bolts;
		m_PictureBox = pictureBox;
		m_Img = img;
		m_Side = side;
		m_DialogType = dialogType;
		m_Width = new REX.DSteelConnBeamData.Data.RexDouble();
		m_Width = component_width;
		m_ResourceManager = ResourceManager;
	}

	/// <summary>
	/// Uses dfm, so it must follow SetParameters. The two counts are registered as plain numbers
	/// and the four distances as dimensions.
	/// </summary>
	public void SetLayout()
	{
		dfm.AddUnitObject(kEditBox, Autodesk.REX.Framework.EUnitType.Other_Number, 1);
		dfm.AddUnitObject(wEditBox, Autodesk.REX.Framework.EUnitType.Other_Number, 1);
		dfm.AddUnitObject(e1EditBox, Autodesk.REX.Framework.EUnitType.DIMENSIONS, 1);
		dfm.AddUnitObject(e2EditBox, Autodesk.REX.Framework.EUnitType.DIMENSIONS, 1);
		dfm.AddUnitObject(pEditBox, Autodesk.REX.Framework.EUnitType.DIMENSIONS, 1);
		dfm.AddUnitObject(p2EditBox, Autodesk.REX.Framework.EUnitType.DIMENSIONS, 1);
		// Bolt counts must be at least 1. Distances only need to be above zero.
		dfm.SetBaseMinValue(kEditBox, true, 1.0);
		dfm.SetBaseMinValue(wEditBox, true, 1.0);
		dfm.SetBaseMinValue(e1EditBox, true, 1E-12);
		dfm.SetBaseMinValue(e2EditBox, true, 1E-12);
		dfm.SetBaseMinValue(pEditBox, true, 1E-12);
		dfm.SetBaseMinValue(p2EditBox, true, 1E-12);
	}

	public void SetDialog()
	{
		// Raised before any control is set, so the Checked, Text and SelectedIndex changes below
		// do not reach the handlers and write back into m_Bolts.
		SetDialogFlag = true;
		// Must be computed before ShowCodeDependentControls and the branches below, which all read
		// it. The same list of codes is repeated in the event handlers, so keep them in step.
		isPN90orEuroCode = m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004 || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004_POL || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004_FRA || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004_SWE || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.PN03200;
		ShowCodeDependentControls();
		// Counts are handed over as numbers here, and SetData reads them back with an int cast.
		dfm.SetDataBase(kEditBox, m_Bolts.cols);
		dfm.SetDataBase(wEditBox, m_Bolts.rows);
		dfm.SetDataBase(e1EditBox, m_Bolts.dist_e1);
		dfm.SetDataBase(e2EditBox, m_Bolts.dist_e2);
		dfm.SetDataBase(pEditBox, m_Bolts.dist_p);
		dfm.SetDataBase(p2EditBox, m_Bolts.dist_p2);
		// Both lists are rebuilt on each call, so calling SetDialog again does not duplicate
		// entries.
		ClassComboBox.Items.Clear();
		DiameterComboBox.Items.Clear();
		object[] comboEntries;
		if (m_Data.Global.BoltsClassVector != null)
		{
			System.Windows.Forms.ComboBox.ObjectCollection classItems = ClassComboBox.Items;
			// The same array variable is reused for the diameter list further down.
			comboEntries = m_Data.Global.BoltsClassVector.ToArray();
			classItems.AddRange(comboEntries);
			// If the stored class is not in the list, SelectedIndex stays -1 and the check below
			// falls back to the first entry.
			ClassComboBox.SelectedItem = m_Bolts.className;
		}
		if (ClassComboBox.Items.Count > 0 && ClassComboBox.SelectedIndex < 0)
		{
			ClassComboBox.SelectedIndex = 0;
		}
		if (m_Data.Global.BoltsDimensionNamesVector != null)
		{
			System.Windows.Forms.ComboBox.ObjectCollection diameterItems = DiameterComboBox.Items;
			comboEntries = m_Data.Global.BoltsDimensionNamesVector.ToArray();
			diameterItems.AddRange(comboEntries);
			// With a DropDownList style, setting Text only selects an item whose text matches
			// exactly. Otherwise the fallback below picks the first entry.
			DiameterComboBox.Text = m_Bolts.diameterName;
		}
		if (DiameterComboBox.Items.Count > 0 && DiameterComboBox.SelectedIndex < 0)
		{
			DiameterComboBox.SelectedIndex = 0;
		}
		// Runs before the symmetry branch so that p and p2 match the stored counts. For example,
		// rows 1 disables and clears p, and cols 3 keeps p2 enabled.
		EnableEditBoxes();
		if (isPN90orEuroCode)
		{
			CenterCheckBox.Checked = m_Bolts.symmetry;
			CenterCheckBox.Enabled = true;
			// On the main side of a seat bolts dialog, symmetry centres the columns and drives e2.
			// Everywhere else it centres the rows and drives e1.
			if (m_DialogType == REX.DSteelConnBeamData.Data.DialogType.seat_bolts && m_Side == REX.DSteelConnBeamData.Data.Side.main)
			{
				e2EditBox.Enabled = !m_Bolts.symmetry;
				e1EditBox.Enabled = true;
				// Recomputes e2 from width, columns and p2 when symmetry is on, and writes it into
				// the box, which is then read-only.
				SetDist_e2();
			}
			else
			{
				e1EditBox.Enabled = !m_Bolts.symmetry;
				e2EditBox.Enabled = true;
				SetDist_e1();
			}
		}
		else
		{
			CenterCheckBox.Checked = false;
			CenterCheckBox.Enabled = false;
			e1EditBox.Enabled = true;
			e2EditBox.Enabled = true;
			// For other codes, SetDist_e1 acts only if m_Bolts.symmetry is set and the code is
			// neither CM66 nor EURO.
			SetDist_e1();
		}
		// When the global setting applies, the radio buttons are still set from m_Bolts below.
		// VisibleChanged later aligns them with the global value.
		ShearPlaneGroupBox.Enabled = !m_Data.Global.isAllShearPortion;
		// Any value other than unthreaded selects the threaded button.
		if (m_Bolts.shearPortion == REX.DSteelConnBeamData.Data.ShearPortionType.unthreaded)
		{
			UnthreadedRadioButton.Checked = true;
		}
		else
		{
			ThreadedRadioButton.Checked = true;
		}
		SetDialogFlag = false;
	}

	/// <summary>
	/// Called from SetDialog and SwitchRowsWithColumns. It only toggles Visible and Enabled from
	/// the code and boltsType and leaves values alone. The count boxes are disabled rather than
	/// hidden, so for other codes the count in the fixed direction stays visible but cannot be
	/// edited.
	/// </summary>
	private void ShowCodeDependentControls()
	{
		SpacingVLabel.Visible = isPN90orEuroCode;
		SpacingHLabel.Visible = isPN90orEuroCode;
		// For codes outside the list, a vertical layout exposes rows and e1, and a horizontal
		// layout exposes columns and p2.
		e1DistanceLabel.Visible = m_Data.Global.boltsType == REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.vertical || isPN90orEuroCode;
		e1IndexLabel.Visible = m_Data.Global.boltsType == REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.vertical || isPN90orEuroCode;
		e1EditBox.Visible = m_Data.Global.boltsType == REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.vertical || isPN90orEuroCode;
		CenterCheckBox.Visible = isPN90orEuroCode;
		// The p box is shown only for the listed codes, because for the others SetData derives p
		// instead of reading it from the user.
		pIndexLabel.Visible = isPN90orEuroCode;
		p2IndexLabel.Visible = m_Data.Global.boltsType == REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.horizontal || isPN90orEuroCode;
		pEditBox.Visible = isPN90orEuroCode;
		p2EditBox.Visible = m_Data.Global.boltsType == REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.horizontal || isPN90orEuroCode;
		kEditBox.Enabled = m_Data.Global.boltsType == REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.horizontal || isPN90orEuroCode;
		wEditBox.Enabled = m_Data.Global.boltsType == REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.vertical || isPN90orEuroCode;
	}

	/// <summary>
	/// Copies each input control into m_Bolts, including counts and spacing that the Leave handlers
	/// already stored. Class and diameter are stored by their displayed text, not by list index.
	/// </summary>
	public void SetData()
	{
		// The cast truncates toward zero, so a count entered as 2.9 is stored as 2.
		m_Bolts.cols = (int)dfm.GetDataBase(kEditBox);
		m_Bolts.rows = (int)dfm.GetDataBase(wEditBox);
		m_Bolts.dist_e1 = dfm.GetDataBase(e1EditBox);
		m_Bolts.dist_e2 = dfm.GetDataBase(e2EditBox);
		m_Bolts.dist_p = dfm.GetDataBase(pEditBox);
		m_Bolts.dist_p2 = dfm.GetDataBase(p2EditBox);
		// SetDialog forces this box unchecked for codes outside the list.
		m_Bolts.symmetry = CenterCheckBox.Checked;
		m_Bolts.className = ClassComboBox.Text;
		m_Bolts.diameterName = DiameterComboBox.Text;
		// For the other codes p is not entered but derived, so that rows fill the width between
		// two equal e1 edges. For example, width 300, e1 40 and 3 rows give p = (300 - 80) / 2 =
		// 110. A single row is skipped because the divisor would be zero.
		if (!isPN90orEuroCode && m_Bolts.rows != 1)
		{
			// Uses dist_e1 and rows just read from the boxes above, so the derived p follows the
			// user's current edge distance and count.
			m_Bolts.dist_p = (m_Width.val - 2.0 * m_Bolts.dist_e1) / (m_Bolts.rows - 1);
		}
		// When one shear plane type is set for all bolts globally, it overrides the radio buttons.
		if (m_Data.Global.isAllShearPortion)
		{
			m_Bolts.shearPortion = m_Data.Global.allShearPortion;
		}
		else if (UnthreadedRadioButton.Checked)
		{
			m_Bolts.shearPortion = REX.DSteelConnBeamData.Data.ShearPortionType.unthreaded;
		}
		else
		{
			m_Bolts.shearPortion = REX.DSteelConnBeamData.Data.ShearPortionType.threaded;
		}
	}

	/// <summary>
	/// All inputs sit inside this group, so one call enables or locks the whole panel.
	/// </summary>
	public void EnableControls(bool enable)
	{
		TittleGroupBox.Enabled = enable;
	}

	/// <summary>
	/// Moves the bolt count to the other direction and sets the old direction to 1. Distances are
	/// kept. The edit boxes are not reloaded here, so they show the old counts until SetDialog runs
	/// again.
	/// </summary>
	public void SwitchRowsWithColumns(bool columns2rows)
	{
		// For example, cols 4 and rows 1 with columns2rows true give rows 4, cols 1 and a vertical
		// boltsType.
		if (columns2rows)
		{
			m_Bolts.rows = m_Bolts.cols;
			m_Bolts.cols = 1;
			m_Data.Global.boltsType = REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.vertical;
		}
		if (!columns2rows)
		{
			m_Bolts.cols = m_Bolts.rows;
			m_Bolts.rows = 1;
			m_Data.Global.boltsType = REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.horizontal;
		}
		// Refreshes visibility for the new boltsType. EnableEditBoxes is not called, so p and p2
		// keep their enabled state until SetDialog.
		ShowCodeDependentControls();
	}

	/// <summary>
	/// Reads the counts from m_Bolts, not from the boxes, which is why the k and w Leave handlers
	/// store the count before calling it.
	/// </summary>
	private void EnableEditBoxes()
	{
		// Spacing p has no meaning for a single row, and p2 has none for a single column. A
		// disabled box is cleared so that no stale value is shown.
		bool enabled = m_Bolts.rows != 1;
		pEditBox.Enabled = enabled;
		// An enabled box gets NONE, so its text is cleared only while its count is 1.
		pEditBox.OnDisableAction = ((!enabled) ? REX.Controls.Common.EOnDisable.CLEAR_TEXT : REX.Controls.Common.EOnDisable.NONE);
		enabled = m_Bolts.cols != 1;
		p2EditBox.Enabled = enabled;
		p2EditBox.OnDisableAction = ((!enabled) ? REX.Controls.Common.EOnDisable.CLEAR_TEXT : REX.Controls.Common.EOnDisable.NONE);
	}

	/// <summary>
	/// Stores the new symmetry and then recomputes the driven edge distance, choosing e2 or e1 by
	/// the same test SetDialog uses, with the code list written out again.
	/// </summary>
	private void CenterCheckBox_CheckedChanged(object sender, System.EventArgs e)
	{
		if (SetDialogFlag)
		{
			return;
		}
		// Only CenterCheckBox is wired to this handler, so the cast yields that box.
		System.Windows.Forms.CheckBox checkBox = sender as System.Windows.Forms.CheckBox;
		m_Bolts.symmetry = checkBox.Checked;
		if ((m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004 || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004_POL || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004_FRA || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004_SWE || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.PN03200) && m_DialogType == REX.DSteelConnBeamData.Data.DialogType.seat_bolts && REX.DSteelConnBeamData.Data.Side.main == m_Side)
		{
			e2EditBox.Enabled = !m_Bolts.symmetry;
			SetDist_e2();
		}
		else
		{
			// This branch also covers codes outside the list, where the box is disabled by
			// SetDialog and cannot be toggled by the user.
			e1EditBox.Enabled = !m_Bolts.symmetry;
			SetDist_e1();
		}
	}

	/// <summary>
	/// Acts only when symmetry is on and the code is neither CM66 nor EURO; otherwise e1 and the
	/// box are left unchanged. Both m_Bolts and the box are updated, so SetData reads the same
	/// value back.
	/// </summary>
	public void SetDist_e1()
	{
		if (m_Data.Global.code != REX.DSteelConnBeamData.Data.JointCodeNumber.CM66 && m_Data.Global.code != REX.DSteelConnBeamData.Data.JointCodeNumber.EURO && m_Bolts.symmetry)
		{
			// Centres the bolt group, so e1 = (width - (rows - 1) * p) / 2. For example, width
			// 300, 3 rows and p 100 give e1 = 50. The result is not clamped, so it goes negative
			// when (rows - 1) * p exceeds the width.
			m_Bolts.dist_e1 = (m_Width.val - (m_Bolts.rows - 1) * m_Bolts.dist_p) / 2.0;
			dfm.SetDataBase(e1EditBox, m_Bolts.dist_e1);
		}
	}

	/// <summary>
	/// Guarded by the same code and symmetry test as SetDist_e1, and likewise updates both m_Bolts
	/// and the box.
	/// </summary>
	public void SetDist_e2()
	{
		if (m_Data.Global.code != REX.DSteelConnBeamData.Data.JointCodeNumber.CM66 && m_Data.Global.code != REX.DSteelConnBeamData.Data.JointCodeNumber.EURO && m_Bolts.symmetry)
		{
			// Same rule across the columns. For example, width 200, 2 columns and p2 120 give e2 =
			// (200 - 120) / 2 = 40.
			m_Bolts.dist_e2 = (m_Width.val - (m_Bolts.cols - 1) * m_Bolts.dist_p2) / 2.0;
			dfm.SetDataBase(e2EditBox, m_Bolts.dist_e2);
		}
	}

	/// <summary>
	/// Stores the count as soon as the box is left, so the p2 box is enabled or disabled before
	/// SetData runs.
	/// </summary>
	private void kEditBox_Leave(object sender, System.EventArgs e)
	{
		// Only the enabled state of p2 depends on the column count in this handler; no edge
		// distance is recomputed.
		if (!SetDialogFlag)
		{
			m_Bolts.cols = (int)dfm.GetDataBase(kEditBox);
			EnableEditBoxes();
		}
	}

	/// <summary>
	/// A change in the row count changes the centred edge distance, so it is recomputed before the
	/// spacing boxes are re-enabled.
	/// </summary>
	private void wEditBox_Leave(object sender, System.EventArgs e)
	{
		if (SetDialogFlag)
		{
			return;
		}
		// Stored first because SetDist_e1 and EnableEditBoxes read the counts from m_Bolts.
		m_Bolts.rows = (int)dfm.GetDataBase(wEditBox);
		if ((m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004 || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004_POL || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004_FRA || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004_SWE || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.PN03200) && m_DialogType == REX.DSteelConnBeamData.Data.DialogType.seat_bolts && REX.DSteelConnBeamData.Data.Side.main == m_Side)
		{
			SetDist_e2();
		}
		else
		{
			SetDist_e1();
		}
		EnableEditBoxes();
	}

	/// <summary>
	/// Fires on both show and hide, but does its work only when the panel becomes visible after
	/// SetParameters.
	/// </summary>
	private void UsrCtrlBolts_VisibleChanged(object sender, System.EventArgs e)
	{
		if (SetDialogFlag)
		{
			return;
		}
		// m_Data is null until SetParameters has run.
		if (m_Data == null || !base.Visible)
		{
			return;
		}
		if (base.Visible)
		{
			// Re-syncs the radio buttons, because the global shear plane setting may have changed
			// while the panel was hidden.
			if (m_Data.Global.isAllShearPortion)
			{
				// Values other than these two leave the radio buttons unchanged.
				switch (m_Data.Global.allShearPortion)
				{
				case REX.DSteelConnBeamData.Data.ShearPortionType.unthreaded:
					UnthreadedRadioButton.Checked = true;
					break;
				case REX.DSteelConnBeamData.Data.ShearPortionType.threaded:
					ThreadedRadioButton.Checked = true;
					break;
				}
			}
			ShearPlaneGroupBox.Enabled = !m_Data.Global.isAllShearPortion;
		}
		// Images 0 to 3 are used for a stiffened beam to girder joint and are indexed by side and
		// stiffener length. Images 0 to 4 are used for the listed codes, and images 5 to 12 for
		// the others, in vertical and horizontal pairs. m_Img must therefore hold at least 13
		// names. If no branch matches, the previous image stays.
		if (m_Data.Selection.stiff && m_Data.Global.connectionType == REX.DSteelConnBeamData.Data.GlobalParams.ConnectionType.b2g)
		{
			// The main side uses stiffLeft and the other side stiffRight. Any stiffener type other
			// than short_s picks the second image of the pair.
			if (m_Side == REX.DSteelConnBeamData.Data.Side.main)
			{
				if (m_Data.Selection.stiffLeft == REX.DSteelConnBeamData.Data.SelectionParams.StiffType.short_s)
				{
					m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[0]);
				}
				else
				{
					m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[1]);
				}
			}
			else if (m_Data.Selection.stiffRight == REX.DSteelConnBeamData.Data.SelectionParams.StiffType.short_s)
			{
				m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[2]);
			}
			else
			{
				m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[3]);
			}
		}
		else
		{
			if (isPN90orEuroCode)
			{
				if (m_Side == REX.DSteelConnBeamData.Data.Side.main && m_Data.Selection.beamType == REX.DSteelConnBeamData.Data.SelectionParams.BeamType.web)
				{
					m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[0]);
				}
				if (m_Side == REX.DSteelConnBeamData.Data.Side.main && m_Data.Selection.beamType == REX.DSteelConnBeamData.Data.SelectionParams.BeamType.web)
				{
					m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[1]);
				}
				if (m_Side == REX.DSteelConnBeamData.Data.Side.right && m_Data.Selection.beamType == REX.DSteelConnBeamData.Data.SelectionParams.BeamType.web)
				{
					m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[2]);
				}
				if (m_Side == REX.DSteelConnBeamData.Data.Side.main && m_Data.Selection.beamType == REX.DSteelConnBeamData.Data.SelectionParams.BeamType.flange)
				{
					m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[3]);
				}
				if (m_Side == REX.DSteelConnBeamData.Data.Side.right && m_Data.Selection.beamType == REX.DSteelConnBeamData.Data.SelectionParams.BeamType.flange)
				{
					m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[4]);
				}
			}
			else
			{
				// Each side and beam type pair chooses by boltsType. Any type other than vertical
				// picks the horizontal image of the pair.
				if (m_Side == REX.DSteelConnBeamData.Data.Side.main && m_Data.Selection.beamType == REX.DSteelConnBeamData.Data.SelectionParams.BeamType.web)
				{
					if (m_Data.Global.boltsType == REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.vertical)
					{
						m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[5]);
					}
					else
					{
						m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[6]);
					}
				}
				if (m_Side == REX.DSteelConnBeamData.Data.Side.right && m_Data.Selection.beamType == REX.DSteelConnBeamData.Data.SelectionParams.BeamType.web)
				{
					if (m_Data.Global.boltsType == REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.vertical)
					{
						m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[7]);
					}
					else
					{
						m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[8]);
					}
				}
				if (m_Side == REX.DSteelConnBeamData.Data.Side.main && m_Data.Selection.beamType == REX.DSteelConnBeamData.Data.SelectionParams.BeamType.flange)
				{
					if (m_Data.Global.boltsType == REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.vertical)
					{
						m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[9]);
					}
					else
					{
						m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[10]);
					}
				}
				if (m_Side == REX.DSteelConnBeamData.Data.Side.right && m_Data.Selection.beamType == REX.DSteelConnBeamData.Data.SelectionParams.BeamType.flange)
				{
					if (m_Data.Global.boltsType == REX.DSteelConnBeamData.Data.GlobalParams.BoltsType.vertical)
					{
						m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[11]);
					}
					else
					{
						m_PictureBox.BackgroundImage = (Bitmap)m_ResourceManager.GetObject(m_Img[12]);
					}
				}
			}
		}
	}

	/// <summary>
	/// Changing the spacing moves the centred edge, so the symmetric edge distance is recomputed.
	/// </summary>
	private void pEditBox_Leave(object sender, System.EventArgs e)
	{
		if (SetDialogFlag)
		{
			return;
		}
		// Stored first because SetDist_e1 reads dist_p. SetDist_e2 reads dist_p2, which this
		// handler does not store.
		m_Bolts.dist_p = dfm.GetDataBase(pEditBox);
		if ((m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004 || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004_POL || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004_FRA || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.EURO2004_SWE || m_Data.Global.code == REX.DSteelConnBeamData.Data.JointCodeNumber.PN03200) && m_DialogType == REX.DSteelConnBeamData.Data.DialogType.seat_bolts && REX.DSteelConnBeamData.Data.Side.main == m_Side)
		{
			SetDist_e2();
		}
		else
		{
			SetDist_e1();
		}
	}

	/// <summary>
	/// Disposes the designer components container before the base control. The picture box and data
	/// passed in through SetParameters are not disposed here.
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
	/// Only the k, w and p boxes get Leave handlers. Changes to p2, e1 and e2 reach m_Bolts only
	/// through SetData.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REX.DSteelConnComponents.UsrCtrlBolts));
		TittleGroupBox = new System.Windows.Forms.GroupBox();
		label1 = new System.Windows.Forms.Label();
		CenterCheckBox = new System.Windows.Forms.CheckBox();
		wLabel = new System.Windows.Forms.Label();
		kLabel = new System.Windows.Forms.Label();
		pEditBox = new REX.Controls.Forms.REXEditBox();
		p2EditBox = new REX.Controls.Forms.REXEditBox();
		e2EditBox = new REX.Controls.Forms.REXEditBox();
		e1EditBox = new REX.Controls.Forms.REXEditBox();
		wEditBox = new REX.Controls.Forms.REXEditBox();
		kEditBox = new REX.Controls.Forms.REXEditBox();
		pIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		p2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		SpacingVLabel = new System.Windows.Forms.Label();
		SpacingHLabel = new System.Windows.Forms.Label();
		e2DistanceLabel = new System.Windows.Forms.Label();
		e1DistanceLabel = new System.Windows.Forms.Label();
		RowsLabel = new System.Windows.Forms.Label();
		ColsLabel = new System.Windows.Forms.Label();
		DiameterComboBox = new System.Windows.Forms.ComboBox();
		ClassComboBox = new System.Windows.Forms.ComboBox();
		DiameterLabel = new System.Windows.Forms.Label();
		ClassLabel = new System.Windows.Forms.Label();
		e2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		e1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
		ShearPlaneGroupBox = new System.Windows.Forms.GroupBox();
		UnthreadedRadioButton = new System.Windows.Forms.RadioButton();
		ThreadedRadioButton = new System.Windows.Forms.RadioButton();
		TittleGroupBox.SuspendLayout();
		ShearPlaneGroupBox.SuspendLayout();
		SuspendLayout();
		TittleGroupBox.Controls.Add(ShearPlaneGroupBox);
		TittleGroupBox.Controls.Add(label1);
		TittleGroupBox.Controls.Add(CenterCheckBox);
		TittleGroupBox.Controls.Add(wLabel);
		TittleGroupBox.Controls.Add(kLabel);
		TittleGroupBox.Controls.Add(pEditBox);
		TittleGroupBox.Controls.Add(p2EditBox);
		TittleGroupBox.Controls.Add(e2EditBox);
		TittleGroupBox.Controls.Add(e1EditBox);
		TittleGroupBox.Controls.Add(wEditBox);
		TittleGroupBox.Controls.Add(kEditBox);
		TittleGroupBox.Controls.Add(pIndexLabel);
		TittleGroupBox.Controls.Add(p2IndexLabel);
		TittleGroupBox.Controls.Add(SpacingVLabel);
		TittleGroupBox.Controls.Add(SpacingHLabel);
		TittleGroupBox.Controls.Add(e2DistanceLabel);
		TittleGroupBox.Controls.Add(e1DistanceLabel);
		TittleGroupBox.Controls.Add(RowsLabel);
		TittleGroupBox.Controls.Add(ColsLabel);
		TittleGroupBox.Controls.Add(DiameterComboBox);
		TittleGroupBox.Controls.Add(ClassComboBox);
		TittleGroupBox.Controls.Add(DiameterLabel);
		TittleGroupBox.Controls.Add(ClassLabel);
		TittleGroupBox.Controls.Add(e2IndexLabel);
		TittleGroupBox.Controls.Add(e1IndexLabel);
		resources.ApplyResources(TittleGroupBox, "TittleGroupBox");
		TittleGroupBox.Name = "TittleGroupBox";
		TittleGroupBox.TabStop = false;
		resources.ApplyResources(label1, "label1");
		label1.Name = "label1";
		resources.ApplyResources(CenterCheckBox, "CenterCheckBox");
		CenterCheckBox.Name = "CenterCheckBox";
		CenterCheckBox.UseVisualStyleBackColor = true;
		CenterCheckBox.CheckedChanged += new System.EventHandler(CenterCheckBox_CheckedChanged);
		resources.ApplyResources(wLabel, "wLabel");
		wLabel.Name = "wLabel";
		resources.ApplyResources(kLabel, "kLabel");
		kLabel.Name = "kLabel";
		pEditBox.BackColor = System.Drawing.SystemColors.Window;
		pEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		pEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		pEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		pEditBox.Complex = false;
		pEditBox.ComplexSeparator = ",";
		pEditBox.ComplexSpaceSeparator = false;
		pEditBox.ComplexUnitOnEnd = false;
		pEditBox.CorrectValue = "";
		pEditBox.DataType = REX.Controls.Common.EControlType.REAL_LENGTH_POSITIVE_AND_ZERO;
		pEditBox.Epsilon = 0.0;
		pEditBox.InvalidCharacters = "";
		resources.ApplyResources(pEditBox, "pEditBox");
		pEditBox.MaxTokens = 0;
		pEditBox.MinTokens = 0;
		pEditBox.Name = "pEditBox";
		pEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.NONE;
		pEditBox.OriginalTextOnEnter = true;
		pEditBox.RangeMax = 0.0;
		pEditBox.RangeMin = 0.0;
		pEditBox.RememberCorrect = true;
		pEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RE16;
		pEditBox.RoundingIncrement = 1E-08;
		pEditBox.Separator = ".";
		pEditBox.Leave += new System.EventHandler(pEditBox_Leave);
		p2EditBox.BackColor = System.Drawing.SystemColors.Window;
		p2EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		p2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		p2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		p2EditBox.Complex = false;
		p2EditBox.ComplexSeparator = ",";
		p2EditBox.ComplexSpaceSeparator = false;
		p2EditBox.ComplexUnitOnEnd = false;
		p2EditBox.CorrectValue = "";
		p2EditBox.DataType = REX.Controls.Common.EControlType.REAL_LENGTH_POSITIVE_AND_ZERO;
		p2EditBox.Epsilon = 0.0;
		p2EditBox.InvalidCharacters = "";
		resources.ApplyResources(p2EditBox, "p2EditBox");
		p2EditBox.MaxTokens = 0;
		p2EditBox.MinTokens = 0;
		p2EditBox.Name = "p2EditBox";
		p2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.NONE;
		p2EditBox.OriginalTextOnEnter = true;
		p2EditBox.RangeMax = 0.0;
		p2EditBox.RangeMin = 0.0;
		p2EditBox.RememberCorrect = true;
		p2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RE16;
		p2EditBox.RoundingIncrement = 1E-08;
		p2EditBox.Separator = ".";
		e2EditBox.BackColor = System.Drawing.SystemColors.Window;
		e2EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		e2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		e2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		e2EditBox.Complex = false;
		e2EditBox.ComplexSeparator = ",";
		e2EditBox.ComplexSpaceSeparator = false;
		e2EditBox.ComplexUnitOnEnd = false;
		e2EditBox.CorrectValue = "";
		e2EditBox.DataType = REX.Controls.Common.EControlType.REAL_LENGTH_POSITIVE_AND_ZERO;
		e2EditBox.Epsilon = 0.0;
		e2EditBox.InvalidCharacters = "";
		resources.ApplyResources(e2EditBox, "e2EditBox");
		e2EditBox.MaxTokens = 0;
		e2EditBox.MinTokens = 0;
		e2EditBox.Name = "e2EditBox";
		e2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.NONE;
		e2EditBox.OriginalTextOnEnter = true;
		e2EditBox.RangeMax = 0.0;
		e2EditBox.RangeMin = 0.0;
		e2EditBox.RememberCorrect = true;
		e2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RE16;
		e2EditBox.RoundingIncrement = 1E-08;
		e2EditBox.Separator = ".";
		e1EditBox.BackColor = System.Drawing.SystemColors.Window;
		e1EditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		e1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		e1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		e1EditBox.Complex = false;
		e1EditBox.ComplexSeparator = ",";
		e1EditBox.ComplexSpaceSeparator = false;
		e1EditBox.ComplexUnitOnEnd = false;
		e1EditBox.CorrectValue = "";
		e1EditBox.DataType = REX.Controls.Common.EControlType.REAL_LENGTH_POSITIVE_AND_ZERO;
		e1EditBox.Epsilon = 0.0;
		e1EditBox.InvalidCharacters = "";
		resources.ApplyResources(e1EditBox, "e1EditBox");
		e1EditBox.MaxTokens = 0;
		e1EditBox.MinTokens = 0;
		e1EditBox.Name = "e1EditBox";
		e1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.NONE;
		e1EditBox.OriginalTextOnEnter = true;
		e1EditBox.RangeMax = 0.0;
		e1EditBox.RangeMin = 0.0;
		e1EditBox.RememberCorrect = true;
		e1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RE16;
		e1EditBox.RoundingIncrement = 1E-08;
		e1EditBox.Separator = ".";
		wEditBox.BackColor = System.Drawing.SystemColors.Window;
		wEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		wEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		wEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		wEditBox.Complex = false;
		wEditBox.ComplexSeparator = ",";
		wEditBox.ComplexSpaceSeparator = false;
		wEditBox.ComplexUnitOnEnd = false;
		wEditBox.CorrectValue = "";
		wEditBox.DataType = REX.Controls.Common.EControlType.REAL_LENGTH_POSITIVE_AND_ZERO;
		wEditBox.Epsilon = 0.0;
		wEditBox.InvalidCharacters = "";
		resources.ApplyResources(wEditBox, "wEditBox");
		wEditBox.MaxTokens = 0;
		wEditBox.MinTokens = 0;
		wEditBox.Name = "wEditBox";
		wEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.NONE;
		wEditBox.OriginalTextOnEnter = true;
		wEditBox.RangeMax = 0.0;
		wEditBox.RangeMin = 0.0;
		wEditBox.RememberCorrect = true;
		wEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RE16;
		wEditBox.RoundingIncrement = 1E-08;
		wEditBox.Separator = ".";
		wEditBox.Leave += new System.EventHandler(wEditBox_Leave);
		kEditBox.BackColor = System.Drawing.SystemColors.Window;
		kEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
		kEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		kEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		kEditBox.Complex = false;
		kEditBox.ComplexSeparator = ",";
		kEditBox.ComplexSpaceSeparator = false;
		kEditBox.ComplexUnitOnEnd = false;
		kEditBox.CorrectValue = "";
		kEditBox.DataType = REX.Controls.Common.EControlType.REAL_LENGTH_POSITIVE_AND_ZERO;
		kEditBox.Epsilon = 0.0;
		kEditBox.InvalidCharacters = "";
		resources.ApplyResources(kEditBox, "kEditBox");
		kEditBox.MaxTokens = 0;
		kEditBox.MinTokens = 0;
		kEditBox.Name = "kEditBox";
		kEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.NONE;
		kEditBox.OriginalTextOnEnter = true;
		kEditBox.RangeMax = 0.0;
		kEditBox.RangeMin = 0.0;
		kEditBox.RememberCorrect = true;
		kEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RE16;
		kEditBox.RoundingIncrement = 1E-08;
		kEditBox.Separator = ".";
		kEditBox.Leave += new System.EventHandler(kEditBox_Leave);
		pIndexLabel.IndexCoeff = 0.9;
		pIndexLabel.LeftAlign = false;
		resources.ApplyResources(pIndexLabel, "pIndexLabel");
		pIndexLabel.Name = "pIndexLabel";
		p2IndexLabel.IndexCoeff = 0.9;
		p2IndexLabel.LeftAlign = false;
		resources.ApplyResources(p2IndexLabel, "p2IndexLabel");
		p2IndexLabel.Name = "p2IndexLabel";
		resources.ApplyResources(SpacingVLabel, "SpacingVLabel");
		SpacingVLabel.Name = "SpacingVLabel";
		resources.ApplyResources(SpacingHLabel, "SpacingHLabel");
		SpacingHLabel.Name = "SpacingHLabel";
		resources.ApplyResources(e2DistanceLabel, "e2DistanceLabel");
		e2DistanceLabel.Name = "e2DistanceLabel";
		resources.ApplyResources(e1DistanceLabel, "e1DistanceLabel");
		e1DistanceLabel.Name = "e1DistanceLabel";
		resources.ApplyResources(RowsLabel, "RowsLabel");
		RowsLabel.Name = "RowsLabel";
		resources.ApplyResources(ColsLabel, "ColsLabel");
		ColsLabel.Name = "ColsLabel";
		DiameterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		DiameterComboBox.FormattingEnabled = true;
		resources.ApplyResources(DiameterComboBox, "DiameterComboBox");
		DiameterComboBox.Name = "DiameterComboBox";
		ClassComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		ClassComboBox.FormattingEnabled = true;
		resources.ApplyResources(ClassComboBox, "ClassComboBox");
		ClassComboBox.Name = "ClassComboBox";
		resources.ApplyResources(DiameterLabel, "DiameterLabel");
		DiameterLabel.Name = "DiameterLabel";
		resources.ApplyResources(ClassLabel, "ClassLabel");
		ClassLabel.Name = "ClassLabel";
		e2IndexLabel.IndexCoeff = 0.9;
		e2IndexLabel.LeftAlign = false;
		resources.ApplyResources(e2IndexLabel, "e2IndexLabel");
		e2IndexLabel.Name = "e2IndexLabel";
		e1IndexLabel.IndexCoeff = 0.9;
		e1IndexLabel.LeftAlign = false;
		resources.ApplyResources(e1IndexLabel, "e1IndexLabel");
		e1IndexLabel.Name = "e1IndexLabel";
		ShearPlaneGroupBox.Controls.Add(ThreadedRadioButton);
		ShearPlaneGroupBox.Controls.Add(UnthreadedRadioButton);
		resources.ApplyResources(ShearPlaneGroupBox, "ShearPlaneGroupBox");
		ShearPlaneGroupBox.Name = "ShearPlaneGroupBox";
		ShearPlaneGroupBox.TabStop = false;
		resources.ApplyResources(UnthreadedRadioButton, "UnthreadedRadioButton");
		UnthreadedRadioButton.Name = "UnthreadedRadioButton";
		UnthreadedRadioButton.TabStop = true;
		UnthreadedRadioButton.UseVisualStyleBackColor = true;
		resources.ApplyResources(ThreadedRadioButton, "ThreadedRadioButton");
		ThreadedRadioButton.Name = "ThreadedRadioButton";
		ThreadedRadioButton.TabStop = true;
		ThreadedRadioButton.UseVisualStyleBackColor = true;
		resources.ApplyResources(this, "$this");
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(TittleGroupBox);
		Name = "UsrCtrlBolts";
		VisibleChanged += new System.EventHandler(UsrCtrlBolts_VisibleChanged);
		TittleGroupBox.ResumeLayout(false);
		TittleGroupBox.PerformLayout();
		ShearPlaneGroupBox.ResumeLayout(false);
		ShearPlaneGroupBox.PerformLayout();
		ResumeLayout(false);
	}
}
