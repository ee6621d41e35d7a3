/*
 * Imperial lengths entered and shown as fractional inches: UnitImperial's inch conversion plus a
 * range check, and formatting by the rounding increment.
 */
namespace REX.Controls.Forms.CREXEditbox;

using REX.Mathematics;

internal class UnitImperialFractialInches : UnitImperial
{
    public override double Validate(string str)
    {
        double value = base.Validate(str);
        CheckRange(value);
        return value;
    }

    public override string Format(double val)
    {
        return REXConversion.Format(val, RoundingIncrement, (int)EnConversionType.eINCHES);
    }
}
