/*
 * Imperial lengths entered and shown in fractional feet notation, converted and formatted by
 * REXConversion.
 */
namespace REX.Controls.Forms.CREXEditbox;

using REX.Mathematics;

internal class UnitImperialFractialFeet : UnitImperial
{
    public override double Validate(string str)
    {
        str = CleanUnits(str);
        double value = REXConversion.ToDouble(str, (int)EnConversionType.eFEET);
        CheckRange(value);
        return value;
    }

    public override string Format(double val)
    {
        return REXConversion.Format(val, RoundingIncrement, (int)EnConversionType.eFEET);
    }

    /// <summary>
    /// Outside expressions, " -" is removed, so "2' - 6\"" becomes "2' 6\"" before conversion.
    /// </summary>
    public override string CleanUnits(string text)
    {
        if (text.Length == 0)
            return text;
        if (text[0] != '=')
            text = text.Replace(" -", "");
        return text;
    }
}
