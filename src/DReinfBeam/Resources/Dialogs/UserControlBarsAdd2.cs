/*
 * Edits the extra bars placed at the left and right support of one selected span, keeping per-span
 * values in the arrays of m_Data.FormsAdd2 (cntAdd). SetDialog has to run first: it binds the
 * data, registers the unit edit boxes with the DFM, fills the combos and selects a span, and
 * m_Initialize stays false until it ends so handlers skip redraws. Changing updnSpan goes through
 * updnSpan_ValueChanged to SetDataChangeSpan, which copies the stored values of that span into the
 * controls, while edits flow back through the change handlers into the arrays. A support belongs
 * to two spans, so each left-side change is copied into the previous span's right side and each
 * right-side change into the next span's left side. Counts, cover and stirrup data come from
 * sibling panels on the Extension, and userControlDraw is asked to redraw layout 4 for the span.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Structural.Concrete;
using REX.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DReinfBeam.Resources.Images;
using REX.DReinfBeam.Resources.Strings;

namespace REX.DReinfBeam.Resources.Dialogs;
using Images = REX.DReinfBeam.Resources.Images.Images;

internal class UserControlBarsAdd2 : REXExtensionControl
{
	/// <summary>
	/// While false, handlers still store values but skip every userControlDraw.SetLayout call, and
	/// SetNumberSpan does nothing; updnSpan_ValueChanged also clears it for the length of a span
	/// reload.
	/// </summary>
	private bool m_Initialize;

	/// <summary>
	/// Set by editBoxChangeValue once one of the four length boxes has stored a value;
	/// editBoxLostFocus reads it to decide on a redraw and then clears it.
	/// </summary>
	private bool m_ChangeValue;

	/// <summary>
	/// Kept equal to updnSpan.Value by updnSpan_ValueChanged; any value below 1 makes
	/// GetCurrentSpan fail, so every per-span handler then skips its work.
	/// </summary>
	private int m_NumberSpan;

	/// <summary>
	/// Gates whether the steel combos and the tagged combos in InitializeTextReadOnly may be
	/// enabled; it is assigned only in the constructor and in SetDialog, and SetDialog only ever
	/// sets it to true.
	/// </summary>
	private bool bGalrivo;

	/// <summary>
	/// Stays null until SetDialog runs; SetData checks for this before touching any array.
	/// </summary>
	private Data m_Data;

	/// <summary>
	/// The edit boxes are registered with it in SetDialog; their values are read and written
	/// through GetDataBase and SetDataBase, and its Ok and LostFocus events drive the two length
	/// handlers.
	/// </summary>
	private REXDFM m_Dfm;

	/// <summary>
	/// Per-span arrays indexed by the 0-based span; side 1 is the left support, 2 the middle and 3
	/// the right support of that span.
	/// </summary>
	private Data.UserCntrlBarAdd cntAdd;

	/// <summary>
	/// Keyed 0 to 13 and rebuilt whenever InitializeComboBoxes runs; InitializePictureBoxAll draws
	/// only keys 1, 2, 3, 7 and 8.
	/// </summary>
	private Dictionary<ushort, Image> images1;

	/// <summary>
	/// Same keys as images1; each of its pictures is drawn in place of the images1 picture with the
	/// same key.
	/// </summary>
	private Dictionary<ushort, Image> images2;

	/// <summary>
	/// Designer container released in Dispose.
	/// </summary>
	private IContainer components;

	private GroupBox groupBox1;

	private UserComboBox cboLeftBarMaterial;

	private UserComboBox cboLeftBar;

	private UserComboBox cboLeftBarHook;

	private CheckBox chkLeftBar;

	private REXPictureBox pictureBox1;

	private Label label5;

	private Label label4;

	private Label label2;

	private Label label1;

	private Label label3;

	private GroupBox groupBox3;

	private CheckBox chkRightBar;

	private REXPictureBox pictureBox3;

	private Label label26;

	private Label label27;

	private Label label28;

	private Label label29;

	private Label label30;

	private UserComboBox cboRightBarMat;

	private UserComboBox cboRightBar;

	private UserComboBox cboRightBarHook;

	private GroupBox groupBox4;

	private Label label35;

	private Label label31;

	/// <summary>
	/// Picks the span, counted from 1; its Maximum is the number of spans and its ValueChanged
	/// reloads the whole panel.
	/// </summary>
	private NumericUpDown updnSpan;

	/// <summary>
	/// Read-only, so the count changes only through the arrows, in steps of the barStep set by
	/// SetBarsCountTop.
	/// </summary>
	private NumericUpDown updnLeftBar;

	private NumericUpDown updnRightBar;

	private Label label40;

	private Label label13;

	private Label label34;

	private Label label23;

	private Label label41;

	private Label label45;

	private Label label44;

	private Label label43;

	private Label label42;

	private Label label39;

	private Label label25;

	private Label label6;

	private Label label11;

	private Label label12;

	/// <summary>
	/// edLl1 and edLr1 edit LenL1 and LenR1 of the left support; edLl3 and edLr3 edit LenL3 and
	/// LenR3 of the right support.
	/// </summary>
	private REXEditBox edLr1;

	private REXEditBox edLl1;

	/// <summary>
	/// Stays disabled (InitializeComboBoxes) and only shows the diameter of the selected bar,
	/// written by ControlComboSteel.
	/// </summary>
	private REXEditBox edDiam1;

	/// <summary>
	/// Shows the length of the current span from GetGeomSpanSupp; InitializeTextSpan disables it.
	/// </summary>
	private REXEditBox edSpanLen;

	private REXEditBox edLr3;

	private REXEditBox edLl3;

	private REXEditBox edDiam3;

	private REXIndexLabel rexIndexLabel1;

	private REXEditBox edLpMax;

	private Label label22;

	private REXIndexLabel rilSpanLen;

	/// <summary>
	/// bGalrivo starts true only on IntelliCAD. SetDialog may also set it.
	/// </summary>
	public UserControlBarsAdd2(REXExtension Ext)
		: base(Ext)
	{
		m_Initialize = false;
		bGalrivo = base.ThisExtension.Context.Product.Type == REXInterfaceType.rit_IntelliCAD;
		// The designer assigns Checked on both checkboxes before it attaches CheckedChanged, so
		// the checkbox handlers, which need cntAdd, do not run during construction.
		InitializeComponent();
		m_Dfm = base.ThisExtension.DFM;
		// Both dictionaries start empty and are filled by InitializeComboBoxes during SetDialog.
		images1 = new Dictionary<ushort, Image>();
		images2 = new Dictionary<ushort, Image>();
	}

	public void SetLayout()
	{
		REXTools.UpdateUnitName(base.ThisExtension, this);
	}

	/// <summary>
	/// m_Initialize stays false while controls are filled, so change handlers do not redraw.
	/// InitializeTextSpan runs before the counts are read because it clamps m_NumberSpan to at
	/// least 1, which keeps index m_NumberSpan - 1 valid. SetBarsCountTop runs last, after the
	/// spinner range of 300, and replaces these counts with snapped values.
	/// </summary>
	public void SetDialog()
	{
		m_Initialize = false;
		// Widening every spinner to 0..300 and resetting updnSpan to 0 keeps the later Value
		// assignments inside range; updnSpan_ValueChanged ignores 0, so this reset does not load a
		// span.
		updnSpan.Minimum = 0m;
		updnLeftBar.Minimum = 0m;
		updnRightBar.Minimum = 0m;
		updnSpan.Maximum = 300m;
		updnLeftBar.Maximum = 300m;
		updnRightBar.Maximum = 300m;
		updnSpan.Value = 0m;
		// Data is fetched from the extension on every call, so SetDialog picks up a replaced Data
		// object.
		m_Data = ((Extension)base.ThisExtension).Data;
		cntAdd = m_Data.FormsAdd2;
		// Outside IntelliCAD, the content generator also enables the steel-grade combos.
		if (base.ThisExtension.Context.Product.Type != REXInterfaceType.rit_IntelliCAD && m_Data.UsingContentGenerator)
		{
			bGalrivo = true;
		}
		// SpanBars is the 1-based span saved by SetData, so the panel reopens on the span that was
		// last shown.
		m_NumberSpan = cntAdd.SpanBars;
		m_Dfm.AddUnitObject(edLl1, EUnitType.ut_StructureDim, 1);
		m_Dfm.AddUnitObject(edLr1, EUnitType.ut_StructureDim, 1);
		m_Dfm.AddUnitObject(edLl3, EUnitType.ut_StructureDim, 1);
		m_Dfm.AddUnitObject(edLr3, EUnitType.ut_StructureDim, 1);
		m_Dfm.AddUnitObject(edSpanLen, EUnitType.ut_StructureDim, 1);
		m_Dfm.AddUnitObject(edDiam1, EUnitType.ut_BarDiameter, 1);
		m_Dfm.AddUnitObject(edDiam3, EUnitType.ut_BarDiameter, 1);
		// InitializeComboBoxes reads InfoData, so it must follow the assignment of m_Data above.
		InitializeComboBoxes();
		InitializeTextSpan();
		// Each group box is greyed out or enabled according to its checkbox before the counts are
		// loaded.
		InitializeTextReadOnly(groupBox1.Controls, chkLeftBar.Checked);
		InitializeTextReadOnly(groupBox3.Controls, chkRightBar.Checked);
		// Assigning Value fires updnLeftBar_ValueChanged, which writes the count back into Count1
		// and copies it to the previous span's Count3.
		updnLeftBar.Value = m_Data.FormsAdd2.Count1[m_NumberSpan - 1];
		updnRightBar.Value = m_Data.FormsAdd2.Count3[m_NumberSpan - 1];
		// Both handlers find the span to update through m_NumberSpan, not through the sender.
		m_Dfm.ControlUnitObjectOk += editBoxChangeValue;
		m_Dfm.ControlUnitObjectLostFocus += editBoxLostFocus;
		m_Initialize = true;
		// SetBarsCountTop reads the top count from userControlBarsMain, so that panel must already
		// hold its data when SetDialog runs.
		SetBarsCountTop();
	}

	/// <summary>
	/// Writes the chosen object names per span. Hook, bar and parameter entries must be set for
	/// every span up to numSpan, since their Name is read unguarded.
	/// </summary>
	public void SetData()
	{
		if (null != m_Data)
		{
			// Saving the 1-based span here lets the next SetDialog reopen on it.
			cntAdd.SpanBars = m_NumberSpan;
			// The left hook name goes to entries 1 and 8, the left bar to 2 and 7 and the left
			// steel to 4 and 5, while the right side fills 12, 11 and 9.
			for (int i = 0; i < cntAdd.numSpan; i++)
			{
				cntAdd.Cntr_FamiliesIndx1[i] = cntAdd.Hook1[i].Name;
				cntAdd.Cntr_FamiliesIndx8[i] = cntAdd.Hook1[i].Name;
				cntAdd.Cntr_FamiliesIndx12[i] = cntAdd.Hook3[i].Name;
				cntAdd.Cntr_FamiliesIndx2[i] = cntAdd.Rebar1[i].Name;
				cntAdd.Cntr_FamiliesIndx7[i] = cntAdd.Rebar1[i].Name;
				cntAdd.Cntr_FamiliesIndx11[i] = cntAdd.Rebar3[i].Name;
				cntAdd.Cntr_FamiliesIndx4[i] = cntAdd.ParamBar1[i].Material.Name;
				cntAdd.Cntr_FamiliesIndx5[i] = cntAdd.ParamBar1[i].Material.Name;
				cntAdd.Cntr_FamiliesIndx9[i] = cntAdd.ParamBar3[i].Material.Name;
			}
		}
	}

	/// <summary>
	/// Enabling reloads the whole panel through SetDialog. Disabling paints every non-group control
	/// with the window colour.
	/// </summary>
	public void EnableControls(bool Enable)
	{
		if (Enable)
		{
			// Only the three group boxes are direct children; their own controls are set up again
			// by InitializeTextReadOnly inside SetDialog.
			foreach (object control in base.Controls)
			{
				((Control)control).Enabled = true;
			}
			SetDialog();
			return;
		}
		// Disabling a container also disables its child controls in Windows Forms, so switching
		// off the three group boxes turns off the whole panel.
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
	/// Reapplies the stored hook index and returns that item. It returns null when the combo has no
	/// selection.
	/// </summary>
	private REXHook GetHooks1(int numberSpan)
	{
		// The guard tests the current selection, so a combo cleared to -1 yields null even when a
		// stored index exists.
		if (cboLeftBarHook.SelectedItem != null)
		{
			// Called from cboLeftBarHook_SelectedIndexChanged after the same index was stored, so
			// this assignment changes nothing and does not fire the handler again.
			cboLeftBarHook.SelectedIndex = cntAdd.Cntr_ComboIndx1[numberSpan];
			return cboLeftBarHook.SelectedItem as REXHook;
		}
		return null;
	}

	/// <summary>
	/// Same pattern as GetHooks1 for the right hook combo, using Cntr_ComboIndx12.
	/// </summary>
	private REXHook GetHooks3(int numberSpan)
	{
		if (cboRightBarHook.SelectedItem != null)
		{
			cboRightBarHook.SelectedIndex = cntAdd.Cntr_ComboIndx12[numberSpan];
			return cboRightBarHook.SelectedItem as REXHook;
		}
		return null;
	}

	/// <summary>
	/// Same pattern for the left bar combo, using Cntr_ComboIndx2.
	/// </summary>
	private REXBar GetRebar1(int numberSpan)
	{
		if (cboLeftBar.SelectedItem != null)
		{
			cboLeftBar.SelectedIndex = cntAdd.Cntr_ComboIndx2[numberSpan];
			return cboLeftBar.SelectedItem as REXBar;
		}
		return null;
	}

	/// <summary>
	/// Same pattern for the right bar combo, using Cntr_ComboIndx11.
	/// </summary>
	private REXBar GetRebar3(int numberSpan)
	{
		if (cboRightBar.SelectedItem != null)
		{
			cboRightBar.SelectedIndex = cntAdd.Cntr_ComboIndx11[numberSpan];
			return cboRightBar.SelectedItem as REXBar;
		}
		return null;
	}

	/// <summary>
	/// Unlike the hook and bar getters, this reads the current selection directly and does not
	/// reapply a stored index.
	/// </summary>
	private REXBarParam GetSteel1(int numberSpan)
	{
		return cboLeftBarMaterial.SelectedItem as REXBarParam;
	}

	private REXBarParam GetSteel3(int numberSpan)
	{
		return cboRightBarMat.SelectedItem as REXBarParam;
	}

	/// <summary>
	/// Snaps every span's top extra-bar counts to a whole multiple of barStep, which is one less than
	/// the main top count. With barStep = 3: 7 becomes 6, 2 becomes 3, 9 stays 9, and a stored 0 first
	/// becomes 3. The spinners then step by barStep, from barStep up to 50 × barStep (3 to 150 here).
	/// </summary>
	public void SetBarsCountTop()
	{
		int barStep = ((Extension)base.ThisExtension).userControlBarsMain.GetCountTop - 1;
		for (int span = 0; span < m_Data.GeomData.GeomNumberSpan; span++)
		{
			// Replacing 0 with barStep makes the ratio exactly 1, so the zero count ends as one
			// step rather than going through the truncation below.
			if (cntAdd.Count1[span] == 0)
			{
				cntAdd.Count1[span] = barStep;
			}
			double ratio = cntAdd.Count1[span] / (double)barStep;
			// The cast truncates, so 7 / 3 = 2.33 gives 2 and the count becomes 2 × 3 = 6.
			int steps = (int)ratio;
			// A count below one step truncates to 0 and is raised to a single step, so 2 / 3 =
			// 0.67 becomes 3.
			if (0 == steps)
			{
				steps = 1;
			}
			// Exact multiples keep their value, so 9 / 3 = 3.0 is left unchanged.
			if (steps != ratio)
			{
				cntAdd.Count1[span] = steps * barStep;
			}
			if (cntAdd.Count3[span] == 0)
			{
				cntAdd.Count3[span] = barStep;
			}
			ratio = cntAdd.Count3[span] / (double)barStep;
			steps = (int)ratio;
			if (0 == steps)
			{
				steps = 1;
			}
			if (steps != ratio)
			{
				cntAdd.Count3[span] = steps * barStep;
			}
		}
		// Increment is set first because Minimum and Maximum are derived from it on the lines
		// below.
		updnLeftBar.Increment = barStep;
		updnRightBar.Increment = barStep;
		updnLeftBar.Minimum = updnLeftBar.Increment * 1m;
		updnRightBar.Minimum = updnRightBar.Increment * 1m;
		updnLeftBar.Maximum = updnLeftBar.Increment * 50m;
		updnRightBar.Maximum = updnRightBar.Increment * 50m;
		// These Value assignments fire the count handlers, which write the same counts back and
		// copy them to the neighbouring spans.
		if (GetCurrentSpan(out var currentSpan))
		{
			updnLeftBar.Value = cntAdd.Count1[currentSpan];
			updnRightBar.Value = cntAdd.Count3[currentSpan];
		}
	}

	/// <summary>
	/// Same snapping as SetBarsCountTop, applied to Count2 against the main bottom count minus one.
	/// It does not touch the spinners.
	/// </summary>
	public void SetBarsCountBot()
	{
		// Count2 belongs to the middle bars; this control has no spinner for it, so only the
		// stored values are snapped.
		int barStep = ((Extension)base.ThisExtension).userControlBarsMain.GetCountBot - 1;
		for (int i = 0; i < m_Data.GeomData.GeomNumberSpan; i++)
		{
			if (cntAdd.Count2[i] == 0)
			{
				cntAdd.Count2[i] = barStep;
			}
			double ratio = cntAdd.Count2[i] / (double)barStep;
			int steps = (int)ratio;
			if (0 == steps)
			{
				steps = 1;
			}
			if (steps != ratio)
			{
				cntAdd.Count2[i] = steps * barStep;
			}
		}
	}

	public void SetSpanQuantity(int qnt)
	{
		// Lowering Maximum below the current Value makes NumericUpDown reduce Value to Maximum,
		// which fires updnSpan_ValueChanged and reloads that span. The same Maximum bounds the
		// loop in SetSupportBarsOn.
		updnSpan.Maximum = qnt;
	}

	/// <summary>
	/// Takes a 0-based span. Assigning updnSpan.Value runs updnSpan_ValueChanged, which reloads the
	/// whole panel for that span. This does nothing before SetDialog has finished.
	/// </summary>
	public void SetNumberSpan(int numSpan)
	{
		if (m_Initialize)
		{
			m_Initialize = false;
			// If numSpan + 1 equals the current value, no ValueChanged event fires and the panel
			// is not reloaded.
			updnSpan.Value = numSpan + 1;
			m_Initialize = true;
		}
	}

	public void SetBarsLength()
	{
		// Reloads the current span, which also recomputes the length ranges from the current cover
		// and stirrup bars.
		SetDataChangeSpan();
	}

	/// <summary>
	/// Lets other panels tell whether SetDialog has finished and no span reload is under way.
	/// </summary>
	public bool Initialize => m_Initialize;

	/// <summary>
	/// Support k (k &gt; 0) is the right end of span k-1. The two end supports add the full support
	/// width and inner supports add half. For example, an inner support 0.4 wide with LenL3 = 1.2
	/// gives 1.4.
	/// </summary>
	public double GetLenghtLeftEdge(int numberSupp)
	{
		// Supports up to numSpan + 1 are looked up; higher numbers return 0.
		if (numberSupp - 1 <= cntAdd.numSpan)
		{
			// The last support adds its full width to LenL3 of the last span, so a width of 0.3
			// with LenL3 = 1.0 gives 1.3.
			if (numberSupp == m_Data.GeomData.GeomNumberSupp - 1)
			{
				return cntAdd.LenL3[numberSupp - 1] + m_Data.GetGeomSupp(numberSupp);
			}
			if (numberSupp == 0)
			{
				// Support 0 adds its full width to LenL1 of span 0.
				return cntAdd.LenL1[numberSupp] + m_Data.GetGeomSupp(numberSupp);
			}
			return cntAdd.LenL3[numberSupp - 1] + m_Data.GetGeomSupp(numberSupp) / 2.0;
		}
		return 0.0;
	}

	public double GetLenghtRightEdge(int numberSupp)
	{
		if (numberSupp - 1 <= cntAdd.numSpan)
		{
			// For the last support and for inner supports the result is LenR3 of the span to its
			// left plus half the support width.
			if (numberSupp == m_Data.GeomData.GeomNumberSupp - 1)
			{
				return cntAdd.LenR3[numberSupp - 1] + m_Data.GetGeomSupp(numberSupp) / 2.0;
			}
			if (numberSupp == 0)
			{
				return cntAdd.LenL1[numberSupp] + m_Data.GetGeomSupp(numberSupp);
			}
			return cntAdd.LenR3[numberSupp - 1] + m_Data.GetGeomSupp(numberSupp) / 2.0;
		}
		return 0.0;
	}

	/// <summary>
	/// Only the last support has a nonzero B length. Every other support returns 0.
	/// </summary>
	public double GetLenghtBEdge(int numberSupp)
	{
		if (numberSupp - 1 <= cntAdd.numSpan)
		{
			if (numberSupp == m_Data.GeomData.GeomNumberSupp - 1)
			{
				// The value is LenR3 of the last span, without any support width added.
				return cntAdd.LenR3[numberSupp - 1];
			}
			return 0.0;
		}
		return 0.0;
	}

	/// <summary>
	/// Only the first support has a nonzero A length.
	/// </summary>
	public double GetLenghtAEdge(int numberSupp)
	{
		if (numberSupp - 1 <= cntAdd.numSpan)
		{
			if (numberSupp == 0)
			{
				// The value is LenR1 of span 0, without any support width added.
				return cntAdd.LenR1[numberSupp];
			}
			return 0.0;
		}
		return 0.0;
	}

	public double GetLenghtLeftCenter(int numberSpan)
	{
		// Middle lengths are read straight from LenL2, with no support width added.
		if (numberSpan <= cntAdd.numSpan)
		{
			return cntAdd.LenL2[numberSpan];
		}
		return 0.0;
	}

	public double GetLenghtRightCenter(int numberSpan)
	{
		if (numberSpan <= cntAdd.numSpan)
		{
			return cntAdd.LenR2[numberSpan];
		}
		return 0.0;
	}

	/// <summary>
	/// Support 0 reads the left flag of span 0. Every other support k reads the right flag of span
	/// k-1.
	/// </summary>
	public bool CheckEdge(int numberSupp)
	{
		if (numberSupp - 1 <= cntAdd.numSpan)
		{
			if (numberSupp == 0)
			{
				return cntAdd.CheckBox1[numberSupp];
			}
			return cntAdd.CheckBox3[numberSupp - 1];
		}
		return false;
	}

	public bool CheckCenter(int numberSpan)
	{
		if (numberSpan <= cntAdd.numSpan)
		{
			return cntAdd.CheckBox2[numberSpan];
		}
		return false;
	}

	private void InitializeComboBoxes()
	{
		// Clearing first lets SetDialog run again without Dictionary.Add throwing on duplicate
		// keys.
		images1.Clear();
		images2.Clear();
		images1.Add(0, Images.BMP_BarsAdd_11);
		images1.Add(1, Images.BMP_BarsAdd21);
		images1.Add(2, Images.BMP_BarsAdd31);
		images1.Add(3, Images.BMP_BarsAdd41);
		images1.Add(4, Images.BMP_BarsAdd_51);
		images1.Add(5, Images.BMP_BarsAdd_61);
		images1.Add(6, Images.BMP_BarsAdd_71);
		images1.Add(7, Images.BMP_BarsAdd81);
		images1.Add(8, Images.BMP_BarsAdd91);
		images1.Add(9, Images.BMP_BarsAdd_101);
		images1.Add(10, Images.BMP_BarsAdd_111);
		images1.Add(11, Images.BMP_BarsAdd_121);
		images1.Add(12, Images.BMP_BarsAdd_131);
		images1.Add(13, Images.BMP_BarsAdd_141);
		images2.Add(0, Images.BMP_BarsAdd_12);
		images2.Add(1, Images.BMP_BarsAdd22);
		images2.Add(2, Images.BMP_BarsAdd32);
		images2.Add(3, Images.BMP_BarsAdd42);
		images2.Add(4, Images.BMP_BarsAdd_52);
		images2.Add(5, Images.BMP_BarsAdd_62);
		images2.Add(6, Images.BMP_BarsAdd_72);
		images2.Add(7, Images.BMP_BarsAdd82);
		images2.Add(8, Images.BMP_BarsAdd92);
		images2.Add(9, Images.BMP_BarsAdd_102);
		images2.Add(10, Images.BMP_BarsAdd_112);
		images2.Add(11, Images.BMP_BarsAdd_122);
		images2.Add(12, Images.BMP_BarsAdd_132);
		images2.Add(13, Images.BMP_BarsAdd_142);
		// The steel lists are left empty here; ControlComboSteel fills them once a bar is
		// selected.
		cboLeftBarHook.Items.Clear();
		cboLeftBar.Items.Clear();
		cboLeftBarMaterial.Items.Clear();
		cboRightBarMat.Items.Clear();
		cboRightBar.Items.Clear();
		cboRightBarHook.Items.Clear();
		cboLeftBarMaterial.Enabled = bGalrivo;
		cboRightBarMat.Enabled = bGalrivo;
		// The diameter boxes never take input and only show the value written by
		// ControlComboSteel.
		edDiam1.Enabled = false;
		edDiam3.Enabled = false;
		// Both bar combos share the InfoData bar collection and both hook combos share the hook
		// collection, so an index stored for one side selects the same entry on the other.
		cboLeftBar.AddToItemBar = m_Data.InfoData.CollectionReinfBar;
		cboRightBar.AddToItemBar = m_Data.InfoData.CollectionReinfBar;
		cboLeftBarHook.AddToItemHook = m_Data.InfoData.CollectionReinfHook;
		cboRightBarHook.AddToItemHook = m_Data.InfoData.CollectionReinfHook;
	}

	/// <summary>
	/// noCheck 1 is the left support, 2 the middle and 3 the right. The checkbox state is stored
	/// and pushed to the neighbour span before the drawing refresh, so the drawing sees both spans
	/// updated.
	/// </summary>
	private void InitializePictureBox(int noCheck)
	{
		// With no span selected nothing is stored, copied or drawn.
		if (!GetCurrentSpan(out var span))
		{
			return;
		}
		switch (noCheck)
		{
		case 1:
			// The checkbox state is stored first so that SetDataLeftSupp copies it to the previous
			// span's CheckBox3.
			cntAdd.CheckBox1[span] = chkLeftBar.Checked;
			SetDataLeftSupp(span);
			if (m_Initialize)
			{
				((Extension)base.ThisExtension).userControlDraw.SetLayout(4, span);
			}
			break;
		// This control has no middle checkbox, so case 2 only asks for a redraw.
		case 2:
			if (m_Initialize)
			{
				((Extension)base.ThisExtension).userControlDraw.SetLayout(4, span);
			}
			break;
		case 3:
			cntAdd.CheckBox3[span] = chkRightBar.Checked;
			SetDataRightSupp(span);
			if (m_Initialize)
			{
				((Extension)base.ThisExtension).userControlDraw.SetLayout(4, span);
			}
			break;
		}
		// Restores the stored combo indices for that side when it is on, or clears them to -1 when
		// it is off.
		SetDataReLoadSpan(noCheck);
		InitializePictureBoxAll(span);
	}

	/// <summary>
	/// images1 is drawn when the support is switched on and images2 when it is off. End supports
	/// use separate pictures for a support of zero width. They hide the L length label and show "a"
	/// or "b" instead.
	/// </summary>
	private void InitializePictureBoxAll(int span)
	{
		// Labels are reset to the inner-support state first; the end-support branches below then
		// hide L and show "a" or "b".
		label34.Text = "L";
		label40.Text = "R";
		label42.Text = "L";
		label43.Text = "R";
		label6.Visible = true;
		label44.Visible = true;
		label34.Visible = true;
		label42.Visible = true;
		label11.Visible = false;
		label12.Visible = false;
		// Fresh bitmaps sized to the picture boxes are drawn on each call and replace the previous
		// images.
		Bitmap image = new Bitmap(pictureBox1.Width, pictureBox1.Height);
		Bitmap image2 = new Bitmap(pictureBox3.Width, pictureBox3.Height);
		System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image);
		System.Drawing.Graphics graphics2 = System.Drawing.Graphics.FromImage(image2);
		// Support index span is the left support of this span, so GetGeomSupp(span) is its width.
		// With 3 spans, span 0 draws an end picture on the left and key 1 on the right, while span
		// 2 draws key 1 on the left and an end picture on the right.
		if (GetTypeEdgeBars(0, span) == 0)
		{
			if (m_Data.GetGeomSupp(span) == 0.0)
			{
				if (cntAdd.CheckBox1[span])
				{
					graphics.DrawImage(images1[7], 0, 0);
				}
				else
				{
					graphics.DrawImage(images2[7], 0, 0);
				}
			}
			else if (cntAdd.CheckBox1[span])
			{
				graphics.DrawImage(images1[2], 0, 0);
			}
			else
			{
				graphics.DrawImage(images2[2], 0, 0);
			}
			label6.Visible = false;
			label34.Visible = false;
			label11.Visible = true;
			label40.Text = "a";
			groupBox1.Text = Texts.FormTypeBarAddEL;
		}
		else if (GetTypeEdgeBars(0, span) == 1)
		{
			if (cntAdd.CheckBox1[span])
			{
				graphics.DrawImage(images1[1], 0, 0);
			}
			else
			{
				graphics.DrawImage(images2[1], 0, 0);
			}
			groupBox1.Text = Texts.FormTypeBarAddL;
		}
		// The right support of the span has index span + 1; with a single span, both sides take
		// the end-support branches.
		if (GetTypeEdgeBars(1, span) == 0)
		{
			if (m_Data.GetGeomSupp(span + 1) == 0.0)
			{
				if (cntAdd.CheckBox3[span])
				{
					graphics2.DrawImage(images1[8], 0, 0);
				}
				else
				{
					graphics2.DrawImage(images2[8], 0, 0);
				}
			}
			else if (cntAdd.CheckBox3[span])
			{
				graphics2.DrawImage(images1[3], 0, 0);
			}
			else
			{
				graphics2.DrawImage(images2[3], 0, 0);
			}
			label44.Visible = false;
			label42.Visible = false;
			label12.Visible = true;
			label43.Text = "b";
			groupBox3.Text = Texts.FormTypeBarAddER;
		}
		else if (GetTypeEdgeBars(1, span) == 1)
		{
			if (cntAdd.CheckBox3[span])
			{
				graphics2.DrawImage(images1[1], 0, 0);
			}
			else
			{
				graphics2.DrawImage(images2[1], 0, 0);
			}
			groupBox3.Text = Texts.FormTypeBarAddR;
		}
		pictureBox1.Image = image;
		pictureBox3.Image = image2;
	}

	/// <summary>
	/// Clamps the span to 1..GeomNumberSpan. For example, 0 becomes 1, and 7 with 5 spans becomes
	/// 5. Setting Value here fires updnSpan_ValueChanged.
	/// </summary>
	private void InitializeTextSpan()
	{
		edSpanLen.Enabled = false;
		// Example: a saved 0 becomes 1, and 7 with 5 spans becomes 5.
		m_NumberSpan = ((m_NumberSpan > 0) ? m_NumberSpan : 1);
		m_NumberSpan = ((m_NumberSpan <= m_Data.GeomData.GeomNumberSpan) ? m_NumberSpan : m_Data.GeomData.GeomNumberSpan);
		// Raising Minimum to 1 lifts the 0 left by SetDialog, which already loads span 1 through
		// updnSpan_ValueChanged; the Value assignment then switches to the saved span if it
		// differs. Any exception from these steps or from the reload they trigger is discarded.
		try
		{
			updnSpan.Minimum = 1m;
			updnSpan.Maximum = m_Data.GeomData.GeomNumberSpan;
			updnSpan.Value = m_NumberSpan;
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Walks the control tree recursively. Diameter boxes (Tag "UC_BarDiameter") keep their Enabled
	/// state and only switch between clearing (off) and normalizing (on). Tagged combos change
	/// Enabled only when bGalrivo; otherwise they just change colour.
	/// </summary>
	private void InitializeTextReadOnly(Control.ControlCollection controls, bool enable)
	{
		foreach (Control control in controls)
		{
			if (control is REXEditBox editBox)
			{
				// Every edit box clears its text when disabled, unless it is a diameter box in an
				// enabled group.
				editBox.OnDisableAction = EOnDisable.oa_Clear;
				if (editBox.Tag == null || editBox.Tag.ToString() != "UC_BarDiameter")
				{
					editBox.Enabled = enable;
				}
				else if (enable)
				{
					editBox.OnDisableAction = EOnDisable.oa_Normalize;
				}
			}
			else if (control is NumericUpDown numericUpDown)
			{
				if (enable)
				{
					numericUpDown.Enabled = enable;
					numericUpDown.BackColor = SystemColors.Window;
				}
				else
				{
					numericUpDown.Enabled = enable;
					numericUpDown.BackColor = SystemColors.Control;
				}
			}
			else if (control is Label label)
			{
				if (enable)
				{
					label.ForeColor = SystemColors.ControlText;
				}
				else
				{
					label.ForeColor = SystemColors.ControlDark;
				}
			}
			else if (control is ComboBox comboBox)
			{
				// Only the two steel combos carry a Tag ("Material"), so this branch covers them
				// and all bar and hook combos take the untagged branch.
				if (comboBox.Tag != null)
				{
					if (enable)
					{
						comboBox.BackColor = SystemColors.Window;
					}
					else
					{
						comboBox.BackColor = SystemColors.Control;
					}
					if (bGalrivo)
					{
						comboBox.Enabled = enable;
					}
				}
				else if (enable)
				{
					comboBox.Enabled = enable;
					comboBox.BackColor = SystemColors.Window;
				}
				else
				{
					comboBox.Enabled = enable;
					comboBox.BackColor = SystemColors.Control;
				}
			}
			// Recursion reaches nested containers. A CheckBox matches none of the types above and
			// keeps Enabled, so the user can still switch a disabled side back on.
			if (control.Controls.Count > 0)
			{
				InitializeTextReadOnly(control.Controls, enable);
			}
		}
	}

	/// <summary>
	/// Refills the steel list from the chosen bar's parameters. It reselects the stored parameter,
	/// or else the first entry. The diameter shown is 0 when the catalog holds no bars. With no bar
	/// selected, the steel list is left empty.
	/// </summary>
	private void ControlComboSteel(UserComboBox ComboBoxMain, UserComboBox ComboBoxSteel, REXBarParam ComboBoxSteelIndx, REXEditBox CurEditBox)
	{
		REXBar bar = ComboBoxMain.SelectedItem as REXBar;
		// The steel list is rebuilt on every call, so changing the bar drops the old list of
		// grades.
		ComboBoxSteel.Items.Clear();
		if (bar != null)
		{
			double dataBase = 0.0;
			// With an empty bar catalog the diameter box is set to 0 and the steel list stays
			// empty.
			if (m_Data.InfoData.Count_ReinfBar > 0)
			{
				dataBase = bar.Diameter;
				ComboBoxSteel.AddToItemParam = bar.CollectionParameter;
			}
			m_Dfm.SetDataBase(CurEditBox, dataBase);
			if (ComboBoxSteelIndx != null && ComboBoxSteel.Items.Count > 0)
			{
				// If the stored parameter is not in the new list, the selection stays empty and
				// the fallback below picks index 0. Either assignment fires the steel combo
				// handler, which stores the index and the parameter object.
				ComboBoxSteel.SelectedItem = ComboBoxSteelIndx;
			}
			if (ComboBoxSteel.SelectedItem == null && ComboBoxSteel.Items.Count > 0)
			{
				ComboBoxSteel.SelectedIndex = 0;
			}
		}
	}

	/// <summary>
	/// Counts reset to 1. SetBarsCountTop later raises them to one step of the spinner. The stored
	/// combo indices are applied to the combos to recover the bar, steel and hook objects.
	/// </summary>
	public void InitializeDataForSpan(int span)
	{
		// Counts start at 1 and are snapped to the spinner step later by SetBarsCountTop.
		cntAdd.Count1[span] = 1;
		cntAdd.Count2[span] = 1;
		cntAdd.Count3[span] = 1;
		// Each SelectedIndex assignment fires the matching handler, which stores the same index
		// again and copies the side to the neighbouring span whenever a span is current.
		cboLeftBar.SelectedIndex = cntAdd.Cntr_ComboIndx2[span];
		cntAdd.Rebar1[span] = cboLeftBar.SelectedItem as REXBar;
		cboRightBar.SelectedIndex = cntAdd.Cntr_ComboIndx11[span];
		cntAdd.Rebar3[span] = cboRightBar.SelectedItem as REXBar;
		cboLeftBarMaterial.SelectedIndex = cntAdd.Cntr_ComboIndx4[span];
		cntAdd.ParamBar1[span] = cboLeftBarMaterial.SelectedItem as REXBarParam;
		cboRightBarMat.SelectedIndex = cntAdd.Cntr_ComboIndx9[span];
		cntAdd.ParamBar3[span] = cboRightBarMat.SelectedItem as REXBarParam;
		cboLeftBarHook.SelectedIndex = cntAdd.Cntr_ComboIndx1[span];
		cntAdd.Hook1[span] = cboLeftBarHook.SelectedItem as REXHook;
		cboRightBarHook.SelectedIndex = cntAdd.Cntr_ComboIndx12[span];
		cntAdd.Hook3[span] = cboRightBarHook.SelectedItem as REXHook;
		// Unlike the private SetDataChangeSpan, which reads its cover from userControlStirrup,
		// this passes the cover and stirrup bars stored in FormsStrr.
		cntAdd.SetDataChangeSpan(span, m_Data.FormsStrr.Cover, m_Data.FormsStrr.RebarStr);
	}

	/// <summary>
	/// Steps through every span by moving updnSpan, so each checkbox change runs its handler and
	/// copies the state to the neighbour span. The first span turns on only its right support.
	/// The previously selected span is selected again afterwards.
	/// </summary>
	public void SetSupportBarsOn()
	{
		// The 1-based span that is shown now, restored after the loop.
		int numberSpan = m_NumberSpan;
		for (int i = 0; i < updnSpan.Maximum; i++)
		{
			// Needs SetDialog to have finished, since SetNumberSpan returns without doing anything
			// while m_Initialize is false.
			SetNumberSpan(i);
			SetBarsLength();
			if (i == 0)
			{
				// Assigning Checked fires the checkbox handler only when the state changes; a side
				// that is already on is left as it is.
				chkRightBar.Checked = true;
			}
			else if (i == m_NumberSpan - 1)
			{
				chkLeftBar.Checked = true;
			}
			else
			{
				chkLeftBar.Checked = true;
				chkRightBar.Checked = true;
			}
		}
		// A saved value of 0 means no span was selected, so none is selected again.
		if (numberSpan > 0)
		{
			SetNumberSpan(numberSpan - 1);
		}
		m_NumberSpan = numberSpan;
	}

	/// <summary>
	/// Stores the edited length and propagates it to the neighbour span. m_ChangeValue defers the
	/// redraw to editBoxLostFocus, so the drawing updates once per edit.
	/// </summary>
	private void editBoxChangeValue(IUnitObject sender)
	{
		if (!m_Initialize)
		{
			return;
		}
		// Reset first so that an event from a box other than the four lengths leaves no redraw
		// pending.
		m_ChangeValue = false;
		if (!GetCurrentSpan(out var span))
		{
			return;
		}
		if (sender.Equals(edLl1))
		{
			// The value is taken from the DFM, then SetDataLeftSupp copies LenL1 into the previous
			// span's LenL3.
			cntAdd.LenL1[span] = m_Dfm.GetDataBase(edLl1);
			SetDataLeftSupp(span);
			m_ChangeValue = true;
		}
		else if (sender.Equals(edLr1))
		{
			cntAdd.LenR1[span] = m_Dfm.GetDataBase(edLr1);
			SetDataLeftSupp(span);
			m_ChangeValue = true;
		}
		else if (sender.Equals(edLl3))
		{
			// Right-side lengths go to the next span's LenL1 and LenR1 through SetDataRightSupp.
			cntAdd.LenL3[span] = m_Dfm.GetDataBase(edLl3);
			SetDataRightSupp(span);
			m_ChangeValue = true;
		}
		else if (sender.Equals(edLr3))
		{
			cntAdd.LenR3[span] = m_Dfm.GetDataBase(edLr3);
			SetDataRightSupp(span);
			m_ChangeValue = true;
		}
	}

	private void editBoxLostFocus(IUnitObject sender)
	{
		if (GetCurrentSpan(out var span))
		{
			if (m_Initialize && m_ChangeValue)
			{
				((Extension)base.ThisExtension).userControlDraw.SetLayout(4, span);
			}
			// Cleared even when no redraw happened, so a later focus loss does not redraw for an
			// old edit.
			m_ChangeValue = false;
		}
	}

	/// <summary>
	/// A value of 0 is ignored. m_Initialize is cleared while the span is reloaded, so handlers
	/// fired by the reload do not redraw. The other panels receive the 0-based index. The drawing
	/// is refreshed only when layout "L5" is current.
	/// </summary>
	private void updnSpan_ValueChanged(object sender, EventArgs e)
	{
		// The decimal spinner value is truncated to the 1-based span number.
		int spanNumber = (int)updnSpan.Value;
		if (spanNumber > 0)
		{
			m_NumberSpan = spanNumber;
			m_Initialize = false;
			SetDataChangeSpan();
			Extension extension = (Extension)base.ThisExtension;
			UserControlDraw userControlDraw = extension.userControlDraw;
			// The other two panels take the 0-based index.
			extension.userControlStirrupZone.SetNumberSpan(m_NumberSpan - 1);
			extension.userControlBarsAdd.SetNumberSpan(m_NumberSpan - 1);
			if (extension.Layout.Current.Name == "L5")
			{
				userControlDraw.SetLayout(4, m_NumberSpan - 1);
			}
			m_Initialize = true;
		}
	}

	private void updnLeftBar_ValueChanged(object sender, EventArgs e)
	{
		if (GetCurrentSpan(out var span))
		{
			// The count is stored without a redraw and copied to the previous span's Count3.
			cntAdd.Count1[span] = (int)updnLeftBar.Value;
			SetDataLeftSupp(span);
		}
	}

	private void numericUpDown3_ValueChanged(object sender, EventArgs e)
	{
	}

	private void updnRightBar_ValueChanged(object sender, EventArgs e)
	{
		if (GetCurrentSpan(out var span))
		{
			cntAdd.Count3[span] = (int)updnRightBar.Value;
			SetDataRightSupp(span);
		}
	}

	private void chkLeftBar_CheckedChanged(object sender, EventArgs e)
	{
		// Controls are enabled or greyed first, then the state is stored, copied to the neighbour
		// and drawn.
		InitializeTextReadOnly(groupBox1.Controls, chkLeftBar.Checked);
		InitializePictureBox(1);
	}

	private void chkRightBar_CheckedChanged(object sender, EventArgs e)
	{
		InitializeTextReadOnly(groupBox3.Controls, chkRightBar.Checked);
		InitializePictureBox(3);
	}

	private void cboLeftBarHook_SelectedIndexChanged(object sender, EventArgs e)
	{
		// The SelectedIndex >= 0 guard matters because SetDataReLoadSpan sets -1 when a support is
		// switched off. Without it, -1 would be stored as the chosen index and copied to the
		// neighbour.
		if (GetCurrentSpan(out var span) && cboLeftBarHook.SelectedIndex >= 0)
		{
			cntAdd.Cntr_ComboIndx1[span] = cboLeftBarHook.SelectedIndex;
			// GetHooks1 returns the item at the index just stored.
			cntAdd.Hook1[span] = GetHooks1(span);
			SetDataLeftSupp(span);
		}
	}

	private void cboLeftBar_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (GetCurrentSpan(out var span))
		{
			// The index is -1 after the combo is cleared, for example by SetDataReLoadSpan when a
			// side is switched off.
			if (cboLeftBar.SelectedIndex >= 0)
			{
				cntAdd.Cntr_ComboIndx2[span] = cboLeftBar.SelectedIndex;
				cntAdd.Rebar1[span] = GetRebar1(span);
				ControlComboSteel(cboLeftBar, cboLeftBarMaterial, cntAdd.ParamBar1[span], edDiam1);
				SetDataLeftSupp(span);
				return;
			}
			// With no bar selected, ControlComboSteel only empties the steel list; Rebar1 and the
			// stored index keep their previous values.
			ControlComboSteel(cboLeftBar, cboLeftBarMaterial, cntAdd.ParamBar1[span], edDiam1);
		}
	}

	private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
	{
		GetCurrentSpan(out var _);
	}

	private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
	{
		GetCurrentSpan(out var _);
	}

	private void cboRightBarHook_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Right-hand counterpart of cboLeftBarHook_SelectedIndexChanged; the index goes to
		// Cntr_ComboIndx12 and is copied to the next span's left hook.
		if (GetCurrentSpan(out var span) && cboRightBarHook.SelectedIndex >= 0)
		{
			cntAdd.Cntr_ComboIndx12[span] = cboRightBarHook.SelectedIndex;
			cntAdd.Hook3[span] = GetHooks3(span);
			SetDataRightSupp(span);
		}
	}

	private void cboRightBar_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (GetCurrentSpan(out var span))
		{
			// Right-hand counterpart of cboLeftBar_SelectedIndexChanged, using Cntr_ComboIndx11,
			// Rebar3 and edDiam3.
			if (cboRightBar.SelectedIndex >= 0)
			{
				cntAdd.Cntr_ComboIndx11[span] = cboRightBar.SelectedIndex;
				cntAdd.Rebar3[span] = GetRebar3(span);
				ControlComboSteel(cboRightBar, cboRightBarMat, cntAdd.ParamBar3[span], edDiam3);
				SetDataRightSupp(span);
				return;
			}
			ControlComboSteel(cboRightBar, cboRightBarMat, cntAdd.ParamBar3[span], edDiam3);
		}
	}

	private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
	{
		// The left steel index goes to Cntr_ComboIndx4; SetDataLeftSupp copies only the ParamBar1
		// object to the neighbour, not this index.
		if (GetCurrentSpan(out var span) && cboLeftBarMaterial.SelectedIndex >= 0)
		{
			cntAdd.Cntr_ComboIndx4[span] = cboLeftBarMaterial.SelectedIndex;
			cntAdd.ParamBar1[span] = GetSteel1(span);
			SetDataLeftSupp(span);
		}
	}

	private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
	{
		GetCurrentSpan(out var _);
	}

	private void cboRightBarMat_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (GetCurrentSpan(out var span) && cboRightBarMat.SelectedIndex >= 0)
		{
			// The right steel index goes to Cntr_ComboIndx9 and ParamBar3 is copied to the next
			// span.
			cntAdd.Cntr_ComboIndx9[span] = cboRightBarMat.SelectedIndex;
			cntAdd.ParamBar3[span] = GetSteel3(span);
			SetDataRightSupp(span);
		}
	}

	/// <summary>
	/// Loads the current span into the controls. Ranges go on the length boxes before their values.
	/// Then the combo lists are reloaded, and only then are the checkboxes set. Setting a checkbox
	/// to a different state fires its handler, which needs the refreshed data.
	/// </summary>
	private void SetDataChangeSpan()
	{
		if (!GetCurrentSpan(out var nS))
		{
			return;
		}
		UserControlStirrup userControlStirrup = ((Extension)base.ThisExtension).userControlStirrup;
		// NumericUpDown.Value throws outside Minimum..Maximum, so an out-of-range stored count is
		// left unshown rather than assigned.
		if (cntAdd.Count1[nS] >= updnLeftBar.Minimum && cntAdd.Count1[nS] <= updnLeftBar.Maximum)
		{
			updnLeftBar.Value = cntAdd.Count1[nS];
		}
		if (cntAdd.Count3[nS] >= updnRightBar.Minimum && cntAdd.Count3[nS] <= updnRightBar.Maximum)
		{
			updnRightBar.Value = cntAdd.Count3[nS];
		}
		double cover = userControlStirrup.GetCover;
		// A stirrup cover below 1e-5 counts as unset and falls back to the beam's own cover.
		if (cover < 1E-05)
		{
			cover = m_Data.Cover;
		}
		// cntAdd receives the cover and stirrup bars before the Min and Max queries below, which
		// take the same cover.
		cntAdd.SetDataChangeSpan(nS, cover, userControlStirrup.GetBarsStirrpus);
		double minLength = 0.0;
		double maxLength = 0.0;
		minLength = cntAdd.LenL1Min(nS, cover);
		maxLength = cntAdd.LenL1Max(nS, cover);
		// A range is applied only when min < max. The left-length boxes get only a minimum, while
		// the right-length boxes get both bounds.
		if (minLength < maxLength)
		{
			m_Dfm.SetBaseMinValue(edLl1, onlyRange: true, minLength);
		}
		minLength = cntAdd.LenR1Min(nS, cover);
		maxLength = cntAdd.LenR1Max(nS, cover, userControlStirrup.GetBarsStirrpus);
		if (minLength < maxLength)
		{
			m_Dfm.SetBaseMinValue(edLr1, onlyRange: true, minLength);
			m_Dfm.SetBaseMaxValue(edLr1, onlyRange: true, maxLength);
		}
		minLength = cntAdd.LenL3Min(nS, cover);
		maxLength = cntAdd.LenL3Max(nS, cover);
		if (minLength < maxLength)
		{
			m_Dfm.SetBaseMinValue(edLl3, onlyRange: true, minLength);
		}
		minLength = cntAdd.LenR3Min(nS, cover);
		maxLength = cntAdd.LenR3Max(nS, cover, userControlStirrup.GetBarsStirrpus);
		if (minLength < maxLength)
		{
			m_Dfm.SetBaseMinValue(edLr3, onlyRange: true, minLength);
			m_Dfm.SetBaseMaxValue(edLr3, onlyRange: true, maxLength);
		}
		// The values are written after the ranges have been set, so they are checked against the
		// ranges of this span.
		m_Dfm.SetDataBase(edLl1, cntAdd.LenL1[nS]);
		m_Dfm.SetDataBase(edLr1, cntAdd.LenR1[nS]);
		m_Dfm.SetDataBase(edLl3, cntAdd.LenL3[nS]);
		m_Dfm.SetDataBase(edLr3, cntAdd.LenR3[nS]);
		m_Dfm.SetDataBase(edSpanLen, m_Data.GetGeomSpanSupp(nS));
		SetDataReLoadSpan(1);
		SetDataReLoadSpan(2);
		SetDataReLoadSpan(3);
		// When a checkbox already has the stored state no event fires, so the pictures are drawn
		// explicitly on the next line.
		chkLeftBar.Checked = cntAdd.CheckBox1[nS];
		chkRightBar.Checked = cntAdd.CheckBox3[nS];
		InitializePictureBoxAll(nS);
	}

	/// <summary>
	/// Restores the hook and bar combos for the side named by noCheck, or clears them to -1 when
	/// that support is off. Stored indices at or beyond the item count are skipped. noCheck 2
	/// changes nothing here.
	/// </summary>
	private void SetDataReLoadSpan(int noCheck)
	{
		if (GetCurrentSpan(out var span))
		{
			if (cntAdd.CheckBox1[span] && noCheck == 1)
			{
				// A stored index at or beyond the item count leaves the current selection
				// unchanged.
				if (cntAdd.Cntr_ComboIndx1[span] < cboLeftBarHook.Items.Count)
				{
					cboLeftBarHook.SelectedIndex = cntAdd.Cntr_ComboIndx1[span];
				}
				if (cntAdd.Cntr_ComboIndx2[span] < cboLeftBar.Items.Count)
				{
					cboLeftBar.SelectedIndex = cntAdd.Cntr_ComboIndx2[span];
				}
			}
			else if (noCheck == 1)
			{
				// Setting -1 fires the combo handlers, whose SelectedIndex >= 0 guards keep the
				// stored indices.
				cboLeftBarHook.SelectedIndex = -1;
				cboLeftBar.SelectedIndex = -1;
			}
			if (cntAdd.CheckBox3[span] && noCheck == 3)
			{
				if (cntAdd.Cntr_ComboIndx12[span] < cboRightBarHook.Items.Count)
				{
					cboRightBarHook.SelectedIndex = cntAdd.Cntr_ComboIndx12[span];
				}
				if (cntAdd.Cntr_ComboIndx11[span] < cboRightBar.Items.Count)
				{
					cboRightBar.SelectedIndex = cntAdd.Cntr_ComboIndx11[span];
				}
			}
			else if (noCheck == 3)
			{
				cboRightBarHook.SelectedIndex = -1;
				cboRightBar.SelectedIndex = -1;
			}
		}
	}

	/// <summary>
	/// m_NumberSpan is 1-based (it mirrors updnSpan). This returns the 0-based index used by all
	/// per-span arrays, and false when no span is selected.
	/// </summary>
	public bool GetCurrentSpan(out int span)
	{
		// Example: m_NumberSpan 3 gives span 2 and true, while 0 gives -1 and false.
		span = m_NumberSpan - 1;
		if (0 <= span)
		{
			return true;
		}
		return false;
	}

	private bool GetCurrentSpan()
	{
		int span = m_NumberSpan - 1;
		if (0 <= span)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns 0 for an end support (left of the first span, right of the last span) and 1 for an
	/// interior support. TypeBar 0 is the left side and 1 is the right side.
	/// </summary>
	private byte GetTypeEdgeBars(byte TypeBar, int span)
	{
		switch (TypeBar)
		{
		case 0:
			// With a single span, span 0 is also the last span, so both sides return 0.
			if (span == 0)
			{
				return 0;
			}
			return 1;
		case 1:
			if (span == m_Data.GeomData.GeomNumberSpan - 1)
			{
				return 0;
			}
			return 1;
		// Any other TypeBar is treated as an end support.
		default:
			return 0;
		}
	}

	/// <summary>
	/// The left support of span n is the right support of span n-1, so every left-side value is
	/// copied into the previous span's right-side arrays. Span 0 has no neighbour on the left.
	/// </summary>
	private void SetDataLeftSupp(int noSpan)
	{
		if (noSpan != 0)
		{
			// Pairs copied: flag 1 to 3, bar index 2 to 11, hook index 1 to 12, and the counts,
			// lengths, hook, bar and parameter objects. The steel combo index 4 is not copied.
			cntAdd.CheckBox3[noSpan - 1] = cntAdd.CheckBox1[noSpan];
			cntAdd.Cntr_ComboIndx11[noSpan - 1] = cntAdd.Cntr_ComboIndx2[noSpan];
			cntAdd.Cntr_ComboIndx12[noSpan - 1] = cntAdd.Cntr_ComboIndx1[noSpan];
			cntAdd.Count3[noSpan - 1] = cntAdd.Count1[noSpan];
			cntAdd.LenL3[noSpan - 1] = cntAdd.LenL1[noSpan];
			cntAdd.LenR3[noSpan - 1] = cntAdd.LenR1[noSpan];
			cntAdd.Hook3[noSpan - 1] = cntAdd.Hook1[noSpan];
			cntAdd.Rebar3[noSpan - 1] = cntAdd.Rebar1[noSpan];
			cntAdd.ParamBar3[noSpan - 1] = cntAdd.ParamBar1[noSpan];
		}
	}

	/// <summary>
	/// Mirror of SetDataLeftSupp: right-side values become the next span's left side. The last span
	/// (numSpan - 1) has no neighbour on the right.
	/// </summary>
	private void SetDataRightSupp(int noSpan)
	{
		// Pairs copied: flag 3 to 1, bar index 11 to 2, hook index 12 to 1, plus the counts,
		// lengths and objects. The steel combo index 9 is not copied.
		if (noSpan < cntAdd.numSpan - 1)
		{
			cntAdd.CheckBox1[noSpan + 1] = cntAdd.CheckBox3[noSpan];
			cntAdd.Cntr_ComboIndx2[noSpan + 1] = cntAdd.Cntr_ComboIndx11[noSpan];
			cntAdd.Cntr_ComboIndx1[noSpan + 1] = cntAdd.Cntr_ComboIndx12[noSpan];
			cntAdd.Count1[noSpan + 1] = cntAdd.Count3[noSpan];
			cntAdd.LenL1[noSpan + 1] = cntAdd.LenL3[noSpan];
			cntAdd.LenR1[noSpan + 1] = cntAdd.LenR3[noSpan];
			cntAdd.Hook1[noSpan + 1] = cntAdd.Hook3[noSpan];
			cntAdd.Rebar1[noSpan + 1] = cntAdd.Rebar3[noSpan];
			cntAdd.ParamBar1[noSpan + 1] = cntAdd.ParamBar3[noSpan];
		}
	}

	protected override void Dispose(bool disposing)
	{
		// Only the designer container is released here; the bitmaps assigned to the picture boxes
		// are not disposed in this method.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds three group boxes: the left support controls, the right support controls and the span
	/// selector with the span length. It applies localized resources and wires the event handlers.
	/// Both support checkboxes start checked, and the count spinners are read-only with a designer
	/// maximum of 3000, which SetDialog replaces with 300.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlBarsAdd2));
		groupBox1 = new System.Windows.Forms.GroupBox();
		edLr1 = new REX.Controls.Forms.REXEditBox();
		edLl1 = new REX.Controls.Forms.REXEditBox();
		edDiam1 = new REX.Controls.Forms.REXEditBox();
		label11 = new System.Windows.Forms.Label();
		label6 = new System.Windows.Forms.Label();
		label41 = new System.Windows.Forms.Label();
		label40 = new System.Windows.Forms.Label();
		label13 = new System.Windows.Forms.Label();
		label34 = new System.Windows.Forms.Label();
		label23 = new System.Windows.Forms.Label();
		updnLeftBar = new System.Windows.Forms.NumericUpDown();
		chkLeftBar = new System.Windows.Forms.CheckBox();
		pictureBox1 = new REX.Controls.Forms.REXPictureBox();
		label5 = new System.Windows.Forms.Label();
		label4 = new System.Windows.Forms.Label();
		label2 = new System.Windows.Forms.Label();
		label1 = new System.Windows.Forms.Label();
		label3 = new System.Windows.Forms.Label();
		cboLeftBarMaterial = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		cboLeftBar = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		cboLeftBarHook = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		groupBox3 = new System.Windows.Forms.GroupBox();
		edLr3 = new REX.Controls.Forms.REXEditBox();
		edLl3 = new REX.Controls.Forms.REXEditBox();
		edDiam3 = new REX.Controls.Forms.REXEditBox();
		label12 = new System.Windows.Forms.Label();
		label45 = new System.Windows.Forms.Label();
		label44 = new System.Windows.Forms.Label();
		label43 = new System.Windows.Forms.Label();
		label42 = new System.Windows.Forms.Label();
		label39 = new System.Windows.Forms.Label();
		label25 = new System.Windows.Forms.Label();
		updnRightBar = new System.Windows.Forms.NumericUpDown();
		chkRightBar = new System.Windows.Forms.CheckBox();
		pictureBox3 = new REX.Controls.Forms.REXPictureBox();
		label26 = new System.Windows.Forms.Label();
		label27 = new System.Windows.Forms.Label();
		label28 = new System.Windows.Forms.Label();
		label29 = new System.Windows.Forms.Label();
		label30 = new System.Windows.Forms.Label();
		cboRightBarMat = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		cboRightBar = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		cboRightBarHook = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
		groupBox4 = new System.Windows.Forms.GroupBox();
		rexIndexLabel1 = new REX.Common.Engine.Controls.REXIndexLabel();
		edLpMax = new REX.Controls.Forms.REXEditBox();
		label22 = new System.Windows.Forms.Label();
		rilSpanLen = new REX.Common.Engine.Controls.REXIndexLabel();
		edSpanLen = new REX.Controls.Forms.REXEditBox();
		label35 = new System.Windows.Forms.Label();
		label31 = new System.Windows.Forms.Label();
		updnSpan = new System.Windows.Forms.NumericUpDown();
		groupBox1.SuspendLayout();
		updnLeftBar.BeginInit();
		pictureBox1.BeginInit();
		groupBox3.SuspendLayout();
		updnRightBar.BeginInit();
		pictureBox3.BeginInit();
		groupBox4.SuspendLayout();
		updnSpan.BeginInit();
		SuspendLayout();
		groupBox1.Controls.Add(edLr1);
		groupBox1.Controls.Add(edLl1);
		groupBox1.Controls.Add(edDiam1);
		groupBox1.Controls.Add(label11);
		groupBox1.Controls.Add(label6);
		groupBox1.Controls.Add(label41);
		groupBox1.Controls.Add(label40);
		groupBox1.Controls.Add(label13);
		groupBox1.Controls.Add(label34);
		groupBox1.Controls.Add(label23);
		groupBox1.Controls.Add(updnLeftBar);
		groupBox1.Controls.Add(chkLeftBar);
		groupBox1.Controls.Add(pictureBox1);
		groupBox1.Controls.Add(label5);
		groupBox1.Controls.Add(label4);
		groupBox1.Controls.Add(label2);
		groupBox1.Controls.Add(label1);
		groupBox1.Controls.Add(label3);
		groupBox1.Controls.Add(cboLeftBarMaterial);
		groupBox1.Controls.Add(cboLeftBar);
		groupBox1.Controls.Add(cboLeftBarHook);
		resources.ApplyResources(groupBox1, "groupBox1");
		groupBox1.Name = "groupBox1";
		groupBox1.TabStop = false;
		edLr1.BackColor = System.Drawing.SystemColors.Window;
		edLr1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		edLr1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		edLr1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		edLr1.Complex = false;
		edLr1.ComplexSpaceSeparator = false;
		edLr1.ComplexUnitOnEnd = false;
		edLr1.CorrectValue = "";
		edLr1.DataType = REX.Controls.Common.EControlType.ct_Integer;
		edLr1.Epsilon = 0.0;
		edLr1.InvalidCharacters = "";
		resources.ApplyResources(edLr1, "edLr1");
		edLr1.MaxTokens = 0;
		edLr1.MinTokens = 0;
		edLr1.Name = "edLr1";
		edLr1.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		edLr1.OriginalTextOnEnter = false;
		edLr1.RangeMax = 0.0;
		edLr1.RangeMin = 0.0;
		edLr1.RememberCorrect = true;
		edLr1.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		edLr1.RoundingIncrement = 0.01;
		edLr1.Separator = ".";
		edLr1.Tag = "UC_StructureDim";
		edLl1.BackColor = System.Drawing.SystemColors.Window;
		edLl1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		edLl1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		edLl1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		edLl1.Complex = false;
		edLl1.ComplexSpaceSeparator = false;
		edLl1.ComplexUnitOnEnd = false;
		edLl1.CorrectValue = "";
		edLl1.DataType = REX.Controls.Common.EControlType.ct_Integer;
		edLl1.Epsilon = 0.0;
		edLl1.InvalidCharacters = "";
		resources.ApplyResources(edLl1, "edLl1");
		edLl1.MaxTokens = 0;
		edLl1.MinTokens = 0;
		edLl1.Name = "edLl1";
		edLl1.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		edLl1.OriginalTextOnEnter = false;
		edLl1.RangeMax = 0.0;
		edLl1.RangeMin = 0.0;
		edLl1.RememberCorrect = true;
		edLl1.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		edLl1.RoundingIncrement = 0.01;
		edLl1.Separator = ".";
		edLl1.Tag = "UC_StructureDim";
		edDiam1.BackColor = System.Drawing.SystemColors.Window;
		edDiam1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		edDiam1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		edDiam1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		edDiam1.Complex = false;
		edDiam1.ComplexSpaceSeparator = false;
		edDiam1.ComplexUnitOnEnd = false;
		edDiam1.CorrectValue = "";
		edDiam1.DataType = REX.Controls.Common.EControlType.ct_Integer;
		edDiam1.Epsilon = 0.0;
		edDiam1.InvalidCharacters = "";
		resources.ApplyResources(edDiam1, "edDiam1");
		edDiam1.MaxTokens = 0;
		edDiam1.MinTokens = 0;
		edDiam1.Name = "edDiam1";
		edDiam1.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		edDiam1.OriginalTextOnEnter = false;
		edDiam1.RangeMax = 0.0;
		edDiam1.RangeMin = 0.0;
		edDiam1.RememberCorrect = true;
		edDiam1.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		edDiam1.RoundingIncrement = 0.01;
		edDiam1.Separator = ".";
		edDiam1.Tag = "UC_BarDiameter";
		resources.ApplyResources(label11, "label11");
		label11.Name = "label11";
		resources.ApplyResources(label6, "label6");
		label6.Name = "label6";
		resources.ApplyResources(label41, "label41");
		label41.Name = "label41";
		resources.ApplyResources(label40, "label40");
		label40.Name = "label40";
		resources.ApplyResources(label13, "label13");
		label13.Name = "label13";
		resources.ApplyResources(label34, "label34");
		label34.Name = "label34";
		resources.ApplyResources(label23, "label23");
		label23.Name = "label23";
		resources.ApplyResources(updnLeftBar, "updnLeftBar");
		updnLeftBar.BackColor = System.Drawing.SystemColors.Window;
		updnLeftBar.Maximum = new decimal(new int[4] { 3000, 0, 0, 0 });
		updnLeftBar.Name = "updnLeftBar";
		updnLeftBar.ReadOnly = true;
		updnLeftBar.ValueChanged += new System.EventHandler(updnLeftBar_ValueChanged);
		resources.ApplyResources(chkLeftBar, "chkLeftBar");
		chkLeftBar.Checked = true;
		chkLeftBar.CheckState = System.Windows.Forms.CheckState.Checked;
		chkLeftBar.Name = "chkLeftBar";
		chkLeftBar.UseVisualStyleBackColor = true;
		chkLeftBar.CheckedChanged += new System.EventHandler(chkLeftBar_CheckedChanged);
		pictureBox1.BackColor = System.Drawing.Color.White;
		resources.ApplyResources(pictureBox1, "pictureBox1");
		pictureBox1.Name = "pictureBox1";
		pictureBox1.TabStop = false;
		resources.ApplyResources(label5, "label5");
		label5.Name = "label5";
		resources.ApplyResources(label4, "label4");
		label4.Name = "label4";
		resources.ApplyResources(label2, "label2");
		label2.Name = "label2";
		label2.Tag = "";
		resources.ApplyResources(label1, "label1");
		label1.Name = "label1";
		resources.ApplyResources(label3, "label3");
		label3.Name = "label3";
		cboLeftBarMaterial.BackColor = System.Drawing.SystemColors.Window;
		cboLeftBarMaterial.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		cboLeftBarMaterial.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		cboLeftBarMaterial.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		cboLeftBarMaterial.Complex = false;
		cboLeftBarMaterial.ComplexSpaceSeparator = false;
		cboLeftBarMaterial.ComplexUnitOnEnd = false;
		cboLeftBarMaterial.CorrectValue = "";
		cboLeftBarMaterial.DataType = REX.Controls.Common.EControlType.ct_List;
		cboLeftBarMaterial.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		cboLeftBarMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cboLeftBarMaterial.DropDownWidthLimit = 400;
		cboLeftBarMaterial.Epsilon = 0.0;
		cboLeftBarMaterial.FormattingEnabled = true;
		cboLeftBarMaterial.InvalidCharacters = "";
		cboLeftBarMaterial.ListValidation = false;
		resources.ApplyResources(cboLeftBarMaterial, "cboLeftBarMaterial");
		cboLeftBarMaterial.MaxTokens = 0;
		cboLeftBarMaterial.MinTokens = 0;
		cboLeftBarMaterial.Name = "cboLeftBarMaterial";
		cboLeftBarMaterial.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		cboLeftBarMaterial.OriginalTextOnEnter = false;
		cboLeftBarMaterial.RangeMax = 0.0;
		cboLeftBarMaterial.RangeMin = 0.0;
		cboLeftBarMaterial.RememberCorrect = false;
		cboLeftBarMaterial.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		cboLeftBarMaterial.RoundingIncrement = 1E-08;
		cboLeftBarMaterial.Separator = ".";
		cboLeftBarMaterial.Tag = "Material";
		cboLeftBarMaterial.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		cboLeftBarMaterial.TextBoxMode = false;
		cboLeftBarMaterial.SelectedIndexChanged += new System.EventHandler(comboBox4_SelectedIndexChanged);
		resources.ApplyResources(cboLeftBar, "cboLeftBar");
		cboLeftBar.BackColor = System.Drawing.SystemColors.Window;
		cboLeftBar.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		cboLeftBar.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		cboLeftBar.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		cboLeftBar.Complex = false;
		cboLeftBar.ComplexSpaceSeparator = false;
		cboLeftBar.ComplexUnitOnEnd = false;
		cboLeftBar.CorrectValue = "";
		cboLeftBar.DataType = REX.Controls.Common.EControlType.ct_List;
		cboLeftBar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		cboLeftBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cboLeftBar.DropDownWidthLimit = 400;
		cboLeftBar.Epsilon = 0.0;
		cboLeftBar.FormattingEnabled = true;
		cboLeftBar.InvalidCharacters = "";
		cboLeftBar.ListValidation = false;
		cboLeftBar.MaxTokens = 0;
		cboLeftBar.MinTokens = 0;
		cboLeftBar.Name = "cboLeftBar";
		cboLeftBar.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		cboLeftBar.OriginalTextOnEnter = false;
		cboLeftBar.RangeMax = 0.0;
		cboLeftBar.RangeMin = 0.0;
		cboLeftBar.RememberCorrect = false;
		cboLeftBar.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		cboLeftBar.RoundingIncrement = 1E-08;
		cboLeftBar.Separator = ".";
		cboLeftBar.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		cboLeftBar.TextBoxMode = false;
		cboLeftBar.SelectedIndexChanged += new System.EventHandler(cboLeftBar_SelectedIndexChanged);
		resources.ApplyResources(cboLeftBarHook, "cboLeftBarHook");
		cboLeftBarHook.BackColor = System.Drawing.SystemColors.Window;
		cboLeftBarHook.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		cboLeftBarHook.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		cboLeftBarHook.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		cboLeftBarHook.Complex = false;
		cboLeftBarHook.ComplexSpaceSeparator = false;
		cboLeftBarHook.ComplexUnitOnEnd = false;
		cboLeftBarHook.CorrectValue = "";
		cboLeftBarHook.DataType = REX.Controls.Common.EControlType.ct_List;
		cboLeftBarHook.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		cboLeftBarHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cboLeftBarHook.DropDownWidthLimit = 400;
		cboLeftBarHook.Epsilon = 0.0;
		cboLeftBarHook.FormattingEnabled = true;
		cboLeftBarHook.InvalidCharacters = "";
		cboLeftBarHook.ListValidation = false;
		cboLeftBarHook.MaxTokens = 0;
		cboLeftBarHook.MinTokens = 0;
		cboLeftBarHook.Name = "cboLeftBarHook";
		cboLeftBarHook.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		cboLeftBarHook.OriginalTextOnEnter = false;
		cboLeftBarHook.RangeMax = 0.0;
		cboLeftBarHook.RangeMin = 0.0;
		cboLeftBarHook.RememberCorrect = false;
		cboLeftBarHook.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		cboLeftBarHook.RoundingIncrement = 1E-08;
		cboLeftBarHook.Separator = ".";
		cboLeftBarHook.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		cboLeftBarHook.TextBoxMode = false;
		cboLeftBarHook.SelectedIndexChanged += new System.EventHandler(cboLeftBarHook_SelectedIndexChanged);
		groupBox3.Controls.Add(edLr3);
		groupBox3.Controls.Add(edLl3);
		groupBox3.Controls.Add(edDiam3);
		groupBox3.Controls.Add(label12);
		groupBox3.Controls.Add(label45);
		groupBox3.Controls.Add(label44);
		groupBox3.Controls.Add(label43);
		groupBox3.Controls.Add(label42);
		groupBox3.Controls.Add(label39);
		groupBox3.Controls.Add(label25);
		groupBox3.Controls.Add(updnRightBar);
		groupBox3.Controls.Add(chkRightBar);
		groupBox3.Controls.Add(pictureBox3);
		groupBox3.Controls.Add(label26);
		groupBox3.Controls.Add(label27);
		groupBox3.Controls.Add(label28);
		groupBox3.Controls.Add(label29);
		groupBox3.Controls.Add(label30);
		groupBox3.Controls.Add(cboRightBarMat);
		groupBox3.Controls.Add(cboRightBar);
		groupBox3.Controls.Add(cboRightBarHook);
		resources.ApplyResources(groupBox3, "groupBox3");
		groupBox3.Name = "groupBox3";
		groupBox3.TabStop = false;
		edLr3.BackColor = System.Drawing.SystemColors.Window;
		edLr3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		edLr3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		edLr3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		edLr3.Complex = false;
		edLr3.ComplexSpaceSeparator = false;
		edLr3.ComplexUnitOnEnd = false;
		edLr3.CorrectValue = "";
		edLr3.DataType = REX.Controls.Common.EControlType.ct_Integer;
		edLr3.Epsilon = 0.0;
		edLr3.InvalidCharacters = "";
		resources.ApplyResources(edLr3, "edLr3");
		edLr3.MaxTokens = 0;
		edLr3.MinTokens = 0;
		edLr3.Name = "edLr3";
		edLr3.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		edLr3.OriginalTextOnEnter = false;
		edLr3.RangeMax = 0.0;
		edLr3.RangeMin = 0.0;
		edLr3.RememberCorrect = true;
		edLr3.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		edLr3.RoundingIncrement = 0.01;
		edLr3.Separator = ".";
		edLr3.Tag = "UC_StructureDim";
		edLl3.BackColor = System.Drawing.SystemColors.Window;
		edLl3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		edLl3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		edLl3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		edLl3.Complex = false;
		edLl3.ComplexSpaceSeparator = false;
		edLl3.ComplexUnitOnEnd = false;
		edLl3.CorrectValue = "";
		edLl3.DataType = REX.Controls.Common.EControlType.ct_Integer;
		edLl3.Epsilon = 0.0;
		edLl3.InvalidCharacters = "";
		resources.ApplyResources(edLl3, "edLl3");
		edLl3.MaxTokens = 0;
		edLl3.MinTokens = 0;
		edLl3.Name = "edLl3";
		edLl3.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		edLl3.OriginalTextOnEnter = false;
		edLl3.RangeMax = 0.0;
		edLl3.RangeMin = 0.0;
		edLl3.RememberCorrect = true;
		edLl3.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		edLl3.RoundingIncrement = 0.01;
		edLl3.Separator = ".";
		edLl3.Tag = "UC_StructureDim";
		edDiam3.BackColor = System.Drawing.SystemColors.Window;
		edDiam3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		edDiam3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		edDiam3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		edDiam3.Complex = false;
		edDiam3.ComplexSpaceSeparator = false;
		edDiam3.ComplexUnitOnEnd = false;
		edDiam3.CorrectValue = "";
		edDiam3.DataType = REX.Controls.Common.EControlType.ct_Integer;
		edDiam3.Epsilon = 0.0;
		edDiam3.InvalidCharacters = "";
		resources.ApplyResources(edDiam3, "edDiam3");
		edDiam3.MaxTokens = 0;
		edDiam3.MinTokens = 0;
		edDiam3.Name = "edDiam3";
		edDiam3.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		edDiam3.OriginalTextOnEnter = false;
		edDiam3.RangeMax = 0.0;
		edDiam3.RangeMin = 0.0;
		edDiam3.RememberCorrect = true;
		edDiam3.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		edDiam3.RoundingIncrement = 0.01;
		edDiam3.Separator = ".";
		edDiam3.Tag = "UC_BarDiameter";
		resources.ApplyResources(label12, "label12");
		label12.Name = "label12";
		resources.ApplyResources(label45, "label45");
		label45.Name = "label45";
		resources.ApplyResources(label44, "label44");
		label44.Name = "label44";
		resources.ApplyResources(label43, "label43");
		label43.Name = "label43";
		resources.ApplyResources(label42, "label42");
		label42.Name = "label42";
		resources.ApplyResources(label39, "label39");
		label39.Name = "label39";
		resources.ApplyResources(label25, "label25");
		label25.Name = "label25";
		resources.ApplyResources(updnRightBar, "updnRightBar");
		updnRightBar.BackColor = System.Drawing.SystemColors.Window;
		updnRightBar.Maximum = new decimal(new int[4] { 3000, 0, 0, 0 });
		updnRightBar.Name = "updnRightBar";
		updnRightBar.ReadOnly = true;
		updnRightBar.ValueChanged += new System.EventHandler(updnRightBar_ValueChanged);
		resources.ApplyResources(chkRightBar, "chkRightBar");
		chkRightBar.Checked = true;
		chkRightBar.CheckState = System.Windows.Forms.CheckState.Checked;
		chkRightBar.Name = "chkRightBar";
		chkRightBar.UseVisualStyleBackColor = true;
		chkRightBar.CheckedChanged += new System.EventHandler(chkRightBar_CheckedChanged);
		pictureBox3.BackColor = System.Drawing.Color.White;
		resources.ApplyResources(pictureBox3, "pictureBox3");
		pictureBox3.Name = "pictureBox3";
		pictureBox3.TabStop = false;
		resources.ApplyResources(label26, "label26");
		label26.Name = "label26";
		resources.ApplyResources(label27, "label27");
		label27.Name = "label27";
		resources.ApplyResources(label28, "label28");
		label28.Name = "label28";
		resources.ApplyResources(label29, "label29");
		label29.Name = "label29";
		resources.ApplyResources(label30, "label30");
		label30.Name = "label30";
		cboRightBarMat.BackColor = System.Drawing.SystemColors.Window;
		cboRightBarMat.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		cboRightBarMat.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		cboRightBarMat.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		cboRightBarMat.Complex = false;
		cboRightBarMat.ComplexSpaceSeparator = false;
		cboRightBarMat.ComplexUnitOnEnd = false;
		cboRightBarMat.CorrectValue = "";
		cboRightBarMat.DataType = REX.Controls.Common.EControlType.ct_List;
		cboRightBarMat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		cboRightBarMat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cboRightBarMat.DropDownWidthLimit = 400;
		cboRightBarMat.Epsilon = 0.0;
		cboRightBarMat.FormattingEnabled = true;
		cboRightBarMat.InvalidCharacters = "";
		cboRightBarMat.ListValidation = false;
		resources.ApplyResources(cboRightBarMat, "cboRightBarMat");
		cboRightBarMat.MaxTokens = 0;
		cboRightBarMat.MinTokens = 0;
		cboRightBarMat.Name = "cboRightBarMat";
		cboRightBarMat.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		cboRightBarMat.OriginalTextOnEnter = false;
		cboRightBarMat.RangeMax = 0.0;
		cboRightBarMat.RangeMin = 0.0;
		cboRightBarMat.RememberCorrect = false;
		cboRightBarMat.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		cboRightBarMat.RoundingIncrement = 1E-08;
		cboRightBarMat.Separator = ".";
		cboRightBarMat.Tag = "Material";
		cboRightBarMat.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		cboRightBarMat.TextBoxMode = false;
		cboRightBarMat.SelectedIndexChanged += new System.EventHandler(cboRightBarMat_SelectedIndexChanged);
		resources.ApplyResources(cboRightBar, "cboRightBar");
		cboRightBar.BackColor = System.Drawing.SystemColors.Window;
		cboRightBar.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		cboRightBar.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		cboRightBar.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		cboRightBar.Complex = false;
		cboRightBar.ComplexSpaceSeparator = false;
		cboRightBar.ComplexUnitOnEnd = false;
		cboRightBar.CorrectValue = "";
		cboRightBar.DataType = REX.Controls.Common.EControlType.ct_List;
		cboRightBar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		cboRightBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cboRightBar.DropDownWidthLimit = 400;
		cboRightBar.Epsilon = 0.0;
		cboRightBar.FormattingEnabled = true;
		cboRightBar.InvalidCharacters = "";
		cboRightBar.ListValidation = false;
		cboRightBar.MaxTokens = 0;
		cboRightBar.MinTokens = 0;
		cboRightBar.Name = "cboRightBar";
		cboRightBar.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		cboRightBar.OriginalTextOnEnter = false;
		cboRightBar.RangeMax = 0.0;
		cboRightBar.RangeMin = 0.0;
		cboRightBar.RememberCorrect = false;
		cboRightBar.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		cboRightBar.RoundingIncrement = 1E-08;
		cboRightBar.Separator = ".";
		cboRightBar.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		cboRightBar.TextBoxMode = false;
		cboRightBar.SelectedIndexChanged += new System.EventHandler(cboRightBar_SelectedIndexChanged);
		resources.ApplyResources(cboRightBarHook, "cboRightBarHook");
		cboRightBarHook.BackColor = System.Drawing.SystemColors.Window;
		cboRightBarHook.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		cboRightBarHook.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		cboRightBarHook.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
		cboRightBarHook.Complex = false;
		cboRightBarHook.ComplexSpaceSeparator = false;
		cboRightBarHook.ComplexUnitOnEnd = false;
		cboRightBarHook.CorrectValue = "";
		cboRightBarHook.DataType = REX.Controls.Common.EControlType.ct_List;
		cboRightBarHook.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		cboRightBarHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cboRightBarHook.DropDownWidthLimit = 400;
		cboRightBarHook.Epsilon = 0.0;
		cboRightBarHook.FormattingEnabled = true;
		cboRightBarHook.InvalidCharacters = "";
		cboRightBarHook.ListValidation = false;
		cboRightBarHook.MaxTokens = 0;
		cboRightBarHook.MinTokens = 0;
		cboRightBarHook.Name = "cboRightBarHook";
		cboRightBarHook.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		cboRightBarHook.OriginalTextOnEnter = false;
		cboRightBarHook.RangeMax = 0.0;
		cboRightBarHook.RangeMin = 0.0;
		cboRightBarHook.RememberCorrect = false;
		cboRightBarHook.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		cboRightBarHook.RoundingIncrement = 1E-08;
		cboRightBarHook.Separator = ".";
		cboRightBarHook.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		cboRightBarHook.TextBoxMode = false;
		cboRightBarHook.SelectedIndexChanged += new System.EventHandler(cboRightBarHook_SelectedIndexChanged);
		groupBox4.Controls.Add(rexIndexLabel1);
		groupBox4.Controls.Add(edLpMax);
		groupBox4.Controls.Add(label22);
		groupBox4.Controls.Add(rilSpanLen);
		groupBox4.Controls.Add(edSpanLen);
		groupBox4.Controls.Add(label35);
		groupBox4.Controls.Add(label31);
		groupBox4.Controls.Add(updnSpan);
		resources.ApplyResources(groupBox4, "groupBox4");
		groupBox4.Name = "groupBox4";
		groupBox4.TabStop = false;
		resources.ApplyResources(rexIndexLabel1, "rexIndexLabel1");
		rexIndexLabel1.IndexCoeff = 0.9;
		rexIndexLabel1.LeftAlign = false;
		rexIndexLabel1.Name = "rexIndexLabel1";
		edLpMax.BackColor = System.Drawing.SystemColors.Window;
		edLpMax.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		edLpMax.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		edLpMax.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		edLpMax.Complex = false;
		edLpMax.ComplexSpaceSeparator = false;
		edLpMax.ComplexUnitOnEnd = false;
		edLpMax.CorrectValue = "";
		edLpMax.DataType = REX.Controls.Common.EControlType.ct_Integer;
		edLpMax.Epsilon = 0.0;
		edLpMax.InvalidCharacters = "";
		resources.ApplyResources(edLpMax, "edLpMax");
		edLpMax.MaxTokens = 0;
		edLpMax.MinTokens = 0;
		edLpMax.Name = "edLpMax";
		edLpMax.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		edLpMax.OriginalTextOnEnter = false;
		edLpMax.RangeMax = 0.0;
		edLpMax.RangeMin = 0.0;
		edLpMax.RememberCorrect = true;
		edLpMax.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		edLpMax.RoundingIncrement = 0.01;
		edLpMax.Separator = ".";
		edLpMax.Tag = "UC_StructureDim";
		resources.ApplyResources(label22, "label22");
		label22.Name = "label22";
		resources.ApplyResources(rilSpanLen, "rilSpanLen");
		rilSpanLen.IndexCoeff = 0.9;
		rilSpanLen.LeftAlign = false;
		rilSpanLen.Name = "rilSpanLen";
		edSpanLen.BackColor = System.Drawing.SystemColors.Window;
		edSpanLen.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
		edSpanLen.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
		edSpanLen.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
		edSpanLen.Complex = false;
		edSpanLen.ComplexSpaceSeparator = false;
		edSpanLen.ComplexUnitOnEnd = false;
		edSpanLen.CorrectValue = "";
		edSpanLen.DataType = REX.Controls.Common.EControlType.ct_Integer;
		edSpanLen.Epsilon = 0.0;
		edSpanLen.InvalidCharacters = "";
		resources.ApplyResources(edSpanLen, "edSpanLen");
		edSpanLen.MaxTokens = 0;
		edSpanLen.MinTokens = 0;
		edSpanLen.Name = "edSpanLen";
		edSpanLen.OnDisableAction = REX.Controls.Common.EOnDisable.oa_Normalize;
		edSpanLen.OriginalTextOnEnter = false;
		edSpanLen.RangeMax = 0.0;
		edSpanLen.RangeMin = 0.0;
		edSpanLen.RememberCorrect = true;
		edSpanLen.RoundingFractional = REX.Controls.Common.EFractialRound.fr_Binaly;
		edSpanLen.RoundingIncrement = 0.01;
		edSpanLen.Separator = ".";
		edSpanLen.Tag = "UC_StructureDim";
		resources.ApplyResources(label35, "label35");
		label35.Name = "label35";
		resources.ApplyResources(label31, "label31");
		label31.Name = "label31";
		resources.ApplyResources(updnSpan, "updnSpan");
		updnSpan.Name = "updnSpan";
		updnSpan.ValueChanged += new System.EventHandler(updnSpan_ValueChanged);
		resources.ApplyResources(this, "$this");
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(groupBox4);
		Controls.Add(groupBox3);
		Controls.Add(groupBox1);
		Name = "UserControlBarsAdd2";
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		updnLeftBar.EndInit();
		pictureBox1.EndInit();
		groupBox3.ResumeLayout(false);
		groupBox3.PerformLayout();
		updnRightBar.EndInit();
		pictureBox3.EndInit();
		groupBox4.ResumeLayout(false);
		groupBox4.PerformLayout();
		updnSpan.EndInit();
		ResumeLayout(false);
	}
}
