/*
 * Metric lengths: a unit suffix other than the control's own is rewritten as a multiplication or
 * division and marked as an expression, so UnitCountable evaluates it in the control's unit.
 */
namespace REX.Controls.Forms.CREXEditbox;

using System;
using REX.Mathematics;

internal class UnitMetricDecimal : UnitCountable
{
    public override double Validate(string str)
    {
        if (UnitSymbol.Length > 0)
        {
            // The control's own symbol is stripped first, so only foreign units are left for the
            // replacements below. A metre symbol is stripped after them, as "m" is part of the others.
            if (UnitSymbol != "m") str = str.Replace(UnitSymbol, "");
            string strOld = str;
            // For a millimetre control, "2cm" becomes "2*10", gets the '=' prefix and evaluates to
            // 20. "km" is replaced before "m", so the "m" inside "km" is not rewritten again.
            if (UnitSymbol == "mm")
            {
                str = str.Replace("cm", "*10");
                str = str.Replace("km", "*1000000");
                str = str.Replace("m", "*1000");
            }
            else if (UnitSymbol == "cm")
            {
                str = str.Replace("mm", "/10");
                str = str.Replace("km", "*100000");
                str = str.Replace("m", "*100");
            }
            else if (UnitSymbol == "m")
            {
                // Stripping every "m" from strOld means a plain "5m" matches the result "5" and is
                // parsed as a number. "50cm" becomes "50/100", which differs from "50c", and
                // evaluates to 0.5.
                strOld = strOld.Replace("m", "");
                str = str.Replace("mm", "/1000");
                str = str.Replace("cm", "/100");
                str = str.Replace("km", "*1000");
                str = str.Replace("m", "");
            }
            else if (UnitSymbol == "km")
            {
                str = str.Replace("mm", "/1000000");
                str = str.Replace("cm", "/100000");
                str = str.Replace("m", "/1000");
            }

            // The '=' is added only when a unit was rewritten and the text is not already an
            // expression.
            if (strOld != str && str.Length > 0 && str[0] != '=') str = str.Insert(0, "=");
        }

        double value = base.Validate(str);
        CheckRange(value);
        return value;
    }

    /// <summary>
    /// Rounds, formats, then appends a space and the unit symbol when there is one.
    /// </summary>
    public override string Format(double val)
    {
        val = Round(val);
        String strFormat = REXConversion.Format(val, RoundingIncrement, EngineeringFormat, true);

        if (UnitSymbol.Length > 0)
            strFormat += (" " + UnitSymbol);

        State = EControlState.eOK;
        return strFormat;
    }

    /// <summary>
    /// Values beyond the Int64 range in either direction return NegativeInfinity; otherwise
    /// rounding applies only when an increment is set.
    /// </summary>
    public override double Round(double val)
    {
        if (val > System.Int64.MaxValue)
            return Double.NegativeInfinity;
        if (val < System.Int64.MinValue)
            return Double.NegativeInfinity;
        if (RoundingIncrement != 0)
            val = REXCalculator.Rounding.RoundDecimal(val, RoundingIncrement);
        return val;
    }

    /// <summary>
    /// Removes only a trailing " " + UnitSymbol, the suffix Format appends.
    /// </summary>
    public override string CleanUnits(string text)
    {
        if (text.Length == 0)
            return text;
        System.Text.RegularExpressions.Regex rxUnits = new System.Text.RegularExpressions.Regex(" " + UnitSymbol + "$");
        text = rxUnits.Replace(text, "");

        return text;
    }
}
