/*
 * Captures one bar's steel properties for the DM2008 checks. The constructor reads yield strength,
 * name and elastic modulus from the bar's material label in Robot, takes the partial safety
 * factors from MaterialCostants, and picks an overstrength factor by matching fyk against five
 * steel grades. If fyk matches none of them, overstrength stays 0.0 and a MATERIAL_NOT_RECOGNIZED
 * warning is added for the bar to the BarMessageManager. CreateNotes writes these values as a
 * five-column table into a report element. The values are fixed once construction ends.
 */
using System;
using ROHTMLLib;
using RobotOM;
using REX.Common;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.Resources.Strings;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008GlobalCostants;
using Autodesk.REX.Framework;

namespace DM2008Steel.DM2008SteelMaterial
{
	public class SteelMaterial
	{
		private string materialName;

		private double fyk;

		/// <summary>
		/// The three partial factors come from constants, not from the Robot material.
		/// </summary>
		private double gammaM0;

		private double gammaM1;

		private double gammaM2;

		private double E;

		/// <summary>
		/// Remains 0.0 when fyk matches no known grade.
		/// </summary>
		private double materialOverstrength;

		public string Name => materialName;

		public double Fyk => fyk;

		public double GammaM0 => gammaM0;

		public double GammaM1 => gammaM1;

		public double GammaM2 => gammaM2;

		public double GetE => E;

		public double MaterialOverStrength => materialOverstrength;

		/// <summary>
		/// If the bar has no material label, this chain of calls throws.
		/// </summary>
		public SteelMaterial(RobotApplication robotApp, int barNumber, BarMessageManager messageManager)
		{
			IRobotMaterialData robotMaterialData = (IRobotMaterialData)((IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber)).GetLabel(IRobotLabelType.I_LT_MATERIAL).Data;
			// The grade constants below are compared directly against this value, so they must be
			// in the same units.
			fyk = robotMaterialData.RE;
			materialName = robotMaterialData.Name;
			gammaM0 = MaterialCostants.DM2008_GAMMA_M0;
			gammaM1 = MaterialCostants.DM2008_GAMMA_M1;
			gammaM2 = MaterialCostants.DM2008_GAMMA_M2;
			E = robotMaterialData.E;
			// Must run after fyk is assigned, because the grade match reads it.
			InitializeMaterialOverstrength(messageManager, barNumber);
		}

		private void InitializeMaterialOverstrength(BarMessageManager messageManager, int barNumber)
		{
			// Grades are tried in order and the first one within strictly less than the tolerance
			// wins; an fyk exactly equal to the S355 constant gives a difference of 0 and selects
			// the S355 factor.
			if (Math.Abs(fyk - MaterialCostants.MATERIAL_FYK_S235) < MaterialCostants.MATERIAL_FYK_TOLERANCE)
			{
				materialOverstrength = MaterialCostants.MATERIAL_OVERSTRENGTH_S235;
			}
			else if (Math.Abs(fyk - MaterialCostants.MATERIAL_FYK_S275) < MaterialCostants.MATERIAL_FYK_TOLERANCE)
			{
				materialOverstrength = MaterialCostants.MATERIAL_OVERSTRENGTH_S275;
			}
			else if (Math.Abs(fyk - MaterialCostants.MATERIAL_FYK_S355) < MaterialCostants.MATERIAL_FYK_TOLERANCE)
			{
				materialOverstrength = MaterialCostants.MATERIAL_OVERSTRENGTH_S355;
			}
			else if (Math.Abs(fyk - MaterialCostants.MATERIAL_FYK_S420) < MaterialCostants.MATERIAL_FYK_TOLERANCE)
			{
				materialOverstrength = MaterialCostants.MATERIAL_OVERSTRENGTH_S420;
			}
			else if (Math.Abs(fyk - MaterialCostants.MATERIAL_FYK_S460) < MaterialCostants.MATERIAL_FYK_TOLERANCE)
			{
				materialOverstrength = MaterialCostants.MATERIAL_OVERSTRENGTH_S460;
			}
			else
			{
				// No factor is assigned, so the table later shows an overstrength of 0.
				messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.MATERIAL_NOT_RECOGNIZED);
			}
		}

		/// <summary>
		/// Appends a line break and a table with the columns symbol, value, unit, description and
		/// paragraph to poem, and returns it after auto-formatting. Each AddRow comes before the
		/// get_Cell calls for that row, and currentRow tracks the 1-based row index. The table has
		/// 8 rows, or 11 when exceptional combinations are included.
		/// </summary>
		public IXHTMLTable CreateNotes(IXHTMLElement poem, bool containsExceptionalCombinations, REXUnits rexUnits)
		{
			poem.AddLineBreak();
			IXHTMLTable table = poem.AddTable();
			table.Columns = 5;
			int currentRow = 1;
			string unit = FormatFunctions.GetUnit(rexUnits, EUnitType.Forces_Stress);
			// The stress unit "MN/m2" is relabelled as the equivalent "MPa" for display; any other
			// unit is shown as returned.
			if (unit == "MN/m2")
			{
				unit = "MPa";
			}
			table.AddRow();
			table.get_Cell(currentRow, 1).AddText(Texts.Column_Symbol);
			table.get_Cell(currentRow, 2).AddText(Texts.Column_Value);
			table.get_Cell(currentRow, 3).AddText(Texts.Column_Unit);
			table.get_Cell(currentRow, 4).AddText(Texts.Column_Symbol_description);
			table.get_Cell(currentRow, 5).AddText(Texts.Column_Paragraph);
			currentRow++;
			table.AddRow();
			table.get_Cell(currentRow, 1).AddText(Texts.Name);
			table.get_Cell(currentRow, 2).AddText("");
			table.get_Cell(currentRow, 3).AddText("");
			table.get_Cell(currentRow, 4).AddText(materialName);
			table.get_Cell(currentRow, 5).AddText("");
			currentRow++;
			table.AddRow();
			table.get_Cell(currentRow, 1).AddText("f");
			table.get_Cell(currentRow, 1).AddSubscript("yk");
			// Values are formatted without a unit because the unit has its own column.
			table.get_Cell(currentRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, fyk, EUnitType.Forces_Stress, unitActive: false));
			table.get_Cell(currentRow, 3).AddText(unit);
			table.get_Cell(currentRow, 4).AddText(Texts.FykDescription);
			table.get_Cell(currentRow, 5).AddText("(11.3.4)");
			currentRow++;
			table.AddRow();
			table.get_Cell(currentRow, 1).AddSymbol("g");
			table.get_Cell(currentRow, 1).AddSubscript("M0");
			table.get_Cell(currentRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, gammaM0, EUnitType.Other_Coefficient, unitActive: false));
			table.get_Cell(currentRow, 3).AddText("");
			table.get_Cell(currentRow, 4).AddText(Texts.GammaMDescriptionULS);
			table.get_Cell(currentRow, 5).AddText("Tab. 4.2.V");
			currentRow++;
			table.AddRow();
			table.get_Cell(currentRow, 1).AddSymbol("g");
			table.get_Cell(currentRow, 1).AddSubscript("M1");
			table.get_Cell(currentRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, gammaM1, EUnitType.Other_Coefficient, unitActive: false));
			table.get_Cell(currentRow, 3).AddText("");
			table.get_Cell(currentRow, 4).AddText(Texts.GammaMDescriptionULS);
			table.get_Cell(currentRow, 5).AddText("Tab. 4.2.V");
			currentRow++;
			table.AddRow();
			table.get_Cell(currentRow, 1).AddSymbol("g");
			table.get_Cell(currentRow, 1).AddSubscript("M2");
			table.get_Cell(currentRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, gammaM2, EUnitType.Other_Coefficient, unitActive: false));
			table.get_Cell(currentRow, 3).AddText("");
			table.get_Cell(currentRow, 4).AddText(Texts.GammaMDescriptionULS);
			table.get_Cell(currentRow, 5).AddText("Tab. 4.2.V");
			currentRow++;
			// The extra rows for exceptional combinations use a hard-coded factor of 1.0, whatever
			// the gammaM fields hold.
			if (containsExceptionalCombinations)
			{
				table.AddRow();
				table.get_Cell(currentRow, 1).AddSymbol("g");
				table.get_Cell(currentRow, 1).AddSubscript("M0");
				table.get_Cell(currentRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, 1.0, EUnitType.Other_Coefficient, unitActive: false));
				table.get_Cell(currentRow, 3).AddText("");
				table.get_Cell(currentRow, 4).AddText(Texts.GammaMDescriptionECC);
				table.get_Cell(currentRow, 5).AddText("(4.2.6)");
				currentRow++;
				table.AddRow();
				table.get_Cell(currentRow, 1).AddSymbol("g");
				table.get_Cell(currentRow, 1).AddSubscript("M1");
				table.get_Cell(currentRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, 1.0, EUnitType.Other_Coefficient, unitActive: false));
				table.get_Cell(currentRow, 3).AddText("");
				table.get_Cell(currentRow, 4).AddText(Texts.GammaMDescriptionECC);
				table.get_Cell(currentRow, 5).AddText("(4.2.6)");
				currentRow++;
				table.AddRow();
				table.get_Cell(currentRow, 1).AddSymbol("g");
				table.get_Cell(currentRow, 1).AddSubscript("M2");
				table.get_Cell(currentRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, 1.0, EUnitType.Other_Coefficient, unitActive: false));
				table.get_Cell(currentRow, 3).AddText("");
				table.get_Cell(currentRow, 4).AddText(Texts.GammaMDescriptionECC);
				table.get_Cell(currentRow, 5).AddText("(4.2.6)");
				currentRow++;
			}
			table.AddRow();
			table.get_Cell(currentRow, 1).AddSymbol("g");
			table.get_Cell(currentRow, 1).AddSubscript("rd");
			table.get_Cell(currentRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, materialOverstrength, EUnitType.Other_Coefficient, unitActive: false));
			table.get_Cell(currentRow, 3).AddText("");
			table.get_Cell(currentRow, 4).AddText(Texts.GammaRdDescription);
			table.get_Cell(currentRow, 5).AddText("Tab. 7.5.I");
			currentRow++;
			table.AddRow();
			table.get_Cell(currentRow, 1).AddText("E");
			table.get_Cell(currentRow, 2).AddText(FormatFunctions.FormatValue(rexUnits, E, EUnitType.Forces_Stress, unitActive: false));
			table.get_Cell(currentRow, 3).AddText(unit);
			table.get_Cell(currentRow, 4).AddText(Texts.EDescription);
			table.get_Cell(currentRow, 5).AddText("(11.3.4)");
			// Formatting is applied once, after the last row has been added.
			table.AutoFormat(ROHTMLTableFormats.PAvrBlue1);
			return table;
		}
	}
}
