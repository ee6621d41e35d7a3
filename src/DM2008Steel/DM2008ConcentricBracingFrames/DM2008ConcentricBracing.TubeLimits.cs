using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.Resources.Strings;
using ROHTMLLib;

namespace DM2008Steel.DM2008ConcentricBracingFrames
{
    public partial class DM2008ConcentricBracing
    {
        /// <summary>
        /// Adds to the section table the d/t ratio of a circular tube with its limit, the same
        /// ratio that BarSection.CheckDonTCHS tests.
        /// </summary>
        private void CHSTubeLimits(IXHTMLTable table, REX.Common.REXUnits rexUnits)
        {
            double dOnt = section.IsFilled ? 1 : section.GetB / section.GetTw;
            TubeLimitRow(table, rexUnits, "d/t", dOnt, ConcentricBracingCostants.CONCENTRIC_BRACINGS_CHS_MAX_D_ON_T, Texts.dOnt);
        }

        /// <summary>
        /// Adds to the section table the h/t and b/t ratios of a rectangular or square tube with their
        /// limit, the ratios that BarSection.CheckDonTRHS_SHS tests.
        /// </summary>
        private void RHSCHSTubeLimits(IXHTMLTable table, REX.Common.REXUnits rexUnits)
        {
            TubeLimitRow(table, rexUnits, "h/t", section.GetH / section.GetTw, ConcentricBracingCostants.CONCENTRIC_BRACINGS_RHS_MAX_D_ON_T, Texts.dOntRHS);
            TubeLimitRow(table, rexUnits, "b/t", section.GetB / section.GetTf, ConcentricBracingCostants.CONCENTRIC_BRACINGS_RHS_MAX_D_ON_T, Texts.dOntRHS);
        }

        private void TubeLimitRow(IXHTMLTable table, REX.Common.REXUnits rexUnits, string symbol, double ratio, double limit, string description)
        {
            table.AddRow();
            int i = table.Rows;
            table.get_Cell(i, 1).AddText(symbol);
            table.get_Cell(i, 2).AddText(FormatFunctions.FormatValue(rexUnits, ratio));
            table.get_Cell(i, 3).AddText("");
            table.get_Cell(i, 4).AddText(description + " (" + symbol + " <= " + limit + ")");
            table.get_Cell(i, 5).AddText("");
        }
    }
}
