/*
 * Decimal inches that are shown as whole feet plus decimal inches.
 */
namespace REX.Controls.Forms.CREXEditbox;

using System;
using System.Globalization;
using REX.Mathematics;

internal class UnitImperialDecimal : UnitImperial
{
    public override double Validate(string str)
    {
        // The text is first rewritten as an inch expression, then evaluated and range-checked.
        double inches = CountExpression(REXFormat.Imperial.GetStringInInches(str));
        CheckRange(inches);
        return inches;
    }

    /// <summary>
    /// For example, 30.0 rounds to Feet 2, Inches 6 and formats as 2' 6 with the culture's default
    /// decimals. Values under 12 inches show inches only. The culture's decimal separator is then
    /// swapped for the control's.
    /// </summary>
    public override string Format(double val)
    {
        val = Round(val);
        String strFormat = "";
        if (Design.Feet == 0)
            strFormat = String.Format("{0:F}\"", Design.Inches);
        else
            strFormat = String.Format("{0:D}' {1:F}\"", (long)Design.Feet, Design.Inches);
        string sep = Separator ?? "";
        string curr = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
        strFormat = strFormat.Replace(curr, sep);

        return strFormat;
    }

    /// <summary>
    /// The feet count is truncated toward zero, so 30 gives Feet 2 and Inches 6, and -30 gives Feet
    /// -2 and Inches -6.
    /// </summary>
    public override double Round(double val)
    {
        if (RoundingIncrement == 0)
        {
            Design.Feet = (long)(val / 12.0);
            Design.Inches = val - 12 * Design.Feet;
            return val;
        }

        val = REXCalculator.Rounding.RoundDecimal(val, RoundingIncrement);
        Design.Feet = (long)(val / 12.0);
        Design.Inches = val - 12 * Design.Feet;

        return val;
    }
}
