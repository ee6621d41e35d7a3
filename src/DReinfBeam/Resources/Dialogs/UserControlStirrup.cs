/*
 * Edits the stirrup settings of one beam span: the stirrup shape, the main stirrup bar with its
 * material and hooks, the cover and lap length, and optional additional longitudinal bars and
 * stirrups with their own spacing. SetDialog copies the stored page data from Data.FormsStrr into
 * private fields and controls, and SetData copies the fields back. Between the two calls,
 * selection handlers keep the fields in step with the combos. Several combos are cleared and
 * refilled while loading, and their handlers ignore index -1, so stored choices survive. The
 * bInitialized flag holds back rebuilding the stirrup zones and bar counts on other pages until
 * the first load has finished, while the public getters let those pages read the current bar,
 * shape and cover.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine;
using REX.Common.Engine.Controls;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;
using REX.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.DReinfBeam.Resources.Dialogs;

/// <summary>
/// The page's values live in the private m_ fields, not in the combos: handlers write to the fields
/// and SetData reads them. The exceptions are the check boxes and the numeric edit boxes, which
/// SetData reads directly.
/// </summary>
internal class UserControlStirrup : REX.Common.REXExtensionControl
{
	/// <summary>
	/// Span number counted from 1.
	/// </summary>
	private int m_NumberSpan;

	/// <summary>
	/// Set by TextChanged when a usable cover value arrives; Leave consumes it to refresh the
	/// drawing page once and then clears it.
	/// </summary>
	private bool m_ChangeValue;

	/// <summary>
	/// Decides, in InitializeComboBoxes, whether the three material combos are enabled.
	/// </summary>
	private bool bGalrivo;

	/// <summary>
	/// True when the cover is a free-typed text box rather than a list. It picks between the inner
	/// edit box and the combo itself for every cover read and write, and it lets CheckAddBars
	/// toggle the shrinkage material combos. SetDialog only ever sets it to true.
	/// </summary>
	private bool bASD;

	/// <summary>
	/// Becomes true at the end of the first SetDialog and is never reset, so later reloads through
	/// EnableControls run with it already true, and their handlers do rebuild zones.
	/// </summary>
	private bool bInitialized;

	/// <summary>
	/// Stirrup shape index 0 to 3, as listed in comboBoxImage1.
	/// </summary>
	private int m_ComboImageIndx1;

	/// <summary>
	/// Hook chosen in comboBox1 while the shape is 0, 1 or 2.
	/// </summary>
	private REXHook m_HooksStirrup1_1;

	/// <summary>
	/// Hook chosen in comboBox3 while the shape is 0, 1 or 2.
	/// </summary>
	private REXHook m_HooksStirrup1_11;

	/// <summary>
	/// Hook chosen in comboBox1 while shape 3 is selected.
	/// </summary>
	private REXHook m_HooksStirrup1_2;

	/// <summary>
	/// Hook chosen in comboBox3 while shape 3 is selected.
	/// </summary>
	private REXHook m_HooksStirrup1_21;

	/// <summary>
	/// Main stirrup bar from comboBox2; changing it refills comboBox4 and the diameter box through
	/// ControlComboSteel.
	/// </summary>
	private REXBar m_RebarStirrup;

	/// <summary>
	/// Material of the main stirrup bar from comboBox4, passed to ControlComboSteel so a bar change
	/// can reselect it.
	/// </summary>
	private REXBarParam m_ParamStirrup;

	/// <summary>
	/// Additional longitudinal bar from comboBox5, with its material in comboBox7 and its diameter
	/// in edAddBarDiam.
	/// </summary>
	private REXBar m_RebarLong;

	private REXBarParam m_ParamLong;

	/// <summary>
	/// Additional stirrup bar from comboBox8, with its material in comboBox10 and its diameter in
	/// edAddStirDiam.
	/// </summary>
	private REXBar m_RebarAddStirr;

	private REXBarParam m_ParamAddStirr;

	/// <summary>
	/// Hook of the additional stirrups from comboBox11.
	/// </summary>
	private REXHook m_HooksAddStirr;

	/// <summary>
	/// Stays null until a cover is loaded, selected or typed.
	/// </summary>
	private REXCover m_Cover;

	/// <summary>
	/// Null until SetDialog assigns it; while it is null, SetData does nothing and GetCover returns
	/// 0.
	/// </summary>
	private Data m_Data;

	/// <summary>
	/// The extension's DFM, captured in the constructor, used to write and read the base values of
	/// the unit-bound edit boxes.
	/// </summary>
	private REXDFM m_Dfm;

	/// <summary>
	/// Owns the two image lists and is disposed in Dispose.
	/// </summary>
	private IContainer components;

	private GroupBox groupBox1;

	/// <summary>
	/// Shape picker with four image items; its selected index becomes m_ComboImageIndx1.
	/// </summary>
	private ComboBoxImage comboBoxImage1;

	private Label label8;

	private Label label7;

	private Label label6;

	private Label label5;

	private Label label4;

	private Label label3;

	private Label label1;

	/// <summary>
	/// Material list for the main stirrup bar, enabled only when bGalrivo is set.
	/// </summary>
	private UserComboBox comboBox4;

	/// <summary>
	/// First hook list; which hook field it writes depends on the current shape.
	/// </summary>
	private UserComboBox comboBox1;

	private UserComboBox comboBox2;

	private GroupBox groupBox2;

	/// <summary>
	/// Switches the additional bars and stirrups on or off; CheckAddBars applies its state to the
	/// lower group.
	/// </summary>
	private CheckBox checkBox1;

	private UserComboBox comboBox10;

	private UserComboBox comboBox8;

	private UserComboBox comboBox7;

	private UserComboBox comboBox5;

	private Label label2;

	private Label label22;

	private Label label21;

	private Label label20;

	private Label label19;

	private Label label18;

	/// <summary>
	/// Shows the additional-reinforcement picture that CheckAddBars draws for the current shape and
	/// check state.
	/// </summary>
	private REXPictureBox pictureBox1;

	private System.Windows.Forms.ImageList imageList1;

	private System.Windows.Forms.ImageList imageList2;

	/// <summary>
	/// Shows the stirrup shape picture drawn by ControlComboImage1.
	/// </summary>
	private REXPictureBox pictureBox2;

	private Label label24;

	private UserComboBox comboBox11;

	/// <summary>
	/// Cover input: either a list of catalog covers or, in text-box mode, a free-typed value read
	/// through its EditBox.
	/// </summary>
	private REXComboBox edMainStirCover;

	/// <summary>
	/// Lap length, bound in SetDialog to section-dimension units with the range LapSMin to LapSMax.
	/// </summary>
	private REXEditBox edMainStirA;

	private REXEditBox edMainStirDiam;

	private REXEditBox edAddStirDiam;

	private REXEditBox edAddBarDiam;

	/// <summary>
	/// Holds the separate distribution settings; it is enabled only while checkBox1 is checked.
	/// </summary>
	private System.Windows.Forms.GroupBox grpAntiShrinkDistr;

	/// <summary>
	/// Chooses a separate spacing for the additional stirrups; its state is stored as
	/// AddStirDistrDiffrent.
	/// </summary>
	private System.Windows.Forms.CheckBox chkDifAddStirDistr;

	/// <summary>
	/// Own spacing of the additional stirrups, in spacing units; it is editable only when both
	/// check boxes are set.
	/// </summary>
	private REXEditBox edAddStirSa;

	private Label label9;

	private UserComboBox comboBox3;

	/// <summary>
	/// Enabled and disabled together with edAddStirSa.
	/// </summary>
	private REXIndexLabel rexIndexLabel1;

	/// <summary>
	/// Only builds the controls. No data is loaded until SetDialog runs, so SetData and GetCover
	/// have nothing to work on before then.
	/// </summary>
	public UserControlStirrup(Common.REXExtension Ext)
		: base(Ext)
	{
		// Product type 3 enables the material combos (see InitializeComboBoxes).
		bGalrivo = base.ThisExtension.Context.Product.Type == REXInterfaceType.GALRIVO;
		// Must run before the following lines, which use controls it creates.
		InitializeComponent();
		edMainStirCover.EditBox.TextAlign = HorizontalAlignment.Right;
		m_Dfm = base.ThisExtension.DFM;
		comboBoxImage1.AdjustToCurrentResolution();
	}

	/// <summary>
	/// Passes this page to REXTools.UpdateUnitName so the unit names shown on its controls are
	/// refreshed.
	/// </summary>
	public void SetLayout()
	{
		REXTools.UpdateUnitName(base.ThisExtension, this);
	}

	/// <summary>
	/// The order of steps matters: modes and unit bindings come first, then the lists, then the
	/// stored objects, then the selections whose handlers act on those objects, and bInitialized
	/// last.
	/// </summary>
	public void SetDialog()
	{
		Extension extension = (Extension)base.ThisExtension;
		m_Data = extension.Data;
		// Also enables the material combos for other product types when the content generator is
		// used. This must run before InitializeComboBoxes, which reads bGalrivo.
		if (base.ThisExtension.Context.Product.Type != REXInterfaceType.GALRIVO && m_Data.UsingContentGenerator)
		{
			bGalrivo = true;
		}
		// All page values are read from, and later written back to, this one object.
		Data.UserCntrlStirr formsStrr = m_Data.FormsStrr;
		m_NumberSpan = formsStrr.SpanStirr;
		// Product types 3 and 4 switch the cover to a free-typed box. Units and range are then
		// bound to the inner edit box, because that is where DFM reads the typed value.
		if (extension.ThisApplication.Context2.Product.Type == REXInterfaceType.GALRIVO || extension.ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
		{
			bASD = true;
			edMainStirCover.TextBoxMode = true;
			edMainStirCover.Size = new Size(85, 21);
			// The inner edit box takes the combo's tab position, so keyboard order stays the same
			// in text-box mode.
			edMainStirCover.EditBox.TabIndex = edMainStirCover.TabIndex;
			base.ThisExtension.DFM.AddUnitObject((IUnitObject)edMainStirCover.EditBox, EUnitType.Dimensions_CoverChar, 1);
			base.ThisExtension.DFM.SetBaseMaxValue((IUnitObject)edMainStirCover.EditBox, value: true, formsStrr.CoverMax);
			base.ThisExtension.DFM.SetBaseMinValue((IUnitObject)edMainStirCover.EditBox, value: true, formsStrr.CoverMin);
		}
		else
		{
			edMainStirCover.TextBoxMode = false;
			edMainStirCover.Size = new Size(127, 21);
			base.ThisExtension.DFM.AddUnitObject((IUnitObject)edMainStirCover, EUnitType.Dimensions_CoverChar, 1);
			base.ThisExtension.DFM.SetBaseMaxValue((IUnitObject)edMainStirCover, value: true, formsStrr.CoverMax);
			base.ThisExtension.DFM.SetBaseMinValue((IUnitObject)edMainStirCover, value: true, formsStrr.CoverMin);
		}
		// Each edit box is bound to a unit type before any value is written, so the SetDataBase
		// calls below apply to a bound control.
		m_Dfm.AddUnitObject((IUnitObject)edMainStirA, EUnitType.Dimensions_SectionDim, 1);
		m_Dfm.AddUnitObject((IUnitObject)edMainStirDiam, EUnitType.Dimensions_BarDiameter, 1);
		m_Dfm.AddUnitObject((IUnitObject)edAddBarDiam, EUnitType.Dimensions_BarDiameter, 1);
		m_Dfm.AddUnitObject((IUnitObject)edAddStirDiam, EUnitType.Dimensions_BarDiameter, 1);
		m_Dfm.AddUnitObject((IUnitObject)edAddStirSa, EUnitType.Dimensions_Spacing, 1);
		m_Dfm.SetBaseMaxValue((IUnitObject)edMainStirA, value: true, formsStrr.LapSMax);
		m_Dfm.SetBaseMinValue((IUnitObject)edMainStirA, value: true, formsStrr.LapSMin);
		// In text-box mode the stored distance is written straight in. In list mode
		// FillCoverComboBox fills the list and is handed NewCover; when it returns false, the
		// stored distance is written into the combo instead.
		if (bASD)
		{
			base.ThisExtension.DFM.SetDataBase((IUnitObject)edMainStirCover.EditBox, formsStrr.Cover);
		}
		else if (!m_Data.FillCoverComboBox(edMainStirCover, m_Data.InfoData.CollectionReinfCover, formsStrr.NewCover))
		{
			base.ThisExtension.DFM.SetDataBase((IUnitObject)edMainStirCover, formsStrr.Cover);
		}
		m_Dfm.SetDataBase((IUnitObject)edMainStirA, formsStrr.LapS);
		m_Dfm.SetDataBase((IUnitObject)edAddStirSa, formsStrr.AddStirSpacing);
		// Clears and refills the lists; clearing can raise handlers with -1, which they ignore.
		InitializeComboBoxes();
		// Runs before the hook fields are loaded, so it selects the previous values (null on first
		// load). The stored hooks are selected later, when the shape index is set.
		ControlComboStirrups();
		// The stored objects are loaded after both calls above, so any selection those calls made
		// is overwritten here.
		m_HooksStirrup1_1 = formsStrr.HookStr1;
		m_HooksStirrup1_11 = formsStrr.HookStr11;
		m_HooksStirrup1_2 = formsStrr.HookStr2;
		m_HooksStirrup1_21 = formsStrr.HookStr21;
		m_RebarStirrup = formsStrr.RebarStr;
		m_ParamStirrup = formsStrr.ParamStirrup;
		m_RebarLong = formsStrr.RebarAddBar;
		m_ParamLong = formsStrr.ParamAddBar;
		m_RebarAddStirr = formsStrr.RebarAddStr;
		m_ParamAddStirr = formsStrr.ParamAddStr;
		m_HooksAddStirr = formsStrr.HookAddStr;
		// In text-box mode the cover has no name and is built from the typed value.
		m_Cover = ((!bASD) ? formsStrr.NewCover : new REXCover("", base.ThisExtension.DFM.GetDataBase((IUnitObject)edMainStirCover.EditBox)));
		// Each assignment raises the combo's handler, which refills the material list.
		// bInitialized is still false, so no zone update happens yet.
		if (comboBox2.Items.Count > 0)
		{
			// Each bar selection also refills the matching material combo with the stored
			// material, because the m_Param fields were loaded just above.
			comboBox2.SelectedItem = m_RebarStirrup;
		}
		if (comboBox5.Items.Count > 0)
		{
			comboBox5.SelectedItem = m_RebarLong;
		}
		if (comboBox8.Items.Count > 0)
		{
			comboBox8.SelectedItem = m_RebarAddStirr;
		}
		if (comboBox11.Items.Count > 0)
		{
			comboBox11.SelectedItem = m_HooksAddStirr;
		}
		// A stored index outside 0..Count-1 is ignored, and the current shape index is kept (0 on
		// first load).
		if (formsStrr.Cntr_ComboImageIndx1 < comboBoxImage1.Items.Count && formsStrr.Cntr_ComboImageIndx1 >= 0)
		{
			m_ComboImageIndx1 = formsStrr.Cntr_ComboImageIndx1;
		}
		// InitializeComboBoxes has just cleared and refilled the list, so setting the index raises
		// SelectedIndexChanged, and ControlComboImage1 redraws the shape and updates the dependent
		// controls.
		if (comboBoxImage1.Items.Count > 0)
		{
			comboBoxImage1.SelectedIndex = m_ComboImageIndx1;
		}
		// Forcing true first makes a stored false always raise CheckedChanged, so CheckAddBars
		// disables the shrinkage controls even when the box was already unchecked from an earlier
		// load. A stored true raises no event here; the picture and controls were already set by
		// ControlComboImage1.
		checkBox1.Checked = true;
		checkBox1.Checked = formsStrr.CheckBox;
		chkDifAddStirDistr.Checked = formsStrr.AddStirDistrDiffrent;
		// Set last so that handlers fired while loading do not call UpdateZones or touch other
		// pages before this page holds consistent values.
		bInitialized = true;
	}

	/// <summary>
	/// Writes the page's fields back into FormsStrr. Nothing is written before SetDialog has set
	/// m_Data.
	/// </summary>
	public void SetData()
	{
		if (null != m_Data && m_Dfm != null)
		{
			Data.UserCntrlStirr formsStrr = m_Data.FormsStrr;
			formsStrr.SpanStirr = m_NumberSpan;
			// Each index is looked up from the object now held: hooks and bars in InfoData's
			// catalogs, materials in their bar's parameter list.
			formsStrr.Cntr_ComboIndx1_1 = GetHooksStirrpus1;
			formsStrr.Cntr_ComboIndx1_2 = GetHooksStirrpus2;
			formsStrr.Cntr_ComboIndx2 = GetBarsBarsStirr;
			formsStrr.Cntr_ComboIndx3_1 = GetHooksStirrpus11;
			formsStrr.Cntr_ComboIndx3_2 = GetHooksStirrpus21;
			formsStrr.Cntr_ComboIndx4 = GetParamStirrups;
			formsStrr.Cntr_ComboIndx5 = GetBarsBarsLong;
			formsStrr.Cntr_ComboIndx7 = GetParamBarsLong;
			formsStrr.Cntr_ComboIndx8 = GetBarsBarsAdd;
			formsStrr.Cntr_ComboIndx10 = GetParamBarsAdd;
			formsStrr.Cntr_ComboIndx11 = GetHooksAdd;
			formsStrr.Cntr_ComboImageIndx1 = m_ComboImageIndx1;
			// Derived from the shape index through GetTypeStirrups; for example, index 2 gives
			// FOUR_LEG.
			formsStrr.TypeReinf = GetTypeStirrups;
			formsStrr.HookStr1 = m_HooksStirrup1_1;
			formsStrr.HookStr11 = m_HooksStirrup1_11;
			formsStrr.HookStr2 = m_HooksStirrup1_2;
			formsStrr.HookStr21 = m_HooksStirrup1_21;
			formsStrr.HookAddStr = m_HooksAddStirr;
			formsStrr.RebarStr = m_RebarStirrup;
			formsStrr.RebarAddBar = m_RebarLong;
			formsStrr.RebarAddStr = m_RebarAddStirr;
			formsStrr.ParamStirrup = m_ParamStirrup;
			formsStrr.ParamAddBar = m_ParamLong;
			formsStrr.ParamAddStr = m_ParamAddStirr;
			formsStrr.CheckBox = checkBox1.Checked;
			// Read back through DFM, so the value is in base units whatever unit the box shows.
			formsStrr.LapS = m_Dfm.GetDataBase((IUnitObject)edMainStirA);
			// In text-box mode the typed cover is stored. Otherwise the selected cover's distance
			// is stored, and with no cover the previous value stays.
			if (bASD)
			{
				formsStrr.Cover = base.ThisExtension.DFM.GetDataBase((IUnitObject)edMainStirCover.EditBox);
			}
			else if (m_Cover != null)
			{
				formsStrr.Cover = m_Cover.Distance;
			}
			// Stored even when null, unlike the cover name below.
			formsStrr.NewCover = m_Cover;
			formsStrr.Cntr_ComboCover = GetCoverIdx;
			// Only list-mode covers have a family name to store.
			if (!bASD && m_Cover != null)
			{
				formsStrr.Cntr_FamiliesCover = m_Cover.Name;
			}
			// Names are stored only for set items. A null item leaves the previously stored name.
			if (m_HooksStirrup1_1 != null)
			{
				formsStrr.Cntr_FamiliesIndx1_1 = m_HooksStirrup1_1.Name;
			}
			if (m_HooksStirrup1_11 != null)
			{
				formsStrr.Cntr_FamiliesIndx3_1 = m_HooksStirrup1_11.Name;
			}
			if (m_HooksStirrup1_2 != null)
			{
				formsStrr.Cntr_FamiliesIndx1_2 = m_HooksStirrup1_2.Name;
			}
			if (m_HooksStirrup1_21 != null)
			{
				formsStrr.Cntr_FamiliesIndx3_2 = m_HooksStirrup1_21.Name;
			}
			if (m_HooksAddStirr != null)
			{
				formsStrr.Cntr_FamiliesIndx11 = m_HooksAddStirr.Name;
			}
			if (null != m_RebarStirrup)
			{
				formsStrr.Cntr_FamiliesIndx2 = m_RebarStirrup.Name;
			}
			if (null != m_RebarLong)
			{
				formsStrr.Cntr_FamiliesIndx5 = m_RebarLong.Name;
			}
			if (null != m_RebarAddStirr)
			{
				formsStrr.Cntr_FamiliesIndx8 = m_RebarAddStirr.Name;
			}
			if (null != m_ParamStirrup)
			{
				formsStrr.Cntr_FamiliesIndx4 = m_ParamStirrup.Material.Name;
			}
			if (null != m_ParamLong)
			{
				formsStrr.Cntr_FamiliesIndx7 = m_ParamLong.Material.Name;
			}
			if (null != m_ParamAddStirr)
			{
				formsStrr.Cntr_FamiliesIndx10 = m_ParamAddStirr.Material.Name;
			}
			// The check box states are read from the controls themselves.
			formsStrr.AddStirDistrDiffrent = chkDifAddStirDistr.Checked;
			formsStrr.AddStirSpacing = m_Dfm.GetDataBase((IUnitObject)edAddStirSa);
		}
	}

	/// <summary>
	/// Enabling reloads all values through SetDialog. Disabling keeps the current values.
	/// </summary>
	public void EnableControls(bool Enable)
	{
		if (Enable)
		{
			// Only the two group boxes are direct children of the page, so this loop enables the
			// groups and leaves each inner control's own Enabled flag for SetDialog to set.
			foreach (Control control in base.Controls)
			{
				control.Enabled = true;
			}
			SetDialog();
			return;
		}
		// Disabling a group box makes every control inside it unusable as well, without changing
		// their own Enabled flags.
		foreach (Control control in base.Controls)
		{
			control.Enabled = false;
			if (!(control is GroupBox))
			{
				control.BackColor = SystemColors.Window;
			}
		}
	}

	/// <summary>
	/// Used only by SetData; each asks the held bar for the number that identifies the held
	/// material.
	/// </summary>
	private int GetParamStirrups => m_RebarStirrup.GetParameter(m_ParamStirrup);

	private int GetParamBarsLong => m_RebarLong.GetParameter(m_ParamLong);

	private int GetParamBarsAdd => m_RebarAddStirr.GetParameter(m_ParamAddStirr);

	/// <summary>
	/// Hook and bar indices come from InfoData's catalogs for the held object.
	/// </summary>
	private int GetHooksStirrpus1 => m_Data.InfoData.Get_ReinfStirrupTieHook(m_HooksStirrup1_1);

	private int GetHooksStirrpus2 => m_Data.InfoData.Get_ReinfStirrupTieHook(m_HooksStirrup1_2);

	private int GetHooksStirrpus11 => m_Data.InfoData.Get_ReinfStirrupTieHook(m_HooksStirrup1_11);

	private int GetHooksStirrpus21 => m_Data.InfoData.Get_ReinfStirrupTieHook(m_HooksStirrup1_21);

	private int GetHooksAdd => m_Data.InfoData.Get_ReinfStirrupTieHook(m_HooksAddStirr);

	private int GetBarsBarsStirr => m_Data.InfoData.Get_ReinfBar(m_RebarStirrup);

	private int GetBarsBarsLong => m_Data.InfoData.Get_ReinfBar(m_RebarLong);

	private int GetBarsBarsAdd => m_Data.InfoData.Get_ReinfBar(m_RebarAddStirr);

	private int GetCoverIdx => m_Data.InfoData.Get_ReinfCover(m_Cover);

	/// <summary>
	/// Lets other pages read the main stirrup bar without going through FormsStrr.
	/// </summary>
	public REXBar GetBarsStirrpus => m_RebarStirrup;

	/// <summary>
	/// Any index other than 1 to 3, including 0 and -1, maps to CLOSED.
	/// </summary>
	public RnfStirType GetTypeStirrups => m_ComboImageIndx1 switch
	{
		1 => RnfStirType.SEISMIC, 
		2 => RnfStirType.FOUR_LEG, 
		3 => RnfStirType.U_LETTER, 
		_ => RnfStirType.CLOSED, 
	};

	/// <summary>
	/// The result is clamped to CoverMin..CoverMax. For example, with min 0.02 and max 0.1, an
	/// entry of 0.15 returns 0.1 and an entry of 0.01 returns 0.02. The min test runs last, so it
	/// wins if min exceeds max. Returns 0 before SetDialog has run.
	/// </summary>
	public double GetCover
	{
		get
		{
			if (m_Data != null)
			{
				Data.UserCntrlStirr formsStrr = m_Data.FormsStrr;
				// In text-box mode the typed value is used. In list mode the selected cover's
				// distance is used, and the combo's numeric value only when no cover is set.
				double cover = (edMainStirCover.TextBoxMode ? base.ThisExtension.DFM.GetDataBase((IUnitObject)edMainStirCover.EditBox) : ((m_Cover == null) ? base.ThisExtension.DFM.GetDataBase((IUnitObject)edMainStirCover) : m_Cover.Distance));
				if (cover > formsStrr.CoverMax)
				{
					cover = formsStrr.CoverMax;
				}
				if (cover < formsStrr.CoverMin)
				{
					cover = formsStrr.CoverMin;
				}
				return cover;
			}
			return 0.0;
		}
	}

	/// <summary>
	/// Reads the check box directly, so other pages see the current state even before SetData runs.
	/// </summary>
	public bool GetAntiShrinkage => checkBox1.Checked;

	public bool GetDifAddStirDistr => chkDifAddStirDistr.Checked;

	public REXBar GetBarsAntiShrinkageStirrpus => m_RebarAddStirr;

	/// <summary>
	/// The image order in imageList1 must match the item indices 0 to 3 used by GetTypeStirrups and
	/// ControlComboImage1.
	/// </summary>
	private void InitializeComboBoxes()
	{
		// SetDialog calls this on every load, so the lists are cleared first; without that, each
		// reload would append another set of images.
		imageList1.Images.Clear();
		imageList2.Images.Clear();
		// Shape pictures go in at indices 0 to 3, which the ImageComboItem values below point to.
		imageList1.Images.Add(Images.Images.Combo_Stirr1);
		imageList1.Images.Add(Images.Images.Combo_Stirr2);
		imageList1.Images.Add(Images.Images.Combo_Stirr3);
		imageList1.Images.Add(Images.Images.Combo_Stirr4);
		imageList2.Images.Add(Images.Images.BMP_StirrAdd11);
		imageList2.Images.Add(Images.Images.BMP_StirrAdd12);
		imageList2.Images.Add(Images.Images.BMP_StirrAdd21);
		imageList2.Images.Add(Images.Images.BMP_StirrAdd22);
		imageList2.Images.Add(Images.Images.BMP_StirrAdd31);
		imageList2.Images.Add(Images.Images.BMP_StirrAdd32);
		imageList2.Images.Add(Images.Images.BMP_StirrAdd42);
		imageList2.Images.Add(Images.Images.BMP_StirrAdd42);
		// Clearing a combo that has a selection raises its handler with -1. The comboBox2 handler
		// still runs ControlComboSteel and the bar-length updates on other pages.
		comboBox2.Items.Clear();
		comboBox4.Items.Clear();
		comboBox5.Items.Clear();
		comboBox7.Items.Clear();
		comboBox8.Items.Clear();
		comboBox10.Items.Clear();
		comboBox11.Items.Clear();
		comboBoxImage1.Items.Clear();
		comboBoxImage1.ImageList = imageList1;
		comboBoxImage1.Items.Add(new ImageComboItem(0));
		comboBoxImage1.Items.Add(new ImageComboItem(1));
		comboBoxImage1.Items.Add(new ImageComboItem(2));
		comboBoxImage1.Items.Add(new ImageComboItem(3));
		// Diameters are shown only; ControlComboSteel writes them from the chosen bar.
		edMainStirDiam.Enabled = false;
		edAddBarDiam.Enabled = false;
		edAddStirDiam.Enabled = false;
		// Material combos are editable only when bGalrivo. CheckAddBars additionally toggles the
		// shrinkage ones in text-box cover mode.
		comboBox4.Enabled = bGalrivo;
		comboBox7.Enabled = bGalrivo;
		comboBox10.Enabled = bGalrivo;
		comboBox4.BackColor = SystemColors.Window;
		comboBox7.BackColor = SystemColors.Window;
		comboBox10.BackColor = SystemColors.Window;
		label5.ForeColor = SystemColors.ControlText;
		label6.ForeColor = SystemColors.ControlText;
		// The three bar combos share one catalog. The additional-stirrup hook combo gets the hook
		// catalog here, while the two main hook combos are filled in ControlComboStirrups.
		ReadOnlyCollection<REXHook> collectionReinfStirrupTieHook = m_Data.InfoData.CollectionReinfStirrupTieHook;
		comboBox11.AddToItemHook = collectionReinfStirrupTieHook;
		ReadOnlyCollection<REXBar> collectionReinfBar = m_Data.InfoData.CollectionReinfBar;
		comboBox2.AddToItemBar = collectionReinfBar;
		comboBox5.AddToItemBar = collectionReinfBar;
		comboBox8.AddToItemBar = collectionReinfBar;
	}

	/// <summary>
	/// The lap length is editable only for shapes 2 and 3. Other pages are updated only after this
	/// page has finished loading.
	/// </summary>
	private void ControlComboImage1()
	{
		UserControlBarsMain userControlBarsMain = ((Extension)base.ThisExtension).userControlBarsMain;
		// Reset to enabled first, so shapes 2 and 3 need no branch of their own to re-enable the
		// lap box after shape 0 or 1.
		edMainStirA.Enabled = true;
		label8.ForeColor = SystemColors.ControlText;
		// The picture is drawn at the origin of a bitmap sized to the box. An index outside 0 to 3
		// leaves it blank.
		System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(pictureBox2.Width, pictureBox2.Height);
		Graphics graphics = Graphics.FromImage(bitmap);
		if (m_ComboImageIndx1 == 0)
		{
			edMainStirA.Enabled = false;
			label8.ForeColor = SystemColors.ControlDark;
			graphics.DrawImage(Images.Images.BMP_StirrType1, 0, 0);
		}
		else if (m_ComboImageIndx1 == 1)
		{
			edMainStirA.Enabled = false;
			label8.ForeColor = SystemColors.ControlDark;
			graphics.DrawImage(Images.Images.BMP_StirrType2, 0, 0);
		}
		else if (m_ComboImageIndx1 == 2)
		{
			graphics.DrawImage(Images.Images.BMP_StirrType3, 0, 0);
		}
		else if (m_ComboImageIndx1 == 3)
		{
			graphics.DrawImage(Images.Images.BMP_StirrType4, 0, 0);
		}
		// The new bitmap replaces the previous image.
		pictureBox2.Image = bitmap;
		// CheckAddBars redraws the lower picture for the new shape, and ControlComboStirrups moves
		// the hook lists to that shape's pair.
		CheckAddBars();
		ControlComboStirrups();
		// Bar counts on the main bars page are updated on every call, including calls raised
		// during loading.
		userControlBarsMain.SetBarsCount();
		if (bInitialized)
		{
			((Extension)base.ThisExtension).userControlStirrupZone.UpdateZones();
			((Extension)base.ThisExtension).userControlBarsAdd.SetBarsCountBot();
			((Extension)base.ThisExtension).userControlBarsAdd2.SetBarsCountTop();
		}
	}

	/// <summary>
	/// Refills the material list from the selected bar, shows its diameter (0 when the bar catalog
	/// is empty), and restores the previous material, else the first one. With no bar selected the
	/// material list stays empty and the diameter is unchanged.
	/// </summary>
	private void ControlComboSteel(UserComboBox ComboBoxMain, UserComboBox ComboBoxSteel, REXBarParam ComboBoxSteelIndx, REXEditBox CurEditBox)
	{
		// Clearing the material list raises its handler with -1; that handler ignores it, so the
		// held material survives the refill.
		REXBar reXBar = ComboBoxMain.SelectedItem as REXBar;
		ComboBoxSteel.Items.Clear();
		if (reXBar != null)
		{
			double dataBase = 0.0;
			// With an empty bar catalog the diameter is set to 0 and no materials are listed, even
			// though a bar is selected.
			if (m_Data.InfoData.Count_ReinfBar > 0)
			{
				dataBase = reXBar.Diameter;
				ComboBoxSteel.AddToItemParam = reXBar.CollectionParameter;
			}
			m_Dfm.SetDataBase((IUnitObject)CurEditBox, dataBase);
			// Example: material B is held and the new bar lists only A and C. Selecting B leaves
			// nothing selected, so A is chosen, and the material combo's handler stores A in its
			// field.
			if (ComboBoxSteelIndx != null && ComboBoxSteel.Items.Count > 0)
			{
				ComboBoxSteel.SelectedItem = ComboBoxSteelIndx;
			}
			if (ComboBoxSteel.SelectedItem == null && ComboBoxSteel.Items.Count > 0)
			{
				ComboBoxSteel.SelectedIndex = 0;
			}
		}
	}

	/// <summary>
	/// Shape 3 keeps its own pair of hooks (m_HooksStirrup1_2 and m_HooksStirrup1_21). The other
	/// shapes share m_HooksStirrup1_1 and m_HooksStirrup1_11, so switching shapes restores the pair
	/// that belongs to that shape.
	/// </summary>
	private void ControlComboStirrups()
	{
		// Both hook lists are emptied first, so refilling never appends to an old list.
		comboBox1.Items.Clear();
		comboBox3.Items.Clear();
		if (m_ComboImageIndx1 != 3)
		{
			ReadOnlyCollection<REXHook> collectionReinfStirrupTieHook = m_Data.InfoData.CollectionReinfStirrupTieHook;
			comboBox1.AddToItemHook = collectionReinfStirrupTieHook;
			ReadOnlyCollection<REXHook> collectionReinfStirrupTieHook2 = m_Data.InfoData.CollectionReinfStirrupTieHook;
			comboBox3.AddToItemHook = collectionReinfStirrupTieHook2;
		}
		// For shape 3 the first branch is skipped, so both hook lists are filled here from the
		// same catalog.
		if (comboBox1.Items.Count == 0)
		{
			ReadOnlyCollection<REXHook> collectionReinfStirrupTieHook = m_Data.InfoData.CollectionReinfStirrupTieHook;
			comboBox1.AddToItemHook = collectionReinfStirrupTieHook;
			ReadOnlyCollection<REXHook> collectionReinfStirrupTieHook3 = m_Data.InfoData.CollectionReinfStirrupTieHook;
			comboBox3.AddToItemHook = collectionReinfStirrupTieHook3;
		}
		if (m_ComboImageIndx1 != 3)
		{
			comboBox1.SelectedItem = m_HooksStirrup1_1;
			comboBox3.SelectedItem = m_HooksStirrup1_11;
		}
		else
		{
			comboBox1.SelectedItem = m_HooksStirrup1_2;
			comboBox3.SelectedItem = m_HooksStirrup1_21;
		}
	}

	/// <summary>
	/// Clearing the list in InitializeComboBoxes raises this with -1 when an item was selected. The
	/// -1 is then stored, and ControlComboImage1 draws no shape picture until a valid index is set.
	/// </summary>
	private void comboBoxImage1_SelectedIndexChanged(object sender, EventArgs e)
	{
		m_ComboImageIndx1 = comboBoxImage1.SelectedIndex;
		ControlComboImage1();
	}

	/// <summary>
	/// The hook is written to the pair of the current shape. Index -1, which clearing the list
	/// raises, is ignored so the stored hook is not lost.
	/// </summary>
	private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
	{
		Data.UserCntrlStirr formsStrr = m_Data.FormsStrr;
		if (comboBox1.SelectedIndex >= 0)
		{
			if (m_ComboImageIndx1 != 3)
			{
				m_HooksStirrup1_1 = comboBox1.SelectedItem as REXHook;
			}
			else
			{
				m_HooksStirrup1_2 = comboBox1.SelectedItem as REXHook;
			}
		}
	}

	private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
	{
		UserControlBarsMain userControlBarsMain = ((Extension)base.ThisExtension).userControlBarsMain;
		UserControlBarsAdd userControlBarsAdd = ((Extension)base.ThisExtension).userControlBarsAdd;
		// Index -1 keeps the stored bar, but ControlComboSteel still runs and clears the material
		// list.
		if (comboBox2.SelectedIndex >= 0)
		{
			m_RebarStirrup = comboBox2.SelectedItem as REXBar;
		}
		ControlComboSteel(comboBox2, comboBox4, m_ParamStirrup, edMainStirDiam);
		// Other pages recompute bar lengths only once they are initialized, because the stirrup
		// bar affects them.
		if (userControlBarsAdd.Initialize)
		{
			userControlBarsAdd.SetBarsLength();
		}
		if (userControlBarsMain.Initialize)
		{
			userControlBarsMain.SetBarsLength();
		}
		if (bInitialized)
		{
			((Extension)base.ThisExtension).userControlStirrupZone.UpdateZones();
		}
	}

	private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
	{
		Data.UserCntrlStirr formsStrr = m_Data.FormsStrr;
		if (comboBox3.SelectedIndex >= 0)
		{
			if (m_ComboImageIndx1 != 3)
			{
				m_HooksStirrup1_11 = comboBox3.SelectedItem as REXHook;
			}
			else
			{
				m_HooksStirrup1_21 = comboBox3.SelectedItem as REXHook;
			}
		}
	}

	/// <summary>
	/// Unlike a change of the main stirrup bar, a change of the additional bar updates no other
	/// page.
	/// </summary>
	private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (comboBox5.SelectedIndex >= 0)
		{
			m_RebarLong = comboBox5.SelectedItem as REXBar;
		}
		ControlComboSteel(comboBox5, comboBox7, m_ParamLong, edAddBarDiam);
	}

	private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (comboBox8.SelectedIndex >= 0)
		{
			m_RebarAddStirr = comboBox8.SelectedItem as REXBar;
		}
		ControlComboSteel(comboBox8, comboBox10, m_ParamAddStirr, edAddStirDiam);
	}

	/// <summary>
	/// Index -1, raised by clearing the list or by CheckAddBars, is ignored, which keeps the stored
	/// hook.
	/// </summary>
	private void comboBox11_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (comboBox11.SelectedIndex >= 0)
		{
			m_HooksAddStirr = comboBox11.SelectedItem as REXHook;
		}
	}

	/// <summary>
	/// The material handlers only store the choice; the -1 raised when ControlComboSteel clears the
	/// list is ignored.
	/// </summary>
	private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (comboBox4.SelectedIndex >= 0)
		{
			m_ParamStirrup = comboBox4.SelectedItem as REXBarParam;
		}
	}

	private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (comboBox7.SelectedIndex >= 0)
		{
			m_ParamLong = comboBox7.SelectedItem as REXBarParam;
		}
	}

	private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (comboBox10.SelectedIndex >= 0)
		{
			m_ParamAddStirr = comboBox10.SelectedItem as REXBarParam;
		}
	}

	/// <summary>
	/// CheckAddBars runs on every change, including the forced true-then-stored pair in SetDialog.
	/// </summary>
	private void checkBox1_CheckedChanged(object sender, EventArgs e)
	{
		CheckAddBars();
		// Zones are rebuilt only when shrinkage stirrups are switched on.
		if (bInitialized && checkBox1.Checked)
		{
			((Extension)base.ThisExtension).userControlStirrupZone.UpdateZones();
		}
	}

	private void edMainStirCover_SelectedIndexChanged(object sender, EventArgs e)
	{
		// The list position is used as the index into the cover collection, so the combo must be
		// filled in the same order as InfoData's cover list.
		if (!base.Disposing && !edMainStirCover.TextBoxMode && edMainStirCover.SelectedIndex >= 0)
		{
			m_Cover = m_Data.InfoData.Get_ReinfCover(edMainStirCover.SelectedIndex);
			// Data and zones are updated only on a real change of distance, so reselecting the
			// same cover causes no zone rebuild.
			if (bInitialized && m_Data.FormsStrr.Cover != m_Cover.Distance)
			{
				m_Data.FormsStrr.Cover = m_Cover.Distance;
				((Extension)base.ThisExtension).userControlStirrupZone.UpdateZones();
			}
		}
	}

	/// <summary>
	/// Values of 0.0001 or less, for example empty or zero text, are skipped so that m_Cover keeps
	/// its last usable cover. m_ChangeValue defers the drawing refresh to Leave.
	/// </summary>
	private void edMainStirCover_TextChanged(object sender, EventArgs e)
	{
		if (base.Disposing)
		{
			return;
		}
		// Both branches do the same work and differ only in which control DFM reads the value
		// from.
		if (bASD)
		{
			if (base.ThisExtension.DFM.GetDataBase((IUnitObject)edMainStirCover.EditBox) > 0.0001)
			{
				m_Cover = new REXCover("", base.ThisExtension.DFM.GetDataBase((IUnitObject)edMainStirCover.EditBox));
				UserControlBarsMain userControlBarsMain = ((Extension)base.ThisExtension).userControlBarsMain;
				UserControlBarsAdd userControlBarsAdd = ((Extension)base.ThisExtension).userControlBarsAdd;
				m_ChangeValue = true;
				if (userControlBarsAdd.Initialize)
				{
					userControlBarsAdd.SetBarsLength();
				}
				if (userControlBarsMain.Initialize)
				{
					userControlBarsMain.SetBarsLength();
				}
			}
		}
		else if (base.ThisExtension.DFM.GetDataBase((IUnitObject)edMainStirCover) > 0.0001)
		{
			m_Cover = new REXCover("", base.ThisExtension.DFM.GetDataBase((IUnitObject)edMainStirCover));
			UserControlBarsMain userControlBarsMain2 = ((Extension)base.ThisExtension).userControlBarsMain;
			UserControlBarsAdd userControlBarsAdd2 = ((Extension)base.ThisExtension).userControlBarsAdd;
			m_ChangeValue = true;
			if (userControlBarsAdd2.Initialize)
			{
				userControlBarsAdd2.SetBarsLength();
			}
			if (userControlBarsMain2.Initialize)
			{
				userControlBarsMain2.SetBarsLength();
			}
		}
		// Writes FormsStrr.Cover directly rather than waiting for SetData. Example: with 0.03
		// stored, typing 0.04 creates a nameless cover of 0.04, stores it and rebuilds the zones;
		// typing 0.04 again changes nothing. While loading, bInitialized is false, so nothing is
		// written.
		if (m_Cover != null && bInitialized && m_Data.FormsStrr.Cover != m_Cover.Distance)
		{
			m_Data.FormsStrr.Cover = m_Cover.Distance;
			((Extension)base.ThisExtension).userControlStirrupZone.UpdateZones();
		}
	}

	/// <summary>
	/// The drawing page is refreshed once when focus leaves the cover box instead of on every
	/// keystroke. The flag is then reset.
	/// </summary>
	private void edMainStirCover_Leave(object sender, EventArgs e)
	{
		if (!base.Disposing)
		{
			if (m_ChangeValue)
			{
				((Extension)base.ThisExtension).userControlDraw.SetLayout(1);
			}
			m_ChangeValue = false;
		}
	}

	/// <summary>
	/// When unchecked, the bar and hook combos are cleared to -1, but their handlers ignore -1. The
	/// stored bars and hook therefore survive and are selected again when the box is rechecked.
	/// </summary>
	private void CheckAddBars()
	{
		bool addBarsChecked = checkBox1.Checked;
		// Reset on each call; below, the spacing box is only switched on or off.
		edAddStirSa.OnDisableAction = EOnDisable.NONE;
		System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(pictureBox1.Width, pictureBox1.Height);
		// The picture is drawn at the origin of a bitmap sized to pictureBox1; an index outside 0
		// to 3 leaves it blank.
		Graphics graphics = Graphics.FromImage(bitmap);
		if (addBarsChecked)
		{
			if (m_ComboImageIndx1 == 0)
			{
				graphics.DrawImage(Images.Images.BMP_StirrAdd11, 0, 0);
			}
			if (m_ComboImageIndx1 == 1)
			{
				graphics.DrawImage(Images.Images.BMP_StirrAdd21, 0, 0);
			}
			if (m_ComboImageIndx1 == 2)
			{
				graphics.DrawImage(Images.Images.BMP_StirrAdd31, 0, 0);
			}
			if (m_ComboImageIndx1 == 3)
			{
				graphics.DrawImage(Images.Images.BMP_StirrAdd41, 0, 0);
			}
			label2.ForeColor = SystemColors.ControlText;
			label20.ForeColor = SystemColors.ControlText;
			label24.ForeColor = SystemColors.ControlText;
			label18.ForeColor = SystemColors.ControlText;
			label19.ForeColor = SystemColors.ControlText;
			label21.ForeColor = SystemColors.ControlText;
			label22.ForeColor = SystemColors.ControlText;
			edAddBarDiam.OnDisableAction = EOnDisable.BACKGROUND;
			edAddStirDiam.OnDisableAction = EOnDisable.BACKGROUND;
			comboBox5.Enabled = true;
			comboBox8.Enabled = true;
			comboBox11.Enabled = true;
			// In other modes these combos keep the state set by InitializeComboBoxes.
			if (bASD)
			{
				comboBox7.Enabled = true;
				comboBox10.Enabled = true;
			}
			// Reselecting the stored bars raises their handlers, which refill the material lists
			// that were emptied when the box was last unchecked.
			if (comboBox5.Items.Count > 0)
			{
				comboBox5.SelectedItem = m_RebarLong;
			}
			if (comboBox8.Items.Count > 0)
			{
				comboBox8.SelectedItem = m_RebarAddStirr;
			}
			if (comboBox11.Items.Count > 0)
			{
				comboBox11.SelectedItem = m_HooksAddStirr;
			}
			comboBox5.BackColor = SystemColors.Window;
			comboBox8.BackColor = SystemColors.Window;
			comboBox11.BackColor = SystemColors.Window;
			comboBox7.BackColor = SystemColors.Window;
			comboBox10.BackColor = SystemColors.Window;
			chkDifAddStirDistr.Enabled = true;
			grpAntiShrinkDistr.Enabled = true;
			// The own spacing is editable only when a separate distribution is chosen.
			if (chkDifAddStirDistr.Checked)
			{
				edAddStirSa.Enabled = true;
				rexIndexLabel1.Enabled = true;
			}
			else
			{
				edAddStirSa.Enabled = false;
				rexIndexLabel1.Enabled = false;
			}
		}
		else
		{
			if (m_ComboImageIndx1 == 0)
			{
				graphics.DrawImage(Images.Images.BMP_StirrAdd12, 0, 0);
			}
			if (m_ComboImageIndx1 == 1)
			{
				graphics.DrawImage(Images.Images.BMP_StirrAdd22, 0, 0);
			}
			if (m_ComboImageIndx1 == 2)
			{
				graphics.DrawImage(Images.Images.BMP_StirrAdd32, 0, 0);
			}
			if (m_ComboImageIndx1 == 3)
			{
				graphics.DrawImage(Images.Images.BMP_StirrAdd42, 0, 0);
			}
			label2.ForeColor = SystemColors.ControlDark;
			label20.ForeColor = SystemColors.ControlDark;
			label24.ForeColor = SystemColors.ControlDark;
			label18.ForeColor = SystemColors.ControlDark;
			label19.ForeColor = SystemColors.ControlDark;
			label21.ForeColor = SystemColors.ControlDark;
			label22.ForeColor = SystemColors.ControlDark;
			edAddBarDiam.OnDisableAction = EOnDisable.NONE;
			edAddStirDiam.OnDisableAction = EOnDisable.NONE;
			comboBox5.BackColor = SystemColors.Control;
			comboBox8.BackColor = SystemColors.Control;
			comboBox11.BackColor = SystemColors.Control;
			comboBox7.BackColor = SystemColors.Control;
			comboBox10.BackColor = SystemColors.Control;
			comboBox5.Enabled = false;
			comboBox8.Enabled = false;
			comboBox11.Enabled = false;
			if (bASD)
			{
				comboBox7.Enabled = false;
				comboBox10.Enabled = false;
			}
			// Example: comboBox5 goes to -1. Its handler keeps m_RebarLong, but ControlComboSteel
			// empties comboBox7, whose handler ignores -1, so m_ParamLong survives too.
			comboBox5.SelectedIndex = -1;
			comboBox8.SelectedIndex = -1;
			comboBox11.SelectedIndex = -1;
			// Disabled here whatever chkDifAddStirDistr says; the checked branch derives it again
			// from that box.
			edAddStirSa.Enabled = false;
			chkDifAddStirDistr.Enabled = false;
			grpAntiShrinkDistr.Enabled = false;
		}
		pictureBox1.Image = bitmap;
	}

	/// <summary>
	/// m_NumberSpan counts from 1. For example, span 1 gives index 0, and 0 gives -1 and false.
	/// </summary>
	private bool GetCurrentSpan(out int span)
	{
		span = m_NumberSpan - 1;
		if (0 <= span)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Applies the same enable rule as the checked branch of CheckAddBars.
	/// </summary>
	private void chkDifAddStirDistr_CheckedChanged(object sender, EventArgs e)
	{
		if (chkDifAddStirDistr.Checked)
		{
			edAddStirSa.Enabled = true;
			rexIndexLabel1.Enabled = true;
		}
		else
		{
			edAddStirSa.Enabled = false;
			rexIndexLabel1.Enabled = false;
		}
		// Zones depend on the distribution choice, so they are rebuilt after loading.
		if (bInitialized)
		{
			((Extension)base.ThisExtension).userControlStirrupZone.UpdateZones();
		}
	}

	/// <summary>
	/// components holds only the two image lists; the base call disposes the child controls.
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
	/// Builds and lays out the controls and attaches every handler. checkBox1 is set checked before
	/// its handler is attached, so construction raises no CheckedChanged.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(REX.DReinfBeam.Resources.Dialogs.UserControlStirrup));
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.comboBox3 = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		this.edMainStirDiam = new REX.Controls.Forms.REXEditBox();
		this.edMainStirA = new REX.Controls.Forms.REXEditBox();
		this.edMainStirCover = new REX.Controls.Forms.REXComboBox();
		this.pictureBox2 = new REX.Controls.Forms.REXPictureBox();
		this.comboBoxImage1 = new REX.Common.Engine.Controls.ComboBoxImage();
		this.label8 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.comboBox4 = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		this.comboBox1 = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		this.comboBox2 = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		this.label3 = new System.Windows.Forms.Label();
		this.label9 = new System.Windows.Forms.Label();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.grpAntiShrinkDistr = new System.Windows.Forms.GroupBox();
		this.rexIndexLabel1 = new REX.Common.Engine.Controls.REXIndexLabel();
		this.chkDifAddStirDistr = new System.Windows.Forms.CheckBox();
		this.edAddStirSa = new REX.Controls.Forms.REXEditBox();
		this.edAddStirDiam = new REX.Controls.Forms.REXEditBox();
		this.edAddBarDiam = new REX.Controls.Forms.REXEditBox();
		this.label24 = new System.Windows.Forms.Label();
		this.comboBox11 = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		this.pictureBox1 = new REX.Controls.Forms.REXPictureBox();
		this.label22 = new System.Windows.Forms.Label();
		this.label21 = new System.Windows.Forms.Label();
		this.label20 = new System.Windows.Forms.Label();
		this.label19 = new System.Windows.Forms.Label();
		this.label18 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.comboBox10 = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		this.comboBox8 = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		this.comboBox7 = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		this.comboBox5 = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		this.checkBox1 = new System.Windows.Forms.CheckBox();
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		this.imageList2 = new System.Windows.Forms.ImageList(this.components);
		((System.Windows.Forms.Control)this.groupBox1).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
		((System.Windows.Forms.Control)this.groupBox2).SuspendLayout();
		((System.Windows.Forms.Control)this.grpAntiShrinkDistr).SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
		((System.Windows.Forms.Control)this).SuspendLayout();
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.comboBox3);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.edMainStirDiam);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.edMainStirA);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.edMainStirCover);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.pictureBox2);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.comboBoxImage1);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.label8);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.label7);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.label6);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.label5);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.label4);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.label1);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.comboBox4);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.comboBox1);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.comboBox2);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.label3);
		((System.Windows.Forms.Control)this.groupBox1).Controls.Add(this.label9);
		componentResourceManager.ApplyResources(this.groupBox1, "groupBox1");
		((System.Windows.Forms.Control)this.groupBox1).Name = "groupBox1";
		this.groupBox1.TabStop = false;
		((System.Windows.Forms.Control)this.comboBox3).BackColor = System.Drawing.SystemColors.Window;
		this.comboBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.comboBox3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.comboBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.comboBox3.Complex = false;
		this.comboBox3.ComplexSpaceSeparator = false;
		this.comboBox3.ComplexUnitOnEnd = false;
		this.comboBox3.CorrectValue = "";
		this.comboBox3.DataType = REX.Controls.Common.EControlType.LIST;
		((System.Windows.Forms.ComboBox)this.comboBox3).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		((System.Windows.Forms.ComboBox)this.comboBox3).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox3.DropDownWidthLimit = 400;
		this.comboBox3.Epsilon = 0.0;
		((System.Windows.Forms.ListControl)this.comboBox3).FormattingEnabled = true;
		this.comboBox3.InvalidCharacters = "";
		this.comboBox3.ListValidation = false;
		componentResourceManager.ApplyResources(this.comboBox3, "comboBox3");
		this.comboBox3.MaxTokens = 0;
		this.comboBox3.MinTokens = 0;
		this.comboBox3.Name = "comboBox3";
		this.comboBox3.OnDisableAction = REX.Controls.Common.EOnDisable.BACKGROUND;
		this.comboBox3.OriginalTextOnEnter = false;
		this.comboBox3.RangeMax = 0.0;
		this.comboBox3.RangeMin = 0.0;
		this.comboBox3.RememberCorrect = false;
		this.comboBox3.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.comboBox3.RoundingIncrement = 1E-08;
		this.comboBox3.Separator = ".";
		this.comboBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.comboBox3.TextBoxMode = false;
		((System.Windows.Forms.ComboBox)this.comboBox3).SelectedIndexChanged += new System.EventHandler(comboBox3_SelectedIndexChanged);
		((System.Windows.Forms.Control)this.edMainStirDiam).BackColor = System.Drawing.SystemColors.Window;
		this.edMainStirDiam.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.edMainStirDiam.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.edMainStirDiam.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		this.edMainStirDiam.Complex = false;
		this.edMainStirDiam.ComplexSpaceSeparator = false;
		this.edMainStirDiam.ComplexUnitOnEnd = false;
		this.edMainStirDiam.CorrectValue = "";
		this.edMainStirDiam.DataType = REX.Controls.Common.EControlType.NUM;
		this.edMainStirDiam.Epsilon = 0.0;
		this.edMainStirDiam.InvalidCharacters = "";
		componentResourceManager.ApplyResources(this.edMainStirDiam, "edMainStirDiam");
		this.edMainStirDiam.MaxTokens = 0;
		this.edMainStirDiam.MinTokens = 0;
		((System.Windows.Forms.Control)this.edMainStirDiam).Name = "edMainStirDiam";
		this.edMainStirDiam.OnDisableAction = REX.Controls.Common.EOnDisable.BACKGROUND;
		this.edMainStirDiam.OriginalTextOnEnter = false;
		this.edMainStirDiam.RangeMax = 0.0;
		this.edMainStirDiam.RangeMin = 0.0;
		this.edMainStirDiam.RememberCorrect = true;
		this.edMainStirDiam.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.edMainStirDiam.RoundingIncrement = 0.01;
		this.edMainStirDiam.Separator = ".";
		((System.Windows.Forms.Control)this.edMainStirDiam).Tag = "UC_BarDiameter";
		((System.Windows.Forms.Control)this.edMainStirA).BackColor = System.Drawing.SystemColors.Window;
		this.edMainStirA.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.edMainStirA.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.edMainStirA.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		this.edMainStirA.Complex = false;
		this.edMainStirA.ComplexSpaceSeparator = false;
		this.edMainStirA.ComplexUnitOnEnd = false;
		this.edMainStirA.CorrectValue = "";
		this.edMainStirA.DataType = REX.Controls.Common.EControlType.NUM;
		this.edMainStirA.Epsilon = 0.0;
		this.edMainStirA.InvalidCharacters = "";
		componentResourceManager.ApplyResources(this.edMainStirA, "edMainStirA");
		this.edMainStirA.MaxTokens = 0;
		this.edMainStirA.MinTokens = 0;
		((System.Windows.Forms.Control)this.edMainStirA).Name = "edMainStirA";
		this.edMainStirA.OnDisableAction = REX.Controls.Common.EOnDisable.NONE;
		this.edMainStirA.OriginalTextOnEnter = false;
		this.edMainStirA.RangeMax = 0.0;
		this.edMainStirA.RangeMin = 0.0;
		this.edMainStirA.RememberCorrect = true;
		this.edMainStirA.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.edMainStirA.RoundingIncrement = 0.01;
		this.edMainStirA.Separator = ".";
		((System.Windows.Forms.Control)this.edMainStirA).Tag = "UC_SectionDim";
		((System.Windows.Forms.Control)this.edMainStirCover).BackColor = System.Drawing.SystemColors.Window;
		this.edMainStirCover.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.edMainStirCover.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.edMainStirCover.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		this.edMainStirCover.Complex = false;
		this.edMainStirCover.ComplexSeparator = ",";
		this.edMainStirCover.ComplexSpaceSeparator = false;
		this.edMainStirCover.ComplexUnitOnEnd = false;
		this.edMainStirCover.CorrectValue = "";
		this.edMainStirCover.DataType = REX.Controls.Common.EControlType.NUM;
		((System.Windows.Forms.ComboBox)this.edMainStirCover).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.edMainStirCover.DropDownWidthLimit = 400;
		this.edMainStirCover.Epsilon = 0.0;
		this.edMainStirCover.InvalidCharacters = "";
		this.edMainStirCover.ListValidation = false;
		componentResourceManager.ApplyResources(this.edMainStirCover, "edMainStirCover");
		this.edMainStirCover.MaxTokens = 0;
		this.edMainStirCover.MinTokens = 0;
		this.edMainStirCover.Name = "edMainStirCover";
		this.edMainStirCover.OnDisableAction = REX.Controls.Common.EOnDisable.BACKGROUND;
		this.edMainStirCover.OriginalTextOnEnter = false;
		this.edMainStirCover.RangeMax = 0.0;
		this.edMainStirCover.RangeMin = 0.0;
		this.edMainStirCover.RememberCorrect = true;
		this.edMainStirCover.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.edMainStirCover.RoundingIncrement = 0.01;
		this.edMainStirCover.Separator = ".";
		((System.Windows.Forms.Control)this.edMainStirCover).Tag = "UC_CoverChar";
		this.edMainStirCover.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.edMainStirCover.TextBoxMode = false;
		((System.Windows.Forms.ComboBox)this.edMainStirCover).SelectedIndexChanged += new System.EventHandler(edMainStirCover_SelectedIndexChanged);
		((System.Windows.Forms.Control)this.edMainStirCover).TextChanged += new System.EventHandler(edMainStirCover_TextChanged);
		((System.Windows.Forms.Control)this.edMainStirCover).Leave += new System.EventHandler(edMainStirCover_Leave);
		((System.Windows.Forms.Control)this.pictureBox2).BackColor = System.Drawing.Color.White;
		componentResourceManager.ApplyResources(this.pictureBox2, "pictureBox2");
		((System.Windows.Forms.Control)this.pictureBox2).Name = "pictureBox2";
		this.pictureBox2.TabStop = false;
		this.comboBoxImage1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.comboBoxImage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		((System.Windows.Forms.ListControl)this.comboBoxImage1).FormattingEnabled = true;
		componentResourceManager.ApplyResources(this.comboBoxImage1, "comboBoxImage1");
		((System.Windows.Forms.Control)this.comboBoxImage1).Name = "comboBoxImage1";
		this.comboBoxImage1.SelectedIndexChanged += new System.EventHandler(comboBoxImage1_SelectedIndexChanged);
		componentResourceManager.ApplyResources(this.label8, "label8");
		((System.Windows.Forms.Control)this.label8).Name = "label8";
		componentResourceManager.ApplyResources(this.label7, "label7");
		((System.Windows.Forms.Control)this.label7).Name = "label7";
		componentResourceManager.ApplyResources(this.label6, "label6");
		((System.Windows.Forms.Control)this.label6).Name = "label6";
		componentResourceManager.ApplyResources(this.label5, "label5");
		((System.Windows.Forms.Control)this.label5).Name = "label5";
		componentResourceManager.ApplyResources(this.label4, "label4");
		((System.Windows.Forms.Control)this.label4).Name = "label4";
		componentResourceManager.ApplyResources(this.label1, "label1");
		((System.Windows.Forms.Control)this.label1).Name = "label1";
		((System.Windows.Forms.Control)this.comboBox4).BackColor = System.Drawing.SystemColors.Window;
		this.comboBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.comboBox4.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.comboBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.comboBox4.Complex = false;
		this.comboBox4.ComplexSpaceSeparator = false;
		this.comboBox4.ComplexUnitOnEnd = false;
		this.comboBox4.CorrectValue = "";
		this.comboBox4.DataType = REX.Controls.Common.EControlType.LIST;
		((System.Windows.Forms.ComboBox)this.comboBox4).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		((System.Windows.Forms.ComboBox)this.comboBox4).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox4.DropDownWidthLimit = 400;
		this.comboBox4.Epsilon = 0.0;
		((System.Windows.Forms.ListControl)this.comboBox4).FormattingEnabled = true;
		this.comboBox4.InvalidCharacters = "";
		this.comboBox4.ListValidation = false;
		componentResourceManager.ApplyResources(this.comboBox4, "comboBox4");
		this.comboBox4.MaxTokens = 0;
		this.comboBox4.MinTokens = 0;
		this.comboBox4.Name = "comboBox4";
		this.comboBox4.OnDisableAction = REX.Controls.Common.EOnDisable.BACKGROUND;
		this.comboBox4.OriginalTextOnEnter = false;
		this.comboBox4.RangeMax = 0.0;
		this.comboBox4.RangeMin = 0.0;
		this.comboBox4.RememberCorrect = false;
		this.comboBox4.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.comboBox4.RoundingIncrement = 1E-08;
		this.comboBox4.Separator = ".";
		((System.Windows.Forms.Control)this.comboBox4).Tag = "Material";
		this.comboBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.comboBox4.TextBoxMode = false;
		((System.Windows.Forms.ComboBox)this.comboBox4).SelectedIndexChanged += new System.EventHandler(comboBox4_SelectedIndexChanged);
		((System.Windows.Forms.Control)this.comboBox1).BackColor = System.Drawing.SystemColors.Window;
		this.comboBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.comboBox1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.comboBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.comboBox1.Complex = false;
		this.comboBox1.ComplexSpaceSeparator = false;
		this.comboBox1.ComplexUnitOnEnd = false;
		this.comboBox1.CorrectValue = "";
		this.comboBox1.DataType = REX.Controls.Common.EControlType.LIST;
		((System.Windows.Forms.ComboBox)this.comboBox1).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		((System.Windows.Forms.ComboBox)this.comboBox1).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox1.DropDownWidthLimit = 400;
		this.comboBox1.Epsilon = 0.0;
		((System.Windows.Forms.ListControl)this.comboBox1).FormattingEnabled = true;
		this.comboBox1.InvalidCharacters = "";
		this.comboBox1.ListValidation = false;
		componentResourceManager.ApplyResources(this.comboBox1, "comboBox1");
		this.comboBox1.MaxTokens = 0;
		this.comboBox1.MinTokens = 0;
		this.comboBox1.Name = "comboBox1";
		this.comboBox1.OnDisableAction = REX.Controls.Common.EOnDisable.BACKGROUND;
		this.comboBox1.OriginalTextOnEnter = false;
		this.comboBox1.RangeMax = 0.0;
		this.comboBox1.RangeMin = 0.0;
		this.comboBox1.RememberCorrect = false;
		this.comboBox1.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.comboBox1.RoundingIncrement = 1E-08;
		this.comboBox1.Separator = ".";
		this.comboBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.comboBox1.TextBoxMode = false;
		((System.Windows.Forms.ComboBox)this.comboBox1).SelectedIndexChanged += new System.EventHandler(comboBox1_SelectedIndexChanged);
		((System.Windows.Forms.Control)this.comboBox2).BackColor = System.Drawing.SystemColors.Window;
		this.comboBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.comboBox2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.comboBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.comboBox2.Complex = false;
		this.comboBox2.ComplexSpaceSeparator = false;
		this.comboBox2.ComplexUnitOnEnd = false;
		this.comboBox2.CorrectValue = "";
		this.comboBox2.DataType = REX.Controls.Common.EControlType.LIST;
		((System.Windows.Forms.ComboBox)this.comboBox2).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		((System.Windows.Forms.ComboBox)this.comboBox2).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox2.DropDownWidthLimit = 400;
		this.comboBox2.Epsilon = 0.0;
		((System.Windows.Forms.ListControl)this.comboBox2).FormattingEnabled = true;
		this.comboBox2.InvalidCharacters = "";
		this.comboBox2.ListValidation = false;
		componentResourceManager.ApplyResources(this.comboBox2, "comboBox2");
		this.comboBox2.MaxTokens = 0;
		this.comboBox2.MinTokens = 0;
		this.comboBox2.Name = "comboBox2";
		this.comboBox2.OnDisableAction = REX.Controls.Common.EOnDisable.BACKGROUND;
		this.comboBox2.OriginalTextOnEnter = false;
		this.comboBox2.RangeMax = 0.0;
		this.comboBox2.RangeMin = 0.0;
		this.comboBox2.RememberCorrect = false;
		this.comboBox2.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.comboBox2.RoundingIncrement = 1E-08;
		this.comboBox2.Separator = ".";
		this.comboBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.comboBox2.TextBoxMode = false;
		((System.Windows.Forms.ComboBox)this.comboBox2).SelectedIndexChanged += new System.EventHandler(comboBox2_SelectedIndexChanged);
		componentResourceManager.ApplyResources(this.label3, "label3");
		((System.Windows.Forms.Control)this.label3).Name = "label3";
		componentResourceManager.ApplyResources(this.label9, "label9");
		((System.Windows.Forms.Control)this.label9).Name = "label9";
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.grpAntiShrinkDistr);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.edAddStirDiam);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.edAddBarDiam);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.label24);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.comboBox11);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.pictureBox1);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.label22);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.label21);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.label20);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.label19);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.label18);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.label2);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.comboBox10);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.comboBox8);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.comboBox7);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.comboBox5);
		((System.Windows.Forms.Control)this.groupBox2).Controls.Add(this.checkBox1);
		componentResourceManager.ApplyResources(this.groupBox2, "groupBox2");
		((System.Windows.Forms.Control)this.groupBox2).Name = "groupBox2";
		this.groupBox2.TabStop = false;
		((System.Windows.Forms.Control)this.grpAntiShrinkDistr).Controls.Add(this.rexIndexLabel1);
		((System.Windows.Forms.Control)this.grpAntiShrinkDistr).Controls.Add(this.chkDifAddStirDistr);
		((System.Windows.Forms.Control)this.grpAntiShrinkDistr).Controls.Add(this.edAddStirSa);
		componentResourceManager.ApplyResources(this.grpAntiShrinkDistr, "grpAntiShrinkDistr");
		((System.Windows.Forms.Control)this.grpAntiShrinkDistr).Name = "grpAntiShrinkDistr";
		this.grpAntiShrinkDistr.TabStop = false;
		componentResourceManager.ApplyResources(this.rexIndexLabel1, "rexIndexLabel1");
		this.rexIndexLabel1.IndexCoeff = 0.9;
		this.rexIndexLabel1.LeftAlign = false;
		((System.Windows.Forms.Control)this.rexIndexLabel1).Name = "rexIndexLabel1";
		componentResourceManager.ApplyResources(this.chkDifAddStirDistr, "chkDifAddStirDistr");
		((System.Windows.Forms.Control)this.chkDifAddStirDistr).Name = "chkDifAddStirDistr";
		((System.Windows.Forms.ButtonBase)this.chkDifAddStirDistr).UseVisualStyleBackColor = true;
		this.chkDifAddStirDistr.CheckedChanged += new System.EventHandler(chkDifAddStirDistr_CheckedChanged);
		((System.Windows.Forms.Control)this.edAddStirSa).BackColor = System.Drawing.SystemColors.Window;
		this.edAddStirSa.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.edAddStirSa.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.edAddStirSa.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		this.edAddStirSa.Complex = false;
		this.edAddStirSa.ComplexSpaceSeparator = false;
		this.edAddStirSa.ComplexUnitOnEnd = false;
		this.edAddStirSa.CorrectValue = "";
		this.edAddStirSa.DataType = REX.Controls.Common.EControlType.NUM;
		this.edAddStirSa.Epsilon = 0.0;
		this.edAddStirSa.InvalidCharacters = "";
		componentResourceManager.ApplyResources(this.edAddStirSa, "edAddStirSa");
		this.edAddStirSa.MaxTokens = 0;
		this.edAddStirSa.MinTokens = 0;
		((System.Windows.Forms.Control)this.edAddStirSa).Name = "edAddStirSa";
		this.edAddStirSa.OnDisableAction = REX.Controls.Common.EOnDisable.BACKGROUND;
		this.edAddStirSa.OriginalTextOnEnter = false;
		this.edAddStirSa.RangeMax = 0.0;
		this.edAddStirSa.RangeMin = 0.0;
		this.edAddStirSa.RememberCorrect = true;
		this.edAddStirSa.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.edAddStirSa.RoundingIncrement = 0.01;
		this.edAddStirSa.Separator = ".";
		((System.Windows.Forms.Control)this.edAddStirSa).Tag = "UC_Spacing";
		((System.Windows.Forms.Control)this.edAddStirDiam).BackColor = System.Drawing.SystemColors.Window;
		this.edAddStirDiam.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.edAddStirDiam.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.edAddStirDiam.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		this.edAddStirDiam.Complex = false;
		this.edAddStirDiam.ComplexSpaceSeparator = false;
		this.edAddStirDiam.ComplexUnitOnEnd = false;
		this.edAddStirDiam.CorrectValue = "";
		this.edAddStirDiam.DataType = REX.Controls.Common.EControlType.NUM;
		this.edAddStirDiam.Epsilon = 0.0;
		this.edAddStirDiam.InvalidCharacters = "";
		componentResourceManager.ApplyResources(this.edAddStirDiam, "edAddStirDiam");
		this.edAddStirDiam.MaxTokens = 0;
		this.edAddStirDiam.MinTokens = 0;
		((System.Windows.Forms.Control)this.edAddStirDiam).Name = "edAddStirDiam";
		this.edAddStirDiam.OnDisableAction = REX.Controls.Common.EOnDisable.NONE;
		this.edAddStirDiam.OriginalTextOnEnter = false;
		this.edAddStirDiam.RangeMax = 0.0;
		this.edAddStirDiam.RangeMin = 0.0;
		this.edAddStirDiam.RememberCorrect = true;
		this.edAddStirDiam.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.edAddStirDiam.RoundingIncrement = 0.01;
		this.edAddStirDiam.Separator = ".";
		((System.Windows.Forms.Control)this.edAddStirDiam).Tag = "UC_BarDiameter";
		((System.Windows.Forms.Control)this.edAddBarDiam).BackColor = System.Drawing.SystemColors.Window;
		this.edAddBarDiam.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.edAddBarDiam.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.edAddBarDiam.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		this.edAddBarDiam.Complex = false;
		this.edAddBarDiam.ComplexSpaceSeparator = false;
		this.edAddBarDiam.ComplexUnitOnEnd = false;
		this.edAddBarDiam.CorrectValue = "";
		this.edAddBarDiam.DataType = REX.Controls.Common.EControlType.NUM;
		this.edAddBarDiam.Epsilon = 0.0;
		this.edAddBarDiam.InvalidCharacters = "";
		componentResourceManager.ApplyResources(this.edAddBarDiam, "edAddBarDiam");
		this.edAddBarDiam.MaxTokens = 0;
		this.edAddBarDiam.MinTokens = 0;
		((System.Windows.Forms.Control)this.edAddBarDiam).Name = "edAddBarDiam";
		this.edAddBarDiam.OnDisableAction = REX.Controls.Common.EOnDisable.NONE;
		this.edAddBarDiam.OriginalTextOnEnter = false;
		this.edAddBarDiam.RangeMax = 0.0;
		this.edAddBarDiam.RangeMin = 0.0;
		this.edAddBarDiam.RememberCorrect = true;
		this.edAddBarDiam.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.edAddBarDiam.RoundingIncrement = 0.01;
		this.edAddBarDiam.Separator = ".";
		((System.Windows.Forms.Control)this.edAddBarDiam).Tag = "UC_BarDiameter";
		componentResourceManager.ApplyResources(this.label24, "label24");
		((System.Windows.Forms.Control)this.label24).Name = "label24";
		((System.Windows.Forms.Control)this.comboBox11).BackColor = System.Drawing.SystemColors.Window;
		this.comboBox11.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.comboBox11.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.comboBox11.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.comboBox11.Complex = false;
		this.comboBox11.ComplexSpaceSeparator = false;
		this.comboBox11.ComplexUnitOnEnd = false;
		this.comboBox11.CorrectValue = "";
		this.comboBox11.DataType = REX.Controls.Common.EControlType.LIST;
		((System.Windows.Forms.ComboBox)this.comboBox11).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		((System.Windows.Forms.ComboBox)this.comboBox11).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox11.DropDownWidthLimit = 400;
		this.comboBox11.Epsilon = 0.0;
		((System.Windows.Forms.ListControl)this.comboBox11).FormattingEnabled = true;
		this.comboBox11.InvalidCharacters = "";
		this.comboBox11.ListValidation = false;
		componentResourceManager.ApplyResources(this.comboBox11, "comboBox11");
		this.comboBox11.MaxTokens = 0;
		this.comboBox11.MinTokens = 0;
		this.comboBox11.Name = "comboBox11";
		this.comboBox11.OnDisableAction = REX.Controls.Common.EOnDisable.BACKGROUND;
		this.comboBox11.OriginalTextOnEnter = false;
		this.comboBox11.RangeMax = 0.0;
		this.comboBox11.RangeMin = 0.0;
		this.comboBox11.RememberCorrect = false;
		this.comboBox11.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.comboBox11.RoundingIncrement = 1E-08;
		this.comboBox11.Separator = ".";
		this.comboBox11.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.comboBox11.TextBoxMode = false;
		((System.Windows.Forms.ComboBox)this.comboBox11).SelectedIndexChanged += new System.EventHandler(comboBox11_SelectedIndexChanged);
		((System.Windows.Forms.Control)this.pictureBox1).BackColor = System.Drawing.Color.White;
		componentResourceManager.ApplyResources(this.pictureBox1, "pictureBox1");
		((System.Windows.Forms.Control)this.pictureBox1).Name = "pictureBox1";
		this.pictureBox1.TabStop = false;
		componentResourceManager.ApplyResources(this.label22, "label22");
		((System.Windows.Forms.Control)this.label22).Name = "label22";
		componentResourceManager.ApplyResources(this.label21, "label21");
		((System.Windows.Forms.Control)this.label21).Name = "label21";
		componentResourceManager.ApplyResources(this.label20, "label20");
		((System.Windows.Forms.Control)this.label20).Name = "label20";
		componentResourceManager.ApplyResources(this.label19, "label19");
		((System.Windows.Forms.Control)this.label19).Name = "label19";
		componentResourceManager.ApplyResources(this.label18, "label18");
		((System.Windows.Forms.Control)this.label18).Name = "label18";
		componentResourceManager.ApplyResources(this.label2, "label2");
		((System.Windows.Forms.Control)this.label2).Name = "label2";
		((System.Windows.Forms.Control)this.comboBox10).BackColor = System.Drawing.SystemColors.Window;
		this.comboBox10.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.comboBox10.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.comboBox10.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.comboBox10.Complex = false;
		this.comboBox10.ComplexSpaceSeparator = false;
		this.comboBox10.ComplexUnitOnEnd = false;
		this.comboBox10.CorrectValue = "";
		this.comboBox10.DataType = REX.Controls.Common.EControlType.LIST;
		((System.Windows.Forms.ComboBox)this.comboBox10).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		((System.Windows.Forms.ComboBox)this.comboBox10).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox10.DropDownWidthLimit = 400;
		this.comboBox10.Epsilon = 0.0;
		((System.Windows.Forms.ListControl)this.comboBox10).FormattingEnabled = true;
		this.comboBox10.InvalidCharacters = "";
		this.comboBox10.ListValidation = false;
		componentResourceManager.ApplyResources(this.comboBox10, "comboBox10");
		this.comboBox10.MaxTokens = 0;
		this.comboBox10.MinTokens = 0;
		this.comboBox10.Name = "comboBox10";
		this.comboBox10.OnDisableAction = REX.Controls.Common.EOnDisable.BACKGROUND;
		this.comboBox10.OriginalTextOnEnter = false;
		this.comboBox10.RangeMax = 0.0;
		this.comboBox10.RangeMin = 0.0;
		this.comboBox10.RememberCorrect = false;
		this.comboBox10.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.comboBox10.RoundingIncrement = 1E-08;
		this.comboBox10.Separator = ".";
		((System.Windows.Forms.Control)this.comboBox10).Tag = "Material";
		this.comboBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.comboBox10.TextBoxMode = false;
		((System.Windows.Forms.ComboBox)this.comboBox10).SelectedIndexChanged += new System.EventHandler(comboBox10_SelectedIndexChanged);
		((System.Windows.Forms.Control)this.comboBox8).BackColor = System.Drawing.SystemColors.Window;
		this.comboBox8.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.comboBox8.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.comboBox8.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.comboBox8.Complex = false;
		this.comboBox8.ComplexSpaceSeparator = false;
		this.comboBox8.ComplexUnitOnEnd = false;
		this.comboBox8.CorrectValue = "";
		this.comboBox8.DataType = REX.Controls.Common.EControlType.LIST;
		((System.Windows.Forms.ComboBox)this.comboBox8).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		((System.Windows.Forms.ComboBox)this.comboBox8).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox8.DropDownWidthLimit = 400;
		this.comboBox8.Epsilon = 0.0;
		((System.Windows.Forms.ListControl)this.comboBox8).FormattingEnabled = true;
		this.comboBox8.InvalidCharacters = "";
		this.comboBox8.ListValidation = false;
		componentResourceManager.ApplyResources(this.comboBox8, "comboBox8");
		this.comboBox8.MaxTokens = 0;
		this.comboBox8.MinTokens = 0;
		this.comboBox8.Name = "comboBox8";
		this.comboBox8.OnDisableAction = REX.Controls.Common.EOnDisable.BACKGROUND;
		this.comboBox8.OriginalTextOnEnter = false;
		this.comboBox8.RangeMax = 0.0;
		this.comboBox8.RangeMin = 0.0;
		this.comboBox8.RememberCorrect = false;
		this.comboBox8.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.comboBox8.RoundingIncrement = 1E-08;
		this.comboBox8.Separator = ".";
		this.comboBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.comboBox8.TextBoxMode = false;
		((System.Windows.Forms.ComboBox)this.comboBox8).SelectedIndexChanged += new System.EventHandler(comboBox8_SelectedIndexChanged);
		((System.Windows.Forms.Control)this.comboBox7).BackColor = System.Drawing.SystemColors.Window;
		this.comboBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.comboBox7.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.comboBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.comboBox7.Complex = false;
		this.comboBox7.ComplexSpaceSeparator = false;
		this.comboBox7.ComplexUnitOnEnd = false;
		this.comboBox7.CorrectValue = "";
		this.comboBox7.DataType = REX.Controls.Common.EControlType.LIST;
		((System.Windows.Forms.ComboBox)this.comboBox7).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		((System.Windows.Forms.ComboBox)this.comboBox7).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox7.DropDownWidthLimit = 400;
		this.comboBox7.Epsilon = 0.0;
		((System.Windows.Forms.ListControl)this.comboBox7).FormattingEnabled = true;
		this.comboBox7.InvalidCharacters = "";
		this.comboBox7.ListValidation = false;
		componentResourceManager.ApplyResources(this.comboBox7, "comboBox7");
		this.comboBox7.MaxTokens = 0;
		this.comboBox7.MinTokens = 0;
		this.comboBox7.Name = "comboBox7";
		this.comboBox7.OnDisableAction = REX.Controls.Common.EOnDisable.BACKGROUND;
		this.comboBox7.OriginalTextOnEnter = false;
		this.comboBox7.RangeMax = 0.0;
		this.comboBox7.RangeMin = 0.0;
		this.comboBox7.RememberCorrect = false;
		this.comboBox7.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.comboBox7.RoundingIncrement = 1E-08;
		this.comboBox7.Separator = ".";
		((System.Windows.Forms.Control)this.comboBox7).Tag = "Material";
		this.comboBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.comboBox7.TextBoxMode = false;
		((System.Windows.Forms.ComboBox)this.comboBox7).SelectedIndexChanged += new System.EventHandler(comboBox7_SelectedIndexChanged);
		((System.Windows.Forms.Control)this.comboBox5).BackColor = System.Drawing.SystemColors.Window;
		this.comboBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		this.comboBox5.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		this.comboBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		this.comboBox5.Complex = false;
		this.comboBox5.ComplexSpaceSeparator = false;
		this.comboBox5.ComplexUnitOnEnd = false;
		this.comboBox5.CorrectValue = "";
		this.comboBox5.DataType = REX.Controls.Common.EControlType.LIST;
		((System.Windows.Forms.ComboBox)this.comboBox5).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		((System.Windows.Forms.ComboBox)this.comboBox5).DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox5.DropDownWidthLimit = 400;
		this.comboBox5.Epsilon = 0.0;
		((System.Windows.Forms.ListControl)this.comboBox5).FormattingEnabled = true;
		this.comboBox5.InvalidCharacters = "";
		this.comboBox5.ListValidation = false;
		componentResourceManager.ApplyResources(this.comboBox5, "comboBox5");
		this.comboBox5.MaxTokens = 0;
		this.comboBox5.MinTokens = 0;
		this.comboBox5.Name = "comboBox5";
		this.comboBox5.OnDisableAction = REX.Controls.Common.EOnDisable.BACKGROUND;
		this.comboBox5.OriginalTextOnEnter = false;
		this.comboBox5.RangeMax = 0.0;
		this.comboBox5.RangeMin = 0.0;
		this.comboBox5.RememberCorrect = false;
		this.comboBox5.RoundingFractional = REX.Controls.Common.EFractialRound.All;
		this.comboBox5.RoundingIncrement = 1E-08;
		this.comboBox5.Separator = ".";
		this.comboBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		this.comboBox5.TextBoxMode = false;
		((System.Windows.Forms.ComboBox)this.comboBox5).SelectedIndexChanged += new System.EventHandler(comboBox5_SelectedIndexChanged);
		componentResourceManager.ApplyResources(this.checkBox1, "checkBox1");
		this.checkBox1.Checked = true;
		this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
		((System.Windows.Forms.Control)this.checkBox1).Name = "checkBox1";
		((System.Windows.Forms.ButtonBase)this.checkBox1).UseVisualStyleBackColor = true;
		this.checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
		this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
		componentResourceManager.ApplyResources(this.imageList1, "imageList1");
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
		componentResourceManager.ApplyResources(this.imageList2, "imageList2");
		this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
		componentResourceManager.ApplyResources(this, "$this");
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(this.groupBox2);
		base.Controls.Add(this.groupBox1);
		base.Name = "UserControlStirrup";
		((System.Windows.Forms.Control)this.groupBox1).ResumeLayout(false);
		((System.Windows.Forms.Control)this.groupBox1).PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
		((System.Windows.Forms.Control)this.groupBox2).ResumeLayout(false);
		((System.Windows.Forms.Control)this.groupBox2).PerformLayout();
		((System.Windows.Forms.Control)this.grpAntiShrinkDistr).ResumeLayout(false);
		((System.Windows.Forms.Control)this.grpAntiShrinkDistr).PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
		((System.Windows.Forms.Control)this).ResumeLayout(false);
	}
}
