/*
 * Imperial length units: ImperialDesign holds a value split into parts, and UnitImperial reads
 * input as inches through REXConversion instead of UnitCountable's parsing.
 */
namespace REX.Controls.Forms.CREXEditbox;

using REX.Mathematics;

public class ImperialDesign
{
    public double Feet;
    public double Inches;
    public double Numer;
    public double Denom;
}

public class UnitImperial : UnitCountable
{
    public static string FeetChar = @"'";
    public static string InchChar = "\"";
    /// <summary>
    /// UnitImperialDecimal.Round fills Feet and Inches here for its Format to read.
    /// </summary>
    protected ImperialDesign Design;

    public UnitImperial()
        : base()
    {
        Design = new ImperialDesign();
    }

    /// <summary>
    /// No range check happens here; subclasses add CheckRange.
    /// </summary>
    public override double Validate(string str)
    {
        return REXConversion.ToDouble(str, (int)EnConversionType.eINCHES);
    }
}
