using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace REX.Mathematics
{
    /// <summary>The unit of an imperial value: inches (0) or feet (1), as REXConversion.Format's Type takes it.</summary>
    public enum EnConversionType
    {
        eINCHES = 0,
        eFEET = 1,
    }

    public static partial class REXConversion
    {
        private static readonly Regex ImperialText = new Regex(
            @"^\s*(?<sign>-)?\s*(?:(?<feet>\d+(?:\.\d*)?)\s*'\s*-?\s*)?(?:(?<inches>\d+(?:\.\d*)?)(?:\s+(?<num>\d+)\s*/\s*(?<den>\d+))?|(?<num2>\d+)\s*/\s*(?<den2>\d+))?\s*(?:""|in)?\s*$");

        /// <summary>
        /// The value of an imperial text (feet and inches with an optional inch fraction: 2'-6 3/8", 6 3/8", 3/8",
        /// 2') in inches (Type 0) or feet (Type 1); NaN when the text is no such value.
        /// </summary>
        public static double ToDouble(string Text, int Type)
        {
            double Inches;
            if (!TryInches(Text, out Inches))
            {
                return double.NaN;
            }
            return Type == (int)EnConversionType.eFEET ? Inches / 12.0 : Inches;
        }

        internal static bool TryInches(string Text, out double Inches)
        {
            Inches = 0.0;
            Match Found = ImperialText.Match(Text ?? "");
            if (!Found.Success || Text.Trim().Length == 0)
            {
                return false;
            }
            if (Found.Groups["feet"].Success)
            {
                Inches += 12.0 * double.Parse(Found.Groups["feet"].Value, CultureInfo.InvariantCulture);
            }
            if (Found.Groups["inches"].Success)
            {
                Inches += double.Parse(Found.Groups["inches"].Value, CultureInfo.InvariantCulture);
            }
            string Numerator = Found.Groups["num"].Success ? Found.Groups["num"].Value : Found.Groups["num2"].Value;
            string Denominator = Found.Groups["den"].Success ? Found.Groups["den"].Value : Found.Groups["den2"].Value;
            if (Numerator.Length > 0)
            {
                double Divisor = double.Parse(Denominator, CultureInfo.InvariantCulture);
                if (Divisor == 0)
                {
                    return false;
                }
                Inches += double.Parse(Numerator, CultureInfo.InvariantCulture) / Divisor;
            }
            if (Found.Groups["sign"].Success)
            {
                Inches = -Inches;
            }
            return true;
        }
    }

    /// <summary>Text forms of unit values.</summary>
    public static class REXFormat
    {
        public static class Imperial
        {
            /// <summary>
            /// An imperial text (feet and inches with fractions) as a plain number of inches, ready for the
            /// calculator; a text that is no imperial value (an expression) is given back as it is.
            /// </summary>
            public static string GetStringInInches(string Text)
            {
                double Inches;
                return REXConversion.TryInches(Text, out Inches) ? Inches.ToString("R", CultureInfo.InvariantCulture) : Text;
            }
        }
    }
}
