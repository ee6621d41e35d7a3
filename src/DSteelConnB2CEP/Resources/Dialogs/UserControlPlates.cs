/*
 * Edits a connection's front plate and its optional upper and lower column plates, moving values
 * between ThisData and the edit boxes through DFM. SetDialog_Common fills the edits, checkboxes
 * and material combos from ThisData and then refreshes the picture and enable states.
 * SetData_Common copies them back. Between those two calls, the Leave handlers write height and
 * offsets straight into ThisData and reset the offset minimums. The checkbox handlers set the
 * exist flags, redraw the preview and propose defaults for a newly added column plate.
 * BasePlateLength is the term shared by the height rule, the offset validators and those minimums.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot;
using REX.Common.Robot.Tools;
using REX.Common.Steel;
using REX.Common.Steel.Connections;
using REX.Controls.Common;
using REX.Controls.Forms;
using static REX.DSteelConnB2CEP.Data;
using REX.DSteelConnB2CEP.Properties;

namespace REX.DSteelConnB2CEP.Resources.Dialogs;

using Resources = REX.DSteelConnB2CEP.Properties.Resources;

/// <summary>
/// Settings page for the front plate and the optional upper and lower column plates. The rule it
/// keeps is front height dimY = BasePlateLength() + posUp + posDown. Each Leave handler on the
/// height or offset edits restores that rule after the user changes one of the three values.
/// </summary>
internal class UserControlPlates : UserControlBaseClass
{
	private IContainer components;

	private GroupBox frontPlateParamsGroup;

	private REXEditBox frontPlateThickEdit;

	private Label frontPlateThickLabel;

	private REXEditBox frontPlateHeightEdit;

	private Label frontPlateHeightLabel;

	private REXEditBox plateUpPositionEdit;

	private REXEditBox plateDownPositionEdit;

	private Label mainMaterLabel;

	private ComboBox frontPlateMaterCombo;

	private GroupBox colUpBracketParamsGroup;

	private Label upMaterLabel;

	private ComboBox upBracketMaterCombo;

	private Label upBracketPositionLabel;

	private REXEditBox upBracketPositionEdit;

	private REXEditBox upBracketWidthEdit;

	private Label upBracketWidthLabel;

	private REXEditBox upBracketThickEdit;

	private REXEditBox upBracketHeightEdit;

	private Label upBracketThickLabel;

	private Label upBracketHeightLabel;

	private REXEditBox frontPlateWidthEdit;

	private Label frontPlateWidthLabel;

	private GroupBox colDownBracketParamsGroup;

	private Label downMaterLabel;

	private ComboBox downBracketMaterCombo;

	private Label downBracketPositionLabel;

	private REXEditBox downBracketPositionEdit;

	private REXEditBox downBracketWidthEdit;

	private Label downBracketWidthLabel;

	private REXEditBox downBracketThickEdit;

	private REXEditBox downBracketHeightEdit;

	private Label downBracketThickLabel;

	private Label downBracketHeightLabel;

	/// <summary>
	/// SetProperPicture replaces this box's Image with a newly drawn bitmap whenever bracket or
	/// plate state changes. The box's size at that moment sets the bitmap size.
	/// </summary>
	private REXPictureBox pictureBox;

	/// <summary>
	/// Its Checked state is kept equal to Plates.ColumnUp.exist by its handler and by
	/// SetDialog_Common and SetData_Common. downLackCheck plays the same part for ColumnDown.
	/// </summary>
	private CheckBox upLackCheck;

	private CheckBox downLackCheck;

	/// <summary>
	/// Its state is copied into Front.autoPlateHeight by its handler and again in SetData_Common.
	/// The height calculations on this page do not read that flag.
	/// </summary>
	private CheckBox heightUpdateCheck;

	/// <summary>
	/// The four index labels ending in bu are enabled together with the upper column plate inputs
	/// in ShowProperControls, and the four ending in bd together with the lower ones.
	/// </summary>
	private REXIndexLabel ebuIndexLabel;

	private REXIndexLabel tbuIndexLabel;

	private REXIndexLabel bbuIndexLabel;

	private REXIndexLabel hbuIndexLabel;

	private REXIndexLabel ebdIndexLabel;

	private REXIndexLabel tbdIndexLabel;

	private REXIndexLabel bbdIndexLabel;

	private REXIndexLabel hbdIndexLabel;

	private REXIndexLabel epdIndexLabel;

	private REXIndexLabel epuIndexLabel;

	private REXIndexLabel tpIndexLabel;

	private REXIndexLabel bpIndexLabel;

	private REXIndexLabel hbIndexLabel;

	/// <summary>
	/// InitializeComponent must run first, because the control fields stay null until it creates
	/// them.
	/// </summary>
	public UserControlPlates(REXExtension Ext)
		: base(Ext)
	{
		InitializeComponent();
		InitializeControl();
	}

	/// <summary>
	/// Length along the column face that the front plate must cover before any offsets. The beam
	/// depth is divided by cos(beam angle) because an inclined beam cuts the face over a longer
	/// distance. Bracket heights count only when that bracket type is not none, and tension plate
	/// thicknesses count only when the plate exists. Example in base units (metres, see Round5mm):
	/// h = 0.3 at angle 0 with nothing else gives 0.3; at 0.5236 rad (cos ≈ 0.866) it gives about
	/// 0.3464.
	/// </summary>
	public double BasePlateLength()
	{
		// A bracket of type none adds nothing even if a height is still stored for it, so
		// switching a bracket off shortens the plate without clearing its data.
		double upperBracketHeight = ((base.ThisData.BracketUpper.type != BracketParams.Type.none) ? base.ThisData.BracketUpper.height : 0.0);
		double lowerBracketHeight = ((base.ThisData.BracketLower.type != BracketParams.Type.none) ? base.ThisData.BracketLower.height : 0.0);
		// Worked case for the projection that follows: a thickness of 0.02 at angle 0 adds 0.02,
		// and at 0.5236 rad it adds 0.02 / 0.866 ≈ 0.0231.
		double upperTensionPlateThick = (base.ThisData.TensionPlateUpper.exist ? base.ThisData.TensionPlateUpper.thick : 0.0);
		// A tension plate's thickness is projected with the bracket angle when that side has a
		// bracket, and with the beam angle otherwise.
		upperTensionPlateThick /= Math.Cos((base.ThisData.BracketUpper.type == BracketParams.Type.bracket) ? base.ThisData.BracketUpper.angle : base.ThisData.Beam.angle);
		double lowerTensionPlateThick = (base.ThisData.TensionPlateLower.exist ? base.ThisData.TensionPlateLower.thick : 0.0);
		// Same projection for the lower tension plate, with the angle chosen from the lower
		// bracket's type.
		lowerTensionPlateThick /= Math.Cos((base.ThisData.BracketLower.type == BracketParams.Type.bracket) ? base.ThisData.BracketLower.angle : base.ThisData.Beam.angle);
		// Worked case at angle 0: h 0.3, an upper bracket of 0.1 and an existing upper tension
		// plate of 0.02 give 0.3 + 0.1 + 0.02 = 0.42, and the offsets are then added on top by the
		// callers.
		return (base.ThisData.Beam.Section.Dimens.h / Math.Cos(base.ThisData.Beam.angle) + lowerBracketHeight + upperBracketHeight + upperTensionPlateThick + lowerTensionPlateThick);
	}

	/// <summary>
	/// Overwrites any width the user typed, so callers decide when the reset is wanted.
	/// </summary>
	public void SetPlateWidth()
	{
		// Front plate width defaults to the narrower of the beam and column widths, so the plate
		// does not overhang either member.
		base.ThisData.Plates.Front.Params.Dimens.dimX = Math.Min(base.ThisData.Beam.Section.Dimens.b, base.ThisData.Column.Dimens.b);
		// Example: beam b 0.18 and column b 0.3 give 0.18. The edit is set here because no Leave
		// handler recomputes anything from the width.
		base.DFM.SetDataBase(frontPlateWidthEdit, base.ThisData.Plates.Front.Params.Dimens.dimX);
	}

	/// <summary>
	/// Recomputes the front height from the current offsets, keeping the page's length rule after
	/// beam or bracket data changes elsewhere.
	/// </summary>
	public void UpdatePlateLength()
	{
		// Example: base 0.3, posUp 0.05 and posDown 0.07 give 0.42. The offsets keep their values,
		// so any change in BasePlateLength shows up entirely in the height.
		base.ThisData.Plates.Front.Params.Dimens.dimY = BasePlateLength() + base.ThisData.Plates.Front.posUp + base.ThisData.Plates.Front.posDown;
		// Only the height edit is refreshed, and the offset edits and their minimums are left as
		// they are.
		base.DFM.SetDataBase(frontPlateHeightEdit, base.ThisData.Plates.Front.Params.Dimens.dimY);
	}

	/// <summary>
	/// Applies the same material index to each combo that has enough items and records it in Tag. A
	/// combo with fewer items keeps its selection.
	/// </summary>
	public void SetComponentMaterials(int index)
	{
		// Example: with three materials loaded, index 2 selects the third item in each combo, and
		// index 3 leaves all three combos untouched.
		if (frontPlateMaterCombo.Items.Count > index)
		{
			frontPlateMaterCombo.SelectedIndex = index;
			// Tag keeps the applied index on the combo itself. Nothing else on this page reads it.
			frontPlateMaterCombo.Tag = index;
		}
		if (upBracketMaterCombo.Items.Count > index)
		{
			upBracketMaterCombo.SelectedIndex = index;
			upBracketMaterCombo.Tag = index;
		}
		if (downBracketMaterCombo.Items.Count > index)
		{
			downBracketMaterCombo.SelectedIndex = index;
			downBracketMaterCombo.Tag = index;
		}
	}

	/// <summary>
	/// Returns with no change when no data is attached yet. A knee type other than the two handled
	/// ones leaves the current image in place.
	/// </summary>
	public void SetProperPicture()
	{
		if (base.ThisData == null)
		{
			return;
		}
		switch (base.ThisData.Global.kneeType)
		{
		case GlobalParams.Type.beam2column:
			// A new bitmap is built on every call and replaces the previous Image.
			pictureBox.Image = GetBackgroundBeamColumn();
			break;
		case GlobalParams.Type.beam2column_continue:
			pictureBox.Image = GetBackgroundBeamColumnContinue();
			break;
		}
	}

	/// <summary>
	/// Both column plate groups are shown only for the five listed joint codes and hidden for every
	/// other code.
	/// </summary>
	internal void ShowColBracketParamsGroups(JointCodeNumber code)
	{
		bool visible = code == JointCodeNumber.BETO_122_FU_D_D_x_D_D_x_D_x_1_0_D_D_x_D_D_x_S_S || code == JointCodeNumber.BETO_211_FU_D_D_x_D_D_x_D_x_1_0_D_D_x_D_D_x_D_x || code == JointCodeNumber.BETO_232_FU_D_D_x_D_D_x_D_x_1_0_D_D_x_D_D_x_D_x || code == JointCodeNumber.BETO_233_FU_D_D_x_D_D_x_D_x_1_0_D_D_x_D_D_x_S_S || code == JointCodeNumber.BETO_244_FU_D_D_x_D_D_x_D_x_1_0_D_D_x_D_D_x_D_x;
		colDownBracketParamsGroup.Visible = visible;
		colUpBracketParamsGroup.Visible = visible;
	}

	/// <summary>
	/// Chooses one prepared image from the upper bracket type, the lower bracket type and which
	/// column plates exist, and draws it at the origin. The bitmap takes the picture box's current
	/// size. A bracket type outside the three handled cases leaves it blank.
	/// </summary>
	private Bitmap GetBackgroundBeamColumn()
	{
		// The bitmap matches the picture box, while each resource image is drawn at its own size
		// at 0,0 and is not stretched. A larger box therefore leaves blank margin and a smaller
		// one crops the image.
		Bitmap bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		Graphics graphics = Graphics.FromImage(bitmap);
		// The upper bracket type picks the outer branch, the lower type the inner branch, and the
		// two column plate exist flags pick the image within it. That gives up to 3 × 3 × 4 = 36
		// outcomes.
		BracketParams.Type type = base.ThisData.BracketUpper.type;
		switch (type)
		{
		case BracketParams.Type.none:
			// A lower bracket type other than none, bracket or vstiff matches no case, and the
			// bitmap stays blank for this upper type.
			switch (base.ThisData.BracketLower.type)
			{
			case BracketParams.Type.none:
				// In every inner case the upper plate flag is tested first and the lower plate
				// flag second.
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_plate_low_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_plate_low_none, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_none_low_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_none_low_none, 0, 0);
				}
				break;
			case BracketParams.Type.bracket:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_plate_low_bracket_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_plate_low_bracket, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_none_low_bracket_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_none_low_bracket, 0, 0);
				}
				break;
			case BracketParams.Type.vstiff:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_plate_low_stiff_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_none_low_stiff_plate, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_none_low_stiff_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_none_low_stiff, 0, 0);
				}
				break;
			}
			break;
		case BracketParams.Type.bracket:
			switch (base.ThisData.BracketLower.type)
			{
			case BracketParams.Type.none:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_bracket_plate_low_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_bracket_low_none, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_bracket_low_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_bracket_low_none, 0, 0);
				}
				break;
			case BracketParams.Type.bracket:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_bracket_plate_low_bracket_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_bracket_plate_low_bracket, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_bracket_low_bracket_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_bracket_low_bracket_plate, 0, 0);
				}
				break;
			case BracketParams.Type.vstiff:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_bracket_plate_low_stiff_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_bracket_plate_low_stiff, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_bracket_low_stiff_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_bracket_low_stiff, 0, 0);
				}
				break;
			}
			break;
		case BracketParams.Type.vstiff:
			switch (base.ThisData.BracketLower.type)
			{
			case BracketParams.Type.none:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					// This branch leaves the inner switch with break instead of using an else
					// chain. Images are still chosen by the same upper-then-lower flag order.
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_stiff_plate_low_plate, 0, 0);
						break;
					}
					graphics.DrawImage(Resources.BMP_Plate_BC_up_stiff_plate_low_none, 0, 0);
					break;
				}
				if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_stiff_low_plate, 0, 0);
					break;
				}
				graphics.DrawImage(Resources.BMP_Plate_BC_up_stiff_low_none, 0, 0);
				break;
			case BracketParams.Type.bracket:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_stiff_plate_low_bracket_plate, 0, 0);
						break;
					}
					graphics.DrawImage(Resources.BMP_Plate_BC_up_stiff_plate_low_bracket, 0, 0);
					break;
				}
				if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_stiff_low_bracket_plate, 0, 0);
					break;
				}
				graphics.DrawImage(Resources.BMP_Plate_BC_up_stiff_low_bracket, 0, 0);
				break;
			case BracketParams.Type.vstiff:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_stiff_plate_low_stiff_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_BC_up_stiff_plate_low_stiff, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_stiff_low_stiff_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_BC_up_stiff_low_stiff, 0, 0);
				}
				break;
			}
			break;
		}
		// The bitmap is returned to SetProperPicture, which assigns it to the picture box.
		return bitmap;
	}

	/// <summary>
	/// Continuous-column counterpart of GetBackgroundBeamColumn, using the same selection order
	/// with its own image set.
	/// </summary>
	private Image GetBackgroundBeamColumnContinue()
	{
		// Same sizing rule as GetBackgroundBeamColumn: a new bitmap sized to the picture box.
		Bitmap bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);
		Graphics graphics = Graphics.FromImage(bitmap);
		// Branch order and exist tests match GetBackgroundBeamColumn, and only the resource set
		// differs. A new bracket type or image therefore needs a case in both methods.
		BracketParams.Type type = base.ThisData.BracketUpper.type;
		switch (type)
		{
		case BracketParams.Type.none:
			switch (base.ThisData.BracketLower.type)
			{
			case BracketParams.Type.none:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_up_plate_low_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_up_plate_low_none, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_up_none_low_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_up_none_low_none, 0, 0);
				}
				break;
			case BracketParams.Type.bracket:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_up_plate_low_bracket_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_up_plate_low_bracket, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_up_none_low_bracket_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_up_none_low_bracket, 0, 0);
				}
				break;
			case BracketParams.Type.vstiff:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_up_plate_low_stiff_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_up_none_low_stiff_plate, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_up_none_low_stiff_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_up_none_low_stiff, 0, 0);
				}
				break;
			}
			break;
		case BracketParams.Type.bracket:
			switch (base.ThisData.BracketLower.type)
			{
			case BracketParams.Type.none:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_up_bracket_plate_low_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_up_bracket_low_none, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_up_bracket_low_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_up_bracket_low_none, 0, 0);
				}
				break;
			case BracketParams.Type.bracket:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_up_bracket_plate_low_bracket_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_up_bracket_plate_low_bracket, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_up_bracket_low_bracket_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_up_bracket_low_bracket, 0, 0);
				}
				break;
			case BracketParams.Type.vstiff:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_up_bracket_plate_low_stiff_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_up_bracket_plate_low_stiff, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_up_bracket_low_stiff_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_up_bracket_low_stiff, 0, 0);
				}
				break;
			}
			break;
		case BracketParams.Type.vstiff:
			switch (base.ThisData.BracketLower.type)
			{
			case BracketParams.Type.none:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_up_stiff_plate_low_plate, 0, 0);
						break;
					}
					graphics.DrawImage(Resources.BMP_Plate_up_stiff_plate_low_none, 0, 0);
					break;
				}
				if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_up_stiff_low_plate, 0, 0);
					break;
				}
				graphics.DrawImage(Resources.BMP_Plate_up_stiff_low_none, 0, 0);
				break;
			case BracketParams.Type.bracket:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_up_stiff_plate_low_bracket_plate, 0, 0);
						break;
					}
					graphics.DrawImage(Resources.BMP_Plate_up_stiff_plate_low_bracket, 0, 0);
					break;
				}
				if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_up_stiff_low_bracket_plate, 0, 0);
					break;
				}
				graphics.DrawImage(Resources.BMP_Plate_up_stiff_low_bracket, 0, 0);
				break;
			case BracketParams.Type.vstiff:
				if (base.ThisData.Plates.ColumnUp.exist)
				{
					if (base.ThisData.Plates.ColumnDown.exist)
					{
						graphics.DrawImage(Resources.BMP_Plate_up_stiff_plate_low_stiff_plate, 0, 0);
					}
					else
					{
						graphics.DrawImage(Resources.BMP_Plate_up_stiff_plate_low_stiff, 0, 0);
					}
				}
				else if (base.ThisData.Plates.ColumnDown.exist)
				{
					graphics.DrawImage(Resources.BMP_Plate_up_stiff_low_stiff_plate, 0, 0);
				}
				else
				{
					graphics.DrawImage(Resources.BMP_Plate_up_stiff_low_stiff, 0, 0);
				}
				break;
			}
			break;
		}
		return bitmap;
	}

	/// <summary>
	/// Enable state of the column plate inputs follows each checkbox. OnDisableAction is switched
	/// as well, so a disabled edit shows the standard colour while its plate exists and the neutral
	/// colour otherwise. The material combos are handled in EnableMaterialCombos because they also
	/// depend on the default material setting.
	/// </summary>
	private void ShowProperControls()
	{
		// The upper plate block runs first and the lower block repeats it with downLackCheck. The
		// two sides do not affect each other.
		bool @checked = upLackCheck.Checked;
		// Example: an unchecked upper plate disables its four edits with NEUTRAL_COLOR. When the
		// plate is checked, the edits are enabled and STANDARD_COLOR is stored for any later
		// disable.
		EOnDisable onDisableAction = (@checked ? EOnDisable.STANDARD_COLOR : EOnDisable.NEUTRAL_COLOR);
		upBracketHeightLabel.Enabled = @checked;
		hbuIndexLabel.Enabled = @checked;
		upBracketHeightEdit.Enabled = @checked;
		upBracketWidthLabel.Enabled = @checked;
		bbuIndexLabel.Enabled = @checked;
		upBracketWidthEdit.Enabled = @checked;
		upBracketThickLabel.Enabled = @checked;
		tbuIndexLabel.Enabled = @checked;
		upBracketThickEdit.Enabled = @checked;
		upBracketPositionLabel.Enabled = @checked;
		ebuIndexLabel.Enabled = @checked;
		upBracketPositionEdit.Enabled = @checked;
		// Only the material label is switched here. The matching combo is left to
		// EnableMaterialCombos at the end.
		upMaterLabel.Enabled = @checked;
		upBracketHeightEdit.OnDisableAction = onDisableAction;
		upBracketWidthEdit.OnDisableAction = onDisableAction;
		upBracketThickEdit.OnDisableAction = onDisableAction;
		upBracketPositionEdit.OnDisableAction = onDisableAction;
		@checked = downLackCheck.Checked;
		onDisableAction = (@checked ? EOnDisable.STANDARD_COLOR : EOnDisable.NEUTRAL_COLOR);
		downBracketHeightLabel.Enabled = @checked;
		hbdIndexLabel.Enabled = @checked;
		downBracketHeightEdit.Enabled = @checked;
		downBracketWidthLabel.Enabled = @checked;
		bbdIndexLabel.Enabled = @checked;
		downBracketWidthEdit.Enabled = @checked;
		downBracketThickLabel.Enabled = @checked;
		tbdIndexLabel.Enabled = @checked;
		downBracketThickEdit.Enabled = @checked;
		downBracketPositionLabel.Enabled = @checked;
		ebdIndexLabel.Enabled = @checked;
		downBracketPositionEdit.Enabled = @checked;
		downMaterLabel.Enabled = @checked;
		downBracketHeightEdit.OnDisableAction = onDisableAction;
		downBracketWidthEdit.OnDisableAction = onDisableAction;
		downBracketThickEdit.OnDisableAction = onDisableAction;
		downBracketPositionEdit.OnDisableAction = onDisableAction;
		// Called last so the combos follow the same exist flags used above.
		EnableMaterialCombos();
	}

	/// <summary>
	/// Proposes upper column plate values, but only for fields still below 1E-12, which are treated
	/// as unset. Values the user entered are never overwritten. Width and thickness copy the front
	/// plate. The position is posUp plus two bolt diameters: posUp 0.05 with d 0.02 gives 0.09. The
	/// height is 40 % of the beam depth plus any bracket heights: h 0.33 gives Round5mm(0.132) =
	/// 0.13.
	/// </summary>
	private void SetFlanPlateUpperDefaults()
	{
		// Copies the front plate's current width, which SetPlateWidth or the user may have set. A
		// front width that is itself unset is copied as it is.
		if (base.ThisData.Plates.ColumnUp.Params.Dimens.dimX < 1E-12)
		{
			base.ThisData.Plates.ColumnUp.Params.Dimens.dimX = base.ThisData.Plates.Front.Params.Dimens.dimX;
			base.DFM.SetDataBase(upBracketWidthEdit, base.ThisData.Plates.ColumnUp.Params.Dimens.dimX);
		}
		if (base.ThisData.Plates.ColumnUp.pos < 1E-12)
		{
			base.ThisData.Plates.ColumnUp.pos = Round5mm(base.ThisData.Plates.Front.posUp + base.ThisData.Bolts.diameter * 2.0);
			base.DFM.SetDataBase(upBracketPositionEdit, base.ThisData.Plates.ColumnUp.pos);
		}
		if (base.ThisData.Plates.ColumnUp.Params.Dimens.dimY < 1E-12)
		{
			double upperBracketHeight = ((base.ThisData.BracketUpper.type != BracketParams.Type.none) ? base.ThisData.BracketUpper.height : 0.0);
			double lowerBracketHeight = ((base.ThisData.BracketLower.type != BracketParams.Type.none) ? base.ThisData.BracketLower.height : 0.0);
			// Bracket heights count only when the type is not none, as in BasePlateLength. Here
			// the beam depth is not divided by the cosine of the beam angle.
			base.ThisData.Plates.ColumnUp.Params.Dimens.dimY = Round5mm(0.4 * (upperBracketHeight + lowerBracketHeight + base.ThisData.Beam.Section.Dimens.h));
			base.DFM.SetDataBase(upBracketHeightEdit, base.ThisData.Plates.ColumnUp.Params.Dimens.dimY);
		}
		if (base.ThisData.Plates.ColumnUp.Params.Dimens.thick < 1E-12)
		{
			// If the front thickness is itself below 1E-12, the column plate stays unset and is
			// proposed again the next time the box is checked.
			base.ThisData.Plates.ColumnUp.Params.Dimens.thick = base.ThisData.Plates.Front.Params.Dimens.thick;
			base.DFM.SetDataBase(upBracketThickEdit, base.ThisData.Plates.ColumnUp.Params.Dimens.thick);
		}
	}

	/// <summary>
	/// Same defaults as the upper plate, except that the position is two bolt diameters from the
	/// bottom alone. Example: d 0.02 gives 0.04.
	/// </summary>
	private void SetFlanPlateLowerDefaults()
	{
		if (base.ThisData.Plates.ColumnDown.Params.Dimens.dimX < 1E-12)
		{
			base.ThisData.Plates.ColumnDown.Params.Dimens.dimX = base.ThisData.Plates.Front.Params.Dimens.dimX;
			base.DFM.SetDataBase(downBracketWidthEdit, base.ThisData.Plates.ColumnDown.Params.Dimens.dimX);
		}
		// A column plate position of exactly zero passes the edit's minimum. It still counts as
		// unset here and is replaced by the default.
		if (base.ThisData.Plates.ColumnDown.pos < 1E-12)
		{
			base.ThisData.Plates.ColumnDown.pos = Round5mm(base.ThisData.Bolts.diameter * 2.0);
			base.DFM.SetDataBase(downBracketPositionEdit, base.ThisData.Plates.ColumnDown.pos);
		}
		if (base.ThisData.Plates.ColumnDown.Params.Dimens.dimY < 1E-12)
		{
			double upperBracketHeight = ((base.ThisData.BracketUpper.type != BracketParams.Type.none) ? base.ThisData.BracketUpper.height : 0.0);
			double lowerBracketHeight = ((base.ThisData.BracketLower.type != BracketParams.Type.none) ? base.ThisData.BracketLower.height : 0.0);
			// Example: h 0.3 with a lower bracket of 0.15 and no upper bracket gives Round5mm(0.4
			// × 0.45) = Round5mm(0.18) = 0.18.
			base.ThisData.Plates.ColumnDown.Params.Dimens.dimY = Round5mm(0.4 * (upperBracketHeight + lowerBracketHeight + base.ThisData.Beam.Section.Dimens.h));
			base.DFM.SetDataBase(downBracketHeightEdit, base.ThisData.Plates.ColumnDown.Params.Dimens.dimY);
		}
		if (base.ThisData.Plates.ColumnDown.Params.Dimens.thick < 1E-12)
		{
			base.ThisData.Plates.ColumnDown.Params.Dimens.thick = base.ThisData.Plates.Front.Params.Dimens.thick;
			base.DFM.SetDataBase(downBracketThickEdit, base.ThisData.Plates.ColumnDown.Params.Dimens.thick);
		}
	}

	/// <summary>
	/// Accepts an upper offset only if the resulting plate length stays above 1E-12. This is the
	/// check-time counterpart of the minimums set in the Leave handlers. Example: base 0.3 and
	/// posDown 0.05 accept any posUp above -0.35.
	/// </summary>
	private bool ValidatePlateUpPosition(double value, IUnitObject uo)
	{
		// The check reads the posDown stored in ThisData, not the text of the lower edit, so it
		// relies on plateDownPositionEdit_Leave having written that value first.
		return BasePlateLength() + base.ThisData.Plates.Front.posDown + value > 1E-12;
	}

	/// <summary>
	/// Same rule for the lower offset, using the stored posUp.
	/// </summary>
	private bool ValidatePlateDownPosition(double value, IUnitObject uo)
	{
		// Example: base 0.3 and posUp -0.1 reject any posDown of -0.2 or less, because 0.3 - 0.1 -
		// 0.2 = 0 is not above 1E-12.
		return BasePlateLength() + base.ThisData.Plates.Front.posUp + value > 1E-12;
	}

	/// <summary>
	/// While a default component material is set, the front combo shows that material and is
	/// locked. Otherwise it shows the plate's own material and stays editable. The column plate
	/// combos take both the exist flag and the default flag into account.
	/// </summary>
	private void EnableMaterialCombos()
	{
		if (base.ThisData.Global.isDefComponentMaterialSet)
		{
			// Refreshed on each call, so the front combo follows a default material changed
			// elsewhere the next time the page is shown or entered.
			frontPlateMaterCombo.SelectedItem = base.ThisData.Global.defComponentMaterialName;
		}
		else
		{
			frontPlateMaterCombo.SelectedItem = base.ThisData.Plates.Front.Params.Dimens.materialName;
		}
		frontPlateMaterCombo.Enabled = !base.ThisData.Global.isDefComponentMaterialSet;
		// The column combos pass both flags to ControlEnable. The front combo is handled inline
		// because it has no exist flag.
		ControlEnable.Enable(upBracketMaterCombo, base.ThisData.Plates.ColumnUp.exist, base.ThisData.Global.isDefComponentMaterialSet);
		ControlEnable.Enable(downBracketMaterCombo, base.ThisData.Plates.ColumnDown.exist, base.ThisData.Global.isDefComponentMaterialSet);
	}

	/// <summary>
	/// Rounds to the nearest 1/200 of a base unit, which is 5 mm when the base unit is the metre;
	/// halves round upward. Example: 0.1324 → floor(26.98) = 26 → 0.13, and 0.1326 → floor(27.02) =
	/// 27 → 0.135.
	/// </summary>
	private double Round5mm(double val)
	{
		// Negative values follow the same rule: -0.0124 gives floor(-2.48 + 0.5) = floor(-1.98) =
		// -2, so -0.01.
		return Math.Floor(val * 200.0 + 0.5) / 200.0;
	}

	/// <summary>
	/// The exist flag is written first because SetProperPicture and EnableMaterialCombos read it.
	/// Unchecking keeps the stored dimensions, so re-checking restores them instead of the
	/// defaults. Setting Checked from SetDialog_Common also runs this handler when the value
	/// actually changes.
	/// </summary>
	private void upLackCheck_CheckedChanged(object sender, EventArgs e)
	{
		base.ThisData.Plates.ColumnUp.exist = upLackCheck.Checked;
		SetProperPicture();
		ShowProperControls();
		// Defaults are filled only on the change to checked, and each field is replaced only while
		// it is still below 1E-12.
		if (upLackCheck.Checked)
		{
			SetFlanPlateUpperDefaults();
		}
	}

	/// <summary>
	/// Lower counterpart of upLackCheck_CheckedChanged, in the same order for the same reason.
	/// </summary>
	private void downLackCheck_CheckedChanged(object sender, EventArgs e)
	{
		base.ThisData.Plates.ColumnDown.exist = downLackCheck.Checked;
		SetProperPicture();
		ShowProperControls();
		if (downLackCheck.Checked)
		{
			SetFlanPlateLowerDefaults();
		}
	}

	/// <summary>
	/// Stores the flag and nothing else. No height is recalculated when it changes.
	/// </summary>
	private void heightUpdateCheck_CheckedChanged(object sender, EventArgs e)
	{
		base.ThisData.Plates.Front.autoPlateHeight = heightUpdateCheck.Checked;
	}

	/// <summary>
	/// A height typed by the user is absorbed into the lower offset, and posUp is left unchanged.
	/// Example: base 0.3, posUp 0.05 and a new height 0.42 give posDown = 0.42 - 0.05 - 0.3 = 0.07.
	/// Both offset minimums are then reset so that neither offset can shrink the plate to zero
	/// length or below.
	/// </summary>
	private void frontPlateHeightEdit_Leave(object sender, EventArgs e)
	{
		// The height must be read first because posDown is derived from it on the next line.
		base.ThisData.Plates.Front.Params.Dimens.dimY = base.DFM.GetDataBase(frontPlateHeightEdit);
		base.ThisData.Plates.Front.posDown = base.ThisData.Plates.Front.Params.Dimens.dimY - base.ThisData.Plates.Front.posUp - BasePlateLength();
		// posDown is shown again at once so the edit agrees with ThisData when SetData_Common
		// reads it back.
		base.DFM.SetDataBase(plateDownPositionEdit, base.ThisData.Plates.Front.posDown);
		// Minimum posUp = -(base + posDown); with base 0.3 and posDown 0.07 the upper offset may
		// go down to -0.37.
		base.DFM.SetBaseMinValue(plateUpPositionEdit, value: true, -BasePlateLength() - base.ThisData.Plates.Front.posDown);
		// posUp has not changed, but BasePlateLength may have changed since the last reset, so
		// this bound is refreshed as well.
		base.DFM.SetBaseMinValue(plateDownPositionEdit, value: true, -BasePlateLength() - base.ThisData.Plates.Front.posUp);
	}

	/// <summary>
	/// Only the lower offset's minimum changes here, because the upper offset's own minimum depends
	/// only on posDown, which stays the same.
	/// </summary>
	private void plateUpPositionEdit_Leave(object sender, EventArgs e)
	{
		// Example: base 0.3, posDown 0.07 and a new posUp of 0.1 give a height of 0.3 + 0.1 + 0.07
		// = 0.47.
		base.ThisData.Plates.Front.posUp = base.DFM.GetDataBase(plateUpPositionEdit);
		base.ThisData.Plates.Front.Params.Dimens.dimY = BasePlateLength() + base.ThisData.Plates.Front.posUp + base.ThisData.Plates.Front.posDown;
		base.DFM.SetDataBase(frontPlateHeightEdit, base.ThisData.Plates.Front.Params.Dimens.dimY);
		// With base 0.3 and posUp 0.1, the lower offset's minimum becomes -0.4.
		base.DFM.SetBaseMinValue(plateDownPositionEdit, value: true, -BasePlateLength() - base.ThisData.Plates.Front.posUp);
	}

	/// <summary>
	/// Mirror of plateUpPositionEdit_Leave. The new lower offset changes the height and only the
	/// upper offset's minimum.
	/// </summary>
	private void plateDownPositionEdit_Leave(object sender, EventArgs e)
	{
		base.ThisData.Plates.Front.posDown = base.DFM.GetDataBase(plateDownPositionEdit);
		// Example: base 0.3, posUp 0.05 and posDown -0.02 give a height of 0.33.
		base.ThisData.Plates.Front.Params.Dimens.dimY = BasePlateLength() + base.ThisData.Plates.Front.posUp + base.ThisData.Plates.Front.posDown;
		// With base 0.3 and posDown -0.02, the upper offset's minimum becomes -0.28.
		base.DFM.SetBaseMinValue(plateUpPositionEdit, value: true, -BasePlateLength() - base.ThisData.Plates.Front.posDown);
		base.DFM.SetDataBase(frontPlateHeightEdit, base.ThisData.Plates.Front.Params.Dimens.dimY);
	}

	/// <summary>
	/// Also wired to Enter in InitializeComponent, so the material combos are refreshed both when
	/// the page is shown and when it receives focus.
	/// </summary>
	private void UserControlPlates_VisibleChanged(object sender, EventArgs e)
	{
		// Hiding the page also raises VisibleChanged, and the test skips that case. The Enter
		// wiring passes the test because a page that takes focus is visible.
		if (this.Visible)
		{
			EnableMaterialCombos();
		}
	}

	/// <summary>
	/// All length edits share one unit type. Plate sizes must be strictly positive, and column
	/// plate positions may be zero. The front offsets get no fixed minimum here, because their
	/// bounds depend on each other and are set in the Leave handlers and the validators.
	/// </summary>
	protected override void InitializeControl_Common()
	{
		EUnitType eType = EUnitType.Dimensions_ConnectionDim;
		// These thirteen edits are the ones that other methods on this page read or write through
		// DFM.
		base.DFM.AddUnitObject(frontPlateWidthEdit, eType, 1);
		base.DFM.AddUnitObject(frontPlateHeightEdit, eType, 1);
		base.DFM.AddUnitObject(frontPlateThickEdit, eType, 1);
		base.DFM.AddUnitObject(plateUpPositionEdit, eType, 1);
		base.DFM.AddUnitObject(plateDownPositionEdit, eType, 1);
		base.DFM.AddUnitObject(upBracketWidthEdit, eType, 1);
		base.DFM.AddUnitObject(upBracketHeightEdit, eType, 1);
		base.DFM.AddUnitObject(upBracketThickEdit, eType, 1);
		base.DFM.AddUnitObject(upBracketPositionEdit, eType, 1);
		base.DFM.AddUnitObject(downBracketWidthEdit, eType, 1);
		base.DFM.AddUnitObject(downBracketHeightEdit, eType, 1);
		base.DFM.AddUnitObject(downBracketThickEdit, eType, 1);
		base.DFM.AddUnitObject(downBracketPositionEdit, eType, 1);
		// 1E-12 rather than 0 keeps sizes strictly positive. It matches the threshold below which
		// the default methods treat a value as unset.
		base.DFM.SetBaseMinValue(frontPlateWidthEdit, value: true, 1E-12);
		base.DFM.SetBaseMinValue(frontPlateHeightEdit, value: true, 1E-12);
		base.DFM.SetBaseMinValue(frontPlateThickEdit, value: true, 1E-12);
		base.DFM.SetBaseMinValue(upBracketHeightEdit, value: true, 1E-12);
		base.DFM.SetBaseMinValue(upBracketWidthEdit, value: true, 1E-12);
		base.DFM.SetBaseMinValue(upBracketThickEdit, value: true, 1E-12);
		base.DFM.SetBaseMinValue(upBracketPositionEdit, value: true, 0.0);
		base.DFM.SetBaseMinValue(downBracketHeightEdit, value: true, 1E-12);
		base.DFM.SetBaseMinValue(downBracketWidthEdit, value: true, 1E-12);
		base.DFM.SetBaseMinValue(downBracketThickEdit, value: true, 1E-12);
		base.DFM.SetBaseMinValue(downBracketPositionEdit, value: true, 0.0);
		// The validators check the length rule against ThisData when a value is entered. The
		// minimums change only when a Leave handler runs.
		base.DFM.SetUserValidFunction(plateDownPositionEdit, ValidatePlateDownPosition);
		base.DFM.SetUserValidFunction(plateUpPositionEdit, ValidatePlateUpPosition);
	}

	/// <summary>
	/// Copies the page back into ThisData. Column plate values are read only while that plate
	/// exists, so an unchecked plate keeps its last stored values. A material name is written only
	/// when a combo has a selection; with SelectedIndex -1 the stored name stays.
	/// </summary>
	protected override void SetData_Common()
	{
		REXDFM dFM = base.ThisExtension.DFM;
		// The exist flags are written first because the two column plate blocks below test them.
		base.ThisData.Plates.ColumnUp.exist = upLackCheck.Checked;
		base.ThisData.Plates.ColumnDown.exist = downLackCheck.Checked;
		base.ThisData.Plates.Front.autoPlateHeight = heightUpdateCheck.Checked;
		base.ThisData.Plates.Front.Params.Dimens.dimX = dFM.GetDataBase(frontPlateWidthEdit);
		base.ThisData.Plates.Front.Params.Dimens.dimY = dFM.GetDataBase(frontPlateHeightEdit);
		base.ThisData.Plates.Front.Params.Dimens.thick = dFM.GetDataBase(frontPlateThickEdit);
		// The offsets and dimY are each read as entered, and the height is not recomputed from the
		// offsets here.
		base.ThisData.Plates.Front.posUp = dFM.GetDataBase(plateUpPositionEdit);
		base.ThisData.Plates.Front.posDown = dFM.GetDataBase(plateDownPositionEdit);
		if (frontPlateMaterCombo.SelectedIndex > -1)
		{
			// For a DropDownList combo, Text is the text of the selected item.
			base.ThisData.Plates.Front.Params.Dimens.materialName = frontPlateMaterCombo.Text;
		}
		if (base.ThisData.Plates.ColumnUp.exist)
		{
			base.ThisData.Plates.ColumnUp.Params.Dimens.dimX = dFM.GetDataBase(upBracketWidthEdit);
			base.ThisData.Plates.ColumnUp.Params.Dimens.dimY = dFM.GetDataBase(upBracketHeightEdit);
			base.ThisData.Plates.ColumnUp.Params.Dimens.thick = dFM.GetDataBase(upBracketThickEdit);
			base.ThisData.Plates.ColumnUp.pos = dFM.GetDataBase(upBracketPositionEdit);
			if (upBracketMaterCombo.SelectedIndex > -1)
			{
				base.ThisData.Plates.ColumnUp.Params.Dimens.materialName = upBracketMaterCombo.Text;
			}
		}
		if (base.ThisData.Plates.ColumnDown.exist)
		{
			base.ThisData.Plates.ColumnDown.Params.Dimens.dimX = dFM.GetDataBase(downBracketWidthEdit);
			base.ThisData.Plates.ColumnDown.Params.Dimens.dimY = dFM.GetDataBase(downBracketHeightEdit);
			base.ThisData.Plates.ColumnDown.Params.Dimens.thick = dFM.GetDataBase(downBracketThickEdit);
			base.ThisData.Plates.ColumnDown.pos = dFM.GetDataBase(downBracketPositionEdit);
			if (downBracketMaterCombo.SelectedIndex > -1)
			{
				base.ThisData.Plates.ColumnDown.Params.Dimens.materialName = downBracketMaterCombo.Text;
			}
		}
	}

	/// <summary>
	/// Fills the page from ThisData. Material lists are rebuilt on every call, and Items.Clear also
	/// drops the old selection. FindStringExact returns -1 for a name missing from
	/// availableMaterials, which leaves that combo with no selection. Assigning the checkboxes can
	/// run their CheckedChanged handlers, and those may fill defaults into both ThisData and the
	/// edits.
	/// </summary>
	protected override void SetDialog_Common()
	{
		base.DFM.SetDataBase(frontPlateWidthEdit, base.ThisData.Plates.Front.Params.Dimens.dimX);
		base.DFM.SetDataBase(frontPlateHeightEdit, base.ThisData.Plates.Front.Params.Dimens.dimY);
		base.DFM.SetDataBase(frontPlateThickEdit, base.ThisData.Plates.Front.Params.Dimens.thick);
		base.DFM.SetDataBase(plateUpPositionEdit, base.ThisData.Plates.Front.posUp);
		base.DFM.SetDataBase(plateDownPositionEdit, base.ThisData.Plates.Front.posDown);
		// Column plate values are loaded into the edits even for plates that do not exist, so they
		// are already in place if the user checks the box.
		base.DFM.SetDataBase(upBracketWidthEdit, base.ThisData.Plates.ColumnUp.Params.Dimens.dimX);
		base.DFM.SetDataBase(upBracketHeightEdit, base.ThisData.Plates.ColumnUp.Params.Dimens.dimY);
		base.DFM.SetDataBase(upBracketThickEdit, base.ThisData.Plates.ColumnUp.Params.Dimens.thick);
		base.DFM.SetDataBase(upBracketPositionEdit, base.ThisData.Plates.ColumnUp.pos);
		base.DFM.SetDataBase(downBracketWidthEdit, base.ThisData.Plates.ColumnDown.Params.Dimens.dimX);
		base.DFM.SetDataBase(downBracketHeightEdit, base.ThisData.Plates.ColumnDown.Params.Dimens.dimY);
		base.DFM.SetDataBase(downBracketThickEdit, base.ThisData.Plates.ColumnDown.Params.Dimens.thick);
		base.DFM.SetDataBase(downBracketPositionEdit, base.ThisData.Plates.ColumnDown.pos);
		// If the stored flag already matches the checkbox, CheckedChanged does not run and no
		// defaults are filled.
		upLackCheck.Checked = base.ThisData.Plates.ColumnUp.exist;
		downLackCheck.Checked = base.ThisData.Plates.ColumnDown.exist;
		heightUpdateCheck.Checked = base.ThisData.Plates.Front.autoPlateHeight;
		frontPlateMaterCombo.Items.Clear();
		upBracketMaterCombo.Items.Clear();
		downBracketMaterCombo.Items.Clear();
		// The same list feeds all three combos, so one index means the same material in each.
		// SetComponentMaterials relies on this.
		frontPlateMaterCombo.Items.AddRange(base.ThisData.Global.availableMaterials);
		upBracketMaterCombo.Items.AddRange(base.ThisData.Global.availableMaterials);
		downBracketMaterCombo.Items.AddRange(base.ThisData.Global.availableMaterials);
		if (!base.ThisData.Global.isDefComponentMaterialSet)
		{
			frontPlateMaterCombo.SelectedIndex = frontPlateMaterCombo.FindStringExact(base.ThisData.Plates.Front.Params.Dimens.materialName);
			upBracketMaterCombo.SelectedIndex = upBracketMaterCombo.FindStringExact(base.ThisData.Plates.ColumnUp.Params.Dimens.materialName);
			downBracketMaterCombo.SelectedIndex = downBracketMaterCombo.FindStringExact(base.ThisData.Plates.ColumnDown.Params.Dimens.materialName);
		}
		else
		{
			// With a default material set, each combo shows that material whatever name the plate
			// has stored. SetData_Common then writes the shown name into the plates whose combo
			// has a selection.
			frontPlateMaterCombo.SelectedItem = base.ThisData.Global.defComponentMaterialName;
			upBracketMaterCombo.SelectedItem = base.ThisData.Global.defComponentMaterialName;
			downBracketMaterCombo.SelectedItem = base.ThisData.Global.defComponentMaterialName;
		}
		// Picture and enable states are refreshed last so they see the final exist flags and combo
		// contents.
		SetProperPicture();
		ShowProperControls();
		// Visibility of both column plate groups depends on the joint code held by the main
		// extension.
		ShowColBracketParamsGroups(base.ThisMainExtension.CodeNumber);
		EnableMaterialCombos();
	}

	protected override void SetLayout_Common()
	{
		REXTools.UpdateUnitName(base.ThisExtension, this);
	}

	protected override void Dispose(bool disposing)
	{
		// components is disposed only when disposing is true and the container was created.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Event wiring happens here. Leave handlers are attached to the front height edit and both
	/// offset edits. CheckedChanged handlers are attached to the three checkboxes.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(REX.DSteelConnB2CEP.Resources.Dialogs.UserControlPlates));
		frontPlateParamsGroup = new GroupBox();
		epdIndexLabel = new REXIndexLabel();
		epuIndexLabel = new REXIndexLabel();
		tpIndexLabel = new REXIndexLabel();
		bpIndexLabel = new REXIndexLabel();
		hbIndexLabel = new REXIndexLabel();
		heightUpdateCheck = new CheckBox();
		frontPlateWidthEdit = new REXEditBox();
		frontPlateWidthLabel = new Label();
		mainMaterLabel = new Label();
		frontPlateMaterCombo = new ComboBox();
		plateUpPositionEdit = new REXEditBox();
		plateDownPositionEdit = new REXEditBox();
		frontPlateThickEdit = new REXEditBox();
		frontPlateThickLabel = new Label();
		frontPlateHeightEdit = new REXEditBox();
		frontPlateHeightLabel = new Label();
		colUpBracketParamsGroup = new GroupBox();
		ebuIndexLabel = new REXIndexLabel();
		tbuIndexLabel = new REXIndexLabel();
		bbuIndexLabel = new REXIndexLabel();
		hbuIndexLabel = new REXIndexLabel();
		upLackCheck = new CheckBox();
		upMaterLabel = new Label();
		upBracketPositionLabel = new Label();
		upBracketMaterCombo = new ComboBox();
		upBracketPositionEdit = new REXEditBox();
		upBracketWidthEdit = new REXEditBox();
		upBracketWidthLabel = new Label();
		upBracketThickEdit = new REXEditBox();
		upBracketHeightEdit = new REXEditBox();
		upBracketThickLabel = new Label();
		upBracketHeightLabel = new Label();
		colDownBracketParamsGroup = new GroupBox();
		ebdIndexLabel = new REXIndexLabel();
		tbdIndexLabel = new REXIndexLabel();
		bbdIndexLabel = new REXIndexLabel();
		hbdIndexLabel = new REXIndexLabel();
		downLackCheck = new CheckBox();
		downMaterLabel = new Label();
		downBracketMaterCombo = new ComboBox();
		downBracketPositionLabel = new Label();
		downBracketPositionEdit = new REXEditBox();
		downBracketWidthEdit = new REXEditBox();
		downBracketWidthLabel = new Label();
		downBracketThickEdit = new REXEditBox();
		downBracketHeightEdit = new REXEditBox();
		downBracketThickLabel = new Label();
		downBracketHeightLabel = new Label();
		pictureBox = new REXPictureBox();
		((Control)frontPlateParamsGroup).SuspendLayout();
		((Control)colUpBracketParamsGroup).SuspendLayout();
		((Control)colDownBracketParamsGroup).SuspendLayout();
		((ISupportInitialize)pictureBox).BeginInit();
		((Control)this).SuspendLayout();
		((Control)frontPlateParamsGroup).Controls.Add((Control)epdIndexLabel);
		((Control)frontPlateParamsGroup).Controls.Add((Control)epuIndexLabel);
		((Control)frontPlateParamsGroup).Controls.Add((Control)tpIndexLabel);
		((Control)frontPlateParamsGroup).Controls.Add((Control)bpIndexLabel);
		((Control)frontPlateParamsGroup).Controls.Add((Control)hbIndexLabel);
		((Control)frontPlateParamsGroup).Controls.Add((Control)heightUpdateCheck);
		((Control)frontPlateParamsGroup).Controls.Add((Control)frontPlateWidthEdit);
		((Control)frontPlateParamsGroup).Controls.Add((Control)frontPlateWidthLabel);
		((Control)frontPlateParamsGroup).Controls.Add((Control)mainMaterLabel);
		((Control)frontPlateParamsGroup).Controls.Add((Control)frontPlateMaterCombo);
		((Control)frontPlateParamsGroup).Controls.Add((Control)plateUpPositionEdit);
		((Control)frontPlateParamsGroup).Controls.Add((Control)plateDownPositionEdit);
		((Control)frontPlateParamsGroup).Controls.Add((Control)frontPlateThickEdit);
		((Control)frontPlateParamsGroup).Controls.Add((Control)frontPlateThickLabel);
		((Control)frontPlateParamsGroup).Controls.Add((Control)frontPlateHeightEdit);
		((Control)frontPlateParamsGroup).Controls.Add((Control)frontPlateHeightLabel);
		((Control)frontPlateParamsGroup).ForeColor = SystemColors.ControlText;
		componentResourceManager.ApplyResources(frontPlateParamsGroup, "frontPlateParamsGroup");
		((Control)frontPlateParamsGroup).Name = "frontPlateParamsGroup";
		frontPlateParamsGroup.TabStop = false;
		epdIndexLabel.IndexCoeff = 0.9;
		epdIndexLabel.LeftAlign = false;
		componentResourceManager.ApplyResources(epdIndexLabel, "epdIndexLabel");
		((Control)epdIndexLabel).Name = "epdIndexLabel";
		epuIndexLabel.IndexCoeff = 0.9;
		epuIndexLabel.LeftAlign = false;
		componentResourceManager.ApplyResources(epuIndexLabel, "epuIndexLabel");
		((Control)epuIndexLabel).Name = "epuIndexLabel";
		tpIndexLabel.IndexCoeff = 0.9;
		tpIndexLabel.LeftAlign = false;
		componentResourceManager.ApplyResources(tpIndexLabel, "tpIndexLabel");
		((Control)tpIndexLabel).Name = "tpIndexLabel";
		bpIndexLabel.IndexCoeff = 0.9;
		bpIndexLabel.LeftAlign = false;
		componentResourceManager.ApplyResources(bpIndexLabel, "bpIndexLabel");
		((Control)bpIndexLabel).Name = "bpIndexLabel";
		hbIndexLabel.IndexCoeff = 0.9;
		hbIndexLabel.LeftAlign = false;
		componentResourceManager.ApplyResources(hbIndexLabel, "hbIndexLabel");
		((Control)hbIndexLabel).Name = "hbIndexLabel";
		componentResourceManager.ApplyResources(heightUpdateCheck, "heightUpdateCheck");
		((Control)heightUpdateCheck).Name = "heightUpdateCheck";
		((ButtonBase)heightUpdateCheck).UseVisualStyleBackColor = true;
		heightUpdateCheck.CheckedChanged += heightUpdateCheck_CheckedChanged;
		((Control)frontPlateWidthEdit).BackColor = SystemColors.Window;
		frontPlateWidthEdit.ColorBackgroundDisabled = SystemColors.Control;
		frontPlateWidthEdit.ColorBackgroundNeutral = SystemColors.Window;
		frontPlateWidthEdit.ColorBackgroundStandard = SystemColors.Control;
		frontPlateWidthEdit.Complex = false;
		frontPlateWidthEdit.ComplexSeparator = "\u00A0";
		frontPlateWidthEdit.ComplexSpaceSeparator = false;
		frontPlateWidthEdit.ComplexUnitOnEnd = false;
		frontPlateWidthEdit.CorrectValue = "";
		frontPlateWidthEdit.DataType = EControlType.Real;
		frontPlateWidthEdit.Epsilon = 0.0;
		frontPlateWidthEdit.InvalidCharacters = "";
		componentResourceManager.ApplyResources(frontPlateWidthEdit, "frontPlateWidthEdit");
		frontPlateWidthEdit.MaxTokens = 0;
		frontPlateWidthEdit.MinTokens = 0;
		((Control)frontPlateWidthEdit).Name = "frontPlateWidthEdit";
		frontPlateWidthEdit.OnDisableAction = EOnDisable.STANDARD_COLOR;
		frontPlateWidthEdit.OriginalTextOnEnter = true;
		frontPlateWidthEdit.RangeMax = 0.0;
		frontPlateWidthEdit.RangeMin = 0.0;
		frontPlateWidthEdit.RememberCorrect = true;
		frontPlateWidthEdit.RoundingFractional = EFractialRound.Off;
		frontPlateWidthEdit.RoundingIncrement = 0.01;
		frontPlateWidthEdit.Separator = ",";
		((Control)frontPlateWidthEdit).Tag = "UC_SectionDim";
		componentResourceManager.ApplyResources(frontPlateWidthLabel, "frontPlateWidthLabel");
		((Control)frontPlateWidthLabel).Name = "frontPlateWidthLabel";
		componentResourceManager.ApplyResources(mainMaterLabel, "mainMaterLabel");
		((Control)mainMaterLabel).Name = "mainMaterLabel";
		((ComboBox)frontPlateMaterCombo).DropDownStyle = ComboBoxStyle.DropDownList;
		componentResourceManager.ApplyResources(frontPlateMaterCombo, "frontPlateMaterCombo");
		((ListControl)frontPlateMaterCombo).FormattingEnabled = true;
		((Control)frontPlateMaterCombo).Name = "frontPlateMaterCombo";
		((Control)plateUpPositionEdit).BackColor = SystemColors.Window;
		plateUpPositionEdit.ColorBackgroundDisabled = SystemColors.Control;
		plateUpPositionEdit.ColorBackgroundNeutral = SystemColors.Window;
		plateUpPositionEdit.ColorBackgroundStandard = SystemColors.Control;
		plateUpPositionEdit.Complex = false;
		plateUpPositionEdit.ComplexSeparator = "\u00A0";
		plateUpPositionEdit.ComplexSpaceSeparator = false;
		plateUpPositionEdit.ComplexUnitOnEnd = false;
		plateUpPositionEdit.CorrectValue = "";
		plateUpPositionEdit.DataType = EControlType.Real;
		plateUpPositionEdit.Epsilon = 0.0;
		plateUpPositionEdit.InvalidCharacters = "";
		componentResourceManager.ApplyResources(plateUpPositionEdit, "plateUpPositionEdit");
		plateUpPositionEdit.MaxTokens = 0;
		plateUpPositionEdit.MinTokens = 0;
		((Control)plateUpPositionEdit).Name = "plateUpPositionEdit";
		plateUpPositionEdit.OnDisableAction = EOnDisable.STANDARD_COLOR;
		plateUpPositionEdit.OriginalTextOnEnter = true;
		plateUpPositionEdit.RangeMax = 0.0;
		plateUpPositionEdit.RangeMin = 0.0;
		plateUpPositionEdit.RememberCorrect = true;
		plateUpPositionEdit.RoundingFractional = EFractialRound.Off;
		plateUpPositionEdit.RoundingIncrement = 0.01;
		plateUpPositionEdit.Separator = ",";
		((Control)plateUpPositionEdit).Tag = "UC_SectionDim";
		((Control)plateUpPositionEdit).Leave += plateUpPositionEdit_Leave;
		((Control)plateDownPositionEdit).BackColor = SystemColors.Window;
		plateDownPositionEdit.ColorBackgroundDisabled = SystemColors.Control;
		plateDownPositionEdit.ColorBackgroundNeutral = SystemColors.Window;
		plateDownPositionEdit.ColorBackgroundStandard = SystemColors.Control;
		plateDownPositionEdit.Complex = false;
		plateDownPositionEdit.ComplexSeparator = "\u00A0";
		plateDownPositionEdit.ComplexSpaceSeparator = false;
		plateDownPositionEdit.ComplexUnitOnEnd = false;
		plateDownPositionEdit.CorrectValue = "";
		plateDownPositionEdit.DataType = EControlType.Real;
		plateDownPositionEdit.Epsilon = 0.0;
		plateDownPositionEdit.InvalidCharacters = "";
		componentResourceManager.ApplyResources(plateDownPositionEdit, "plateDownPositionEdit");
		plateDownPositionEdit.MaxTokens = 0;
		plateDownPositionEdit.MinTokens = 0;
		((Control)plateDownPositionEdit).Name = "plateDownPositionEdit";
		plateDownPositionEdit.OnDisableAction = EOnDisable.STANDARD_COLOR;
		plateDownPositionEdit.OriginalTextOnEnter = true;
		plateDownPositionEdit.RangeMax = 0.0;
		plateDownPositionEdit.RangeMin = 0.0;
		plateDownPositionEdit.RememberCorrect = true;
		plateDownPositionEdit.RoundingFractional = EFractialRound.Off;
		plateDownPositionEdit.RoundingIncrement = 0.01;
		plateDownPositionEdit.Separator = ",";
		((Control)plateDownPositionEdit).Tag = "UC_SectionDim";
		((Control)plateDownPositionEdit).Leave += plateDownPositionEdit_Leave;
		((Control)frontPlateThickEdit).BackColor = SystemColors.Window;
		frontPlateThickEdit.ColorBackgroundDisabled = SystemColors.Control;
		frontPlateThickEdit.ColorBackgroundNeutral = SystemColors.Window;
		frontPlateThickEdit.ColorBackgroundStandard = SystemColors.Control;
		frontPlateThickEdit.Complex = false;
		frontPlateThickEdit.ComplexSeparator = "\u00A0";
		frontPlateThickEdit.ComplexSpaceSeparator = false;
		frontPlateThickEdit.ComplexUnitOnEnd = false;
		frontPlateThickEdit.CorrectValue = "";
		frontPlateThickEdit.DataType = EControlType.Real;
		frontPlateThickEdit.Epsilon = 0.0;
		frontPlateThickEdit.InvalidCharacters = "";
		componentResourceManager.ApplyResources(frontPlateThickEdit, "frontPlateThickEdit");
		frontPlateThickEdit.MaxTokens = 0;
		frontPlateThickEdit.MinTokens = 0;
		((Control)frontPlateThickEdit).Name = "frontPlateThickEdit";
		frontPlateThickEdit.OnDisableAction = EOnDisable.STANDARD_COLOR;
		frontPlateThickEdit.OriginalTextOnEnter = true;
		frontPlateThickEdit.RangeMax = 0.0;
		frontPlateThickEdit.RangeMin = 0.0;
		frontPlateThickEdit.RememberCorrect = true;
		frontPlateThickEdit.RoundingFractional = EFractialRound.Off;
		frontPlateThickEdit.RoundingIncrement = 0.01;
		frontPlateThickEdit.Separator = ",";
		((Control)frontPlateThickEdit).Tag = "UC_SectionDim";
		componentResourceManager.ApplyResources(frontPlateThickLabel, "frontPlateThickLabel");
		((Control)frontPlateThickLabel).Name = "frontPlateThickLabel";
		((Control)frontPlateHeightEdit).BackColor = SystemColors.Window;
		frontPlateHeightEdit.ColorBackgroundDisabled = SystemColors.Control;
		frontPlateHeightEdit.ColorBackgroundNeutral = SystemColors.Window;
		frontPlateHeightEdit.ColorBackgroundStandard = SystemColors.Control;
		frontPlateHeightEdit.Complex = false;
		frontPlateHeightEdit.ComplexSeparator = "\u00A0";
		frontPlateHeightEdit.ComplexSpaceSeparator = false;
		frontPlateHeightEdit.ComplexUnitOnEnd = false;
		frontPlateHeightEdit.CorrectValue = "";
		frontPlateHeightEdit.DataType = EControlType.Real;
		frontPlateHeightEdit.Epsilon = 0.0;
		frontPlateHeightEdit.InvalidCharacters = "";
		componentResourceManager.ApplyResources(frontPlateHeightEdit, "frontPlateHeightEdit");
		frontPlateHeightEdit.MaxTokens = 0;
		frontPlateHeightEdit.MinTokens = 0;
		((Control)frontPlateHeightEdit).Name = "frontPlateHeightEdit";
		frontPlateHeightEdit.OnDisableAction = EOnDisable.STANDARD_COLOR;
		frontPlateHeightEdit.OriginalTextOnEnter = true;
		frontPlateHeightEdit.RangeMax = 0.0;
		frontPlateHeightEdit.RangeMin = 0.0;
		frontPlateHeightEdit.RememberCorrect = true;
		frontPlateHeightEdit.RoundingFractional = EFractialRound.Off;
		frontPlateHeightEdit.RoundingIncrement = 0.01;
		frontPlateHeightEdit.Separator = ",";
		((Control)frontPlateHeightEdit).Tag = "UC_SectionDim";
		((Control)frontPlateHeightEdit).Leave += frontPlateHeightEdit_Leave;
		componentResourceManager.ApplyResources(frontPlateHeightLabel, "frontPlateHeightLabel");
		((Control)frontPlateHeightLabel).Name = "frontPlateHeightLabel";
		((Control)colUpBracketParamsGroup).Controls.Add((Control)ebuIndexLabel);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)tbuIndexLabel);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)bbuIndexLabel);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)hbuIndexLabel);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)upLackCheck);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)upMaterLabel);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)upBracketPositionLabel);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)upBracketMaterCombo);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)upBracketPositionEdit);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)upBracketWidthEdit);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)upBracketWidthLabel);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)upBracketThickEdit);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)upBracketHeightEdit);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)upBracketThickLabel);
		((Control)colUpBracketParamsGroup).Controls.Add((Control)upBracketHeightLabel);
		componentResourceManager.ApplyResources(colUpBracketParamsGroup, "colUpBracketParamsGroup");
		((Control)colUpBracketParamsGroup).Name = "colUpBracketParamsGroup";
		colUpBracketParamsGroup.TabStop = false;
		ebuIndexLabel.IndexCoeff = 0.9;
		ebuIndexLabel.LeftAlign = false;
		componentResourceManager.ApplyResources(ebuIndexLabel, "ebuIndexLabel");
		((Control)ebuIndexLabel).Name = "ebuIndexLabel";
		tbuIndexLabel.IndexCoeff = 0.9;
		tbuIndexLabel.LeftAlign = false;
		componentResourceManager.ApplyResources(tbuIndexLabel, "tbuIndexLabel");
		((Control)tbuIndexLabel).Name = "tbuIndexLabel";
		bbuIndexLabel.IndexCoeff = 0.9;
		bbuIndexLabel.LeftAlign = false;
		componentResourceManager.ApplyResources(bbuIndexLabel, "bbuIndexLabel");
		((Control)bbuIndexLabel).Name = "bbuIndexLabel";
		hbuIndexLabel.IndexCoeff = 0.9;
		hbuIndexLabel.LeftAlign = false;
		componentResourceManager.ApplyResources(hbuIndexLabel, "hbuIndexLabel");
		((Control)hbuIndexLabel).Name = "hbuIndexLabel";
		componentResourceManager.ApplyResources(upLackCheck, "upLackCheck");
		((Control)upLackCheck).Name = "upLackCheck";
		((ButtonBase)upLackCheck).UseVisualStyleBackColor = true;
		upLackCheck.CheckedChanged += upLackCheck_CheckedChanged;
		componentResourceManager.ApplyResources(upMaterLabel, "upMaterLabel");
		((Control)upMaterLabel).Name = "upMaterLabel";
		componentResourceManager.ApplyResources(upBracketPositionLabel, "upBracketPositionLabel");
		((Control)upBracketPositionLabel).Name = "upBracketPositionLabel";
		((ComboBox)upBracketMaterCombo).DropDownStyle = ComboBoxStyle.DropDownList;
		componentResourceManager.ApplyResources(upBracketMaterCombo, "upBracketMaterCombo");
		((ListControl)upBracketMaterCombo).FormattingEnabled = true;
		((Control)upBracketMaterCombo).Name = "upBracketMaterCombo";
		((Control)upBracketPositionEdit).BackColor = SystemColors.Window;
		upBracketPositionEdit.ColorBackgroundDisabled = SystemColors.Control;
		upBracketPositionEdit.ColorBackgroundNeutral = SystemColors.Window;
		upBracketPositionEdit.ColorBackgroundStandard = SystemColors.Control;
		upBracketPositionEdit.Complex = false;
		upBracketPositionEdit.ComplexSeparator = "\u00A0";
		upBracketPositionEdit.ComplexSpaceSeparator = false;
		upBracketPositionEdit.ComplexUnitOnEnd = false;
		upBracketPositionEdit.CorrectValue = "";
		upBracketPositionEdit.DataType = EControlType.Real;
		upBracketPositionEdit.Epsilon = 0.0;
		upBracketPositionEdit.InvalidCharacters = "";
		componentResourceManager.ApplyResources(upBracketPositionEdit, "upBracketPositionEdit");
		upBracketPositionEdit.MaxTokens = 0;
		upBracketPositionEdit.MinTokens = 0;
		((Control)upBracketPositionEdit).Name = "upBracketPositionEdit";
		upBracketPositionEdit.OnDisableAction = EOnDisable.STANDARD_COLOR;
		upBracketPositionEdit.OriginalTextOnEnter = true;
		upBracketPositionEdit.RangeMax = 0.0;
		upBracketPositionEdit.RangeMin = 0.0;
		upBracketPositionEdit.RememberCorrect = true;
		upBracketPositionEdit.RoundingFractional = EFractialRound.Off;
		upBracketPositionEdit.RoundingIncrement = 0.01;
		upBracketPositionEdit.Separator = ",";
		((Control)upBracketPositionEdit).Tag = "UC_SectionDim";
		((Control)upBracketWidthEdit).BackColor = SystemColors.Window;
		upBracketWidthEdit.ColorBackgroundDisabled = SystemColors.Control;
		upBracketWidthEdit.ColorBackgroundNeutral = SystemColors.Window;
		upBracketWidthEdit.ColorBackgroundStandard = SystemColors.Control;
		upBracketWidthEdit.Complex = false;
		upBracketWidthEdit.ComplexSeparator = "\u00A0";
		upBracketWidthEdit.ComplexSpaceSeparator = false;
		upBracketWidthEdit.ComplexUnitOnEnd = false;
		upBracketWidthEdit.CorrectValue = "";
		upBracketWidthEdit.DataType = EControlType.Real;
		upBracketWidthEdit.Epsilon = 0.0;
		upBracketWidthEdit.InvalidCharacters = "";
		componentResourceManager.ApplyResources(upBracketWidthEdit, "upBracketWidthEdit");
		upBracketWidthEdit.MaxTokens = 0;
		upBracketWidthEdit.MinTokens = 0;
		((Control)upBracketWidthEdit).Name = "upBracketWidthEdit";
		upBracketWidthEdit.OnDisableAction = EOnDisable.STANDARD_COLOR;
		upBracketWidthEdit.OriginalTextOnEnter = true;
		upBracketWidthEdit.RangeMax = 0.0;
		upBracketWidthEdit.RangeMin = 0.0;
		upBracketWidthEdit.RememberCorrect = true;
		upBracketWidthEdit.RoundingFractional = EFractialRound.Off;
		upBracketWidthEdit.RoundingIncrement = 0.01;
		upBracketWidthEdit.Separator = ",";
		((Control)upBracketWidthEdit).Tag = "UC_SectionDim";
		componentResourceManager.ApplyResources(upBracketWidthLabel, "upBracketWidthLabel");
		((Control)upBracketWidthLabel).Name = "upBracketWidthLabel";
		((Control)upBracketThickEdit).BackColor = SystemColors.Window;
		upBracketThickEdit.ColorBackgroundDisabled = SystemColors.Control;
		upBracketThickEdit.ColorBackgroundNeutral = SystemColors.Window;
		upBracketThickEdit.ColorBackgroundStandard = SystemColors.Control;
		upBracketThickEdit.Complex = false;
		upBracketThickEdit.ComplexSeparator = "\u00A0";
		upBracketThickEdit.ComplexSpaceSeparator = false;
		upBracketThickEdit.ComplexUnitOnEnd = false;
		upBracketThickEdit.CorrectValue = "";
		upBracketThickEdit.DataType = EControlType.Real;
		upBracketThickEdit.Epsilon = 0.0;
		upBracketThickEdit.InvalidCharacters = "";
		componentResourceManager.ApplyResources(upBracketThickEdit, "upBracketThickEdit");
		upBracketThickEdit.MaxTokens = 0;
		upBracketThickEdit.MinTokens = 0;
		((Control)upBracketThickEdit).Name = "upBracketThickEdit";
		upBracketThickEdit.OnDisableAction = EOnDisable.STANDARD_COLOR;
		upBracketThickEdit.OriginalTextOnEnter = true;
		upBracketThickEdit.RangeMax = 0.0;
		upBracketThickEdit.RangeMin = 0.0;
		upBracketThickEdit.RememberCorrect = true;
		upBracketThickEdit.RoundingFractional = EFractialRound.Off;
		upBracketThickEdit.RoundingIncrement = 0.01;
		upBracketThickEdit.Separator = ",";
		((Control)upBracketThickEdit).Tag = "UC_SectionDim";
		((Control)upBracketHeightEdit).BackColor = SystemColors.Window;
		upBracketHeightEdit.ColorBackgroundDisabled = SystemColors.Control;
		upBracketHeightEdit.ColorBackgroundNeutral = SystemColors.Window;
		upBracketHeightEdit.ColorBackgroundStandard = SystemColors.Control;
		upBracketHeightEdit.Complex = false;
		upBracketHeightEdit.ComplexSeparator = "\u00A0";
		upBracketHeightEdit.ComplexSpaceSeparator = false;
		upBracketHeightEdit.ComplexUnitOnEnd = false;
		upBracketHeightEdit.CorrectValue = "";
		upBracketHeightEdit.DataType = EControlType.Real;
		upBracketHeightEdit.Epsilon = 0.0;
		upBracketHeightEdit.InvalidCharacters = "";
		componentResourceManager.ApplyResources(upBracketHeightEdit, "upBracketHeightEdit");
		upBracketHeightEdit.MaxTokens = 0;
		upBracketHeightEdit.MinTokens = 0;
		((Control)upBracketHeightEdit).Name = "upBracketHeightEdit";
		upBracketHeightEdit.OnDisableAction = EOnDisable.STANDARD_COLOR;
		upBracketHeightEdit.OriginalTextOnEnter = true;
		upBracketHeightEdit.RangeMax = 0.0;
		upBracketHeightEdit.RangeMin = 0.0;
		upBracketHeightEdit.RememberCorrect = true;
		upBracketHeightEdit.RoundingFractional = EFractialRound.Off;
		upBracketHeightEdit.RoundingIncrement = 0.01;
		upBracketHeightEdit.Separator = ",";
		((Control)upBracketHeightEdit).Tag = "UC_SectionDim";
		componentResourceManager.ApplyResources(upBracketThickLabel, "upBracketThickLabel");
		((Control)upBracketThickLabel).Name = "upBracketThickLabel";
		componentResourceManager.ApplyResources(upBracketHeightLabel, "upBracketHeightLabel");
		((Control)upBracketHeightLabel).Name = "upBracketHeightLabel";
		((Control)colDownBracketParamsGroup).Controls.Add((Control)ebdIndexLabel);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)tbdIndexLabel);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)bbdIndexLabel);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)hbdIndexLabel);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)downLackCheck);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)downMaterLabel);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)downBracketMaterCombo);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)downBracketPositionLabel);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)downBracketPositionEdit);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)downBracketWidthEdit);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)downBracketWidthLabel);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)downBracketThickEdit);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)downBracketHeightEdit);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)downBracketThickLabel);
		((Control)colDownBracketParamsGroup).Controls.Add((Control)downBracketHeightLabel);
		componentResourceManager.ApplyResources(colDownBracketParamsGroup, "colDownBracketParamsGroup");
		((Control)colDownBracketParamsGroup).Name = "colDownBracketParamsGroup";
		colDownBracketParamsGroup.TabStop = false;
		ebdIndexLabel.IndexCoeff = 0.9;
		ebdIndexLabel.LeftAlign = false;
		componentResourceManager.ApplyResources(ebdIndexLabel, "ebdIndexLabel");
		((Control)ebdIndexLabel).Name = "ebdIndexLabel";
		tbdIndexLabel.IndexCoeff = 0.9;
		tbdIndexLabel.LeftAlign = false;
		componentResourceManager.ApplyResources(tbdIndexLabel, "tbdIndexLabel");
		((Control)tbdIndexLabel).Name = "tbdIndexLabel";
		bbdIndexLabel.IndexCoeff = 0.9;
		bbdIndexLabel.LeftAlign = false;
		componentResourceManager.ApplyResources(bbdIndexLabel, "bbdIndexLabel");
		((Control)bbdIndexLabel).Name = "bbdIndexLabel";
		hbdIndexLabel.IndexCoeff = 0.9;
		hbdIndexLabel.LeftAlign = false;
		componentResourceManager.ApplyResources(hbdIndexLabel, "hbdIndexLabel");
		((Control)hbdIndexLabel).Name = "hbdIndexLabel";
		componentResourceManager.ApplyResources(downLackCheck, "downLackCheck");
		((Control)downLackCheck).Name = "downLackCheck";
		((ButtonBase)downLackCheck).UseVisualStyleBackColor = true;
		downLackCheck.CheckedChanged += downLackCheck_CheckedChanged;
		componentResourceManager.ApplyResources(downMaterLabel, "downMaterLabel");
		((Control)downMaterLabel).Name = "downMaterLabel";
		((ComboBox)downBracketMaterCombo).DropDownStyle = ComboBoxStyle.DropDownList;
		componentResourceManager.ApplyResources(downBracketMaterCombo, "downBracketMaterCombo");
		((ListControl)downBracketMaterCombo).FormattingEnabled = true;
		((Control)downBracketMaterCombo).Name = "downBracketMaterCombo";
		componentResourceManager.ApplyResources(downBracketPositionLabel, "downBracketPositionLabel");
		((Control)downBracketPositionLabel).Name = "downBracketPositionLabel";
		((Control)downBracketPositionEdit).BackColor = SystemColors.Window;
		downBracketPositionEdit.ColorBackgroundDisabled = SystemColors.Control;
		downBracketPositionEdit.ColorBackgroundNeutral = SystemColors.Window;
		downBracketPositionEdit.ColorBackgroundStandard = SystemColors.Control;
		downBracketPositionEdit.Complex = false;
		downBracketPositionEdit.ComplexSeparator = "\u00A0";
		downBracketPositionEdit.ComplexSpaceSeparator = false;
		downBracketPositionEdit.ComplexUnitOnEnd = false;
		downBracketPositionEdit.CorrectValue = "";
		downBracketPositionEdit.DataType = EControlType.Real;
		downBracketPositionEdit.Epsilon = 0.0;
		downBracketPositionEdit.InvalidCharacters = "";
		componentResourceManager.ApplyResources(downBracketPositionEdit, "downBracketPositionEdit");
		downBracketPositionEdit.MaxTokens = 0;
		downBracketPositionEdit.MinTokens = 0;
		((Control)downBracketPositionEdit).Name = "downBracketPositionEdit";
		downBracketPositionEdit.OnDisableAction = EOnDisable.STANDARD_COLOR;
		downBracketPositionEdit.OriginalTextOnEnter = true;
		downBracketPositionEdit.RangeMax = 0.0;
		downBracketPositionEdit.RangeMin = 0.0;
		downBracketPositionEdit.RememberCorrect = true;
		downBracketPositionEdit.RoundingFractional = EFractialRound.Off;
		downBracketPositionEdit.RoundingIncrement = 0.01;
		downBracketPositionEdit.Separator = ",";
		((Control)downBracketPositionEdit).Tag = "UC_SectionDim";
		((Control)downBracketWidthEdit).BackColor = SystemColors.Window;
		downBracketWidthEdit.ColorBackgroundDisabled = SystemColors.Control;
		downBracketWidthEdit.ColorBackgroundNeutral = SystemColors.Window;
		downBracketWidthEdit.ColorBackgroundStandard = SystemColors.Control;
		downBracketWidthEdit.Complex = false;
		downBracketWidthEdit.ComplexSeparator = "\u00A0";
		downBracketWidthEdit.ComplexSpaceSeparator = false;
		downBracketWidthEdit.ComplexUnitOnEnd = false;
		downBracketWidthEdit.CorrectValue = "";
		downBracketWidthEdit.DataType = EControlType.Real;
		downBracketWidthEdit.Epsilon = 0.0;
		downBracketWidthEdit.InvalidCharacters = "";
		componentResourceManager.ApplyResources(downBracketWidthEdit, "downBracketWidthEdit");
		downBracketWidthEdit.MaxTokens = 0;
		downBracketWidthEdit.MinTokens = 0;
		((Control)downBracketWidthEdit).Name = "downBracketWidthEdit";
		downBracketWidthEdit.OnDisableAction = EOnDisable.STANDARD_COLOR;
		downBracketWidthEdit.OriginalTextOnEnter = true;
		downBracketWidthEdit.RangeMax = 0.0;
		downBracketWidthEdit.RangeMin = 0.0;
		downBracketWidthEdit.RememberCorrect = true;
		downBracketWidthEdit.RoundingFractional = EFractialRound.Off;
		downBracketWidthEdit.RoundingIncrement = 0.01;
		downBracketWidthEdit.Separator = ",";
		((Control)downBracketWidthEdit).Tag = "UC_SectionDim";
		componentResourceManager.ApplyResources(downBracketWidthLabel, "downBracketWidthLabel");
		((Control)downBracketWidthLabel).Name = "downBracketWidthLabel";
		((Control)downBracketThickEdit).BackColor = SystemColors.Window;
		downBracketThickEdit.ColorBackgroundDisabled = SystemColors.Control;
		downBracketThickEdit.ColorBackgroundNeutral = SystemColors.Window;
		downBracketThickEdit.ColorBackgroundStandard = SystemColors.Control;
		downBracketThickEdit.Complex = false;
		downBracketThickEdit.ComplexSeparator = "\u00A0";
		downBracketThickEdit.ComplexSpaceSeparator = false;
		downBracketThickEdit.ComplexUnitOnEnd = false;
		downBracketThickEdit.CorrectValue = "";
		downBracketThickEdit.DataType = EControlType.Real;
		downBracketThickEdit.Epsilon = 0.0;
		downBracketThickEdit.InvalidCharacters = "";
		componentResourceManager.ApplyResources(downBracketThickEdit, "downBracketThickEdit");
		downBracketThickEdit.MaxTokens = 0;
		downBracketThickEdit.MinTokens = 0;
		((Control)downBracketThickEdit).Name = "downBracketThickEdit";
		downBracketThickEdit.OnDisableAction = EOnDisable.STANDARD_COLOR;
		downBracketThickEdit.OriginalTextOnEnter = true;
		downBracketThickEdit.RangeMax = 0.0;
		downBracketThickEdit.RangeMin = 0.0;
		downBracketThickEdit.RememberCorrect = true;
		downBracketThickEdit.RoundingFractional = EFractialRound.Off;
		downBracketThickEdit.RoundingIncrement = 0.01;
		downBracketThickEdit.Separator = ",";
		((Control)downBracketThickEdit).Tag = "UC_SectionDim";
		((Control)downBracketHeightEdit).BackColor = SystemColors.Window;
		downBracketHeightEdit.ColorBackgroundDisabled = SystemColors.Control;
		downBracketHeightEdit.ColorBackgroundNeutral = SystemColors.Window;
		downBracketHeightEdit.ColorBackgroundStandard = SystemColors.Control;
		downBracketHeightEdit.Complex = false;
		downBracketHeightEdit.ComplexSeparator = ";\u00A0";
		downBracketHeightEdit.ComplexSpaceSeparator = false;
		downBracketHeightEdit.ComplexUnitOnEnd = false;
		downBracketHeightEdit.CorrectValue = "";
		downBracketHeightEdit.DataType = EControlType.Real;
		downBracketHeightEdit.Epsilon = 0.0;
		downBracketHeightEdit.InvalidCharacters = "";
		componentResourceManager.ApplyResources(downBracketHeightEdit, "downBracketHeightEdit");
		downBracketHeightEdit.MaxTokens = 0;
		downBracketHeightEdit.MinTokens = 0;
		((Control)downBracketHeightEdit).Name = "downBracketHeightEdit";
		downBracketHeightEdit.OnDisableAction = EOnDisable.STANDARD_COLOR;
		downBracketHeightEdit.OriginalTextOnEnter = true;
		downBracketHeightEdit.RangeMax = 0.0;
		downBracketHeightEdit.RangeMin = 0.0;
		downBracketHeightEdit.RememberCorrect = true;
		downBracketHeightEdit.RoundingFractional = EFractialRound.Off;
		downBracketHeightEdit.RoundingIncrement = 0.01;
		downBracketHeightEdit.Separator = ",";
		((Control)downBracketHeightEdit).Tag = "UC_SectionDim";
		componentResourceManager.ApplyResources(downBracketThickLabel, "downBracketThickLabel");
		((Control)downBracketThickLabel).Name = "downBracketThickLabel";
		componentResourceManager.ApplyResources(downBracketHeightLabel, "downBracketHeightLabel");
		((Control)downBracketHeightLabel).Name = "downBracketHeightLabel";
		((Control)pictureBox).BackColor = Color.White;
		componentResourceManager.ApplyResources(pictureBox, "pictureBox");
		((PictureBox)pictureBox).BorderStyle = BorderStyle.FixedSingle;
		((Control)pictureBox).Name = "pictureBox";
		((PictureBox)pictureBox).TabStop = false;
		componentResourceManager.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		((Control)this).Controls.Add((Control)pictureBox);
		((Control)this).Controls.Add((Control)colDownBracketParamsGroup);
		((Control)this).Controls.Add((Control)colUpBracketParamsGroup);
		((Control)this).Controls.Add((Control)frontPlateParamsGroup);
		((Control)this).Name = "UserControlPlates";
		((Control)this).VisibleChanged += UserControlPlates_VisibleChanged;
		((Control)this).Enter += UserControlPlates_VisibleChanged;
		((Control)frontPlateParamsGroup).ResumeLayout(false);
		((Control)frontPlateParamsGroup).PerformLayout();
		((Control)colUpBracketParamsGroup).ResumeLayout(false);
		((Control)colUpBracketParamsGroup).PerformLayout();
		((Control)colDownBracketParamsGroup).ResumeLayout(false);
		((Control)colDownBracketParamsGroup).PerformLayout();
		((ISupportInitialize)pictureBox).EndInit();
		((Control)this).ResumeLayout(false);
	}
}
