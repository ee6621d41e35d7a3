using System;
using System.Globalization;

namespace REX.Mathematics
{
    /// <summary>
    /// Number to text conversions of the unit displays.
    /// </summary>
    public static partial class REXConversion
    {
        /// <summary>
        /// Decimal text of a value rounded to the precision step, with as many decimals as the
        /// step has: 12.346 with 0.01 gives "12.35", 2.26 with 0.5 gives "2.5". Exponential gives
        /// the same digits in exponent form ("1.23E+4"). CultureSeparator writes the decimal
        /// separator of the current culture, else ".". A precision of 0 or less keeps the value
        /// as it is.
        /// </summary>
        public static string Format(double Value, double Precision, bool Exponential, bool CultureSeparator)
        {
            NumberFormatInfo Format = CultureSeparator ? NumberFormatInfo.CurrentInfo : NumberFormatInfo.InvariantInfo;
            if (Precision <= 0)
            {
                return Value.ToString(Exponential ? "E" : "R", Format);
            }
            int Decimals = Math.Max(0, (int)Math.Ceiling(-Math.Log10(Precision) - 1e-9));
            string Digits = Decimals > 0 ? "." + new string('0', Decimals) : "";
            if (Exponential)
            {
                return Value.ToString("0" + Digits + "E+0", Format);
            }
            double Rounded = Math.Round(Value / Precision) * Precision;
            return Rounded.ToString("0" + Digits, Format);
        }

        /// <summary>
        /// Imperial text with an inch fraction whose denominator is 1/Precision (reduced), for
        /// example 1/16: Type 0 takes inches (5.375 gives 5 3/8"), Type 1 takes feet and writes
        /// feet and inches (2.53125 gives 2'-6 3/8").
        /// </summary>
        public static string Format(double Value, double Precision, int Type)
        {
            string Sign = Value < 0 ? "-" : "";
            double Inches = Math.Abs(Value) * (Type == 1 ? 12.0 : 1.0);
            int Denominator = Precision > 0 ? Math.Max(1, (int)Math.Round(1.0 / Precision)) : 1;
            long Parts = (long)Math.Round(Inches * Denominator);
            long Whole = Parts / Denominator;
            long Numerator = Parts % Denominator;
            long Feet = 0;
            if (Type == 1)
            {
                Feet = Whole / 12;
                Whole = Whole % 12;
            }
            string Text = Whole.ToString(CultureInfo.InvariantCulture);
            if (Numerator != 0)
            {
                long Divisor = GreatestCommonDivisor(Numerator, Denominator);
                Text += " " + (Numerator / Divisor) + "/" + (Denominator / Divisor);
            }
            Text += "\"";
            if (Type == 1)
            {
                Text = Feet.ToString(CultureInfo.InvariantCulture) + "'-" + Text;
            }
            return Sign + Text;
        }

        private static long GreatestCommonDivisor(long A, long B)
        {
            while (B != 0)
            {
                long Rest = A % B;
                A = B;
                B = Rest;
            }
            return A;
        }
    }
}
