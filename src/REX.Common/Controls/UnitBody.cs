using System;
using System.Collections.Generic;
using System.Globalization;
using REX.Controls.Common;

namespace REX.Controls
{
    /// <summary>
    /// Built-in unit body of the edit controls: decimal numbers in the control's unit, written with
    /// the control's decimal separator and followed by its unit symbol. A length typed in another
    /// metric unit is converted, e.g. "2 cm" in a box in mm gives 20.
    /// </summary>
    public class UnitBody : IUnitBody
    {
        /// <summary>
        /// Metric length units the body converts between, with their size in metres.
        /// </summary>
        private static readonly Dictionary<string, double> LengthUnits = new Dictionary<string, double>
        {
            { "mm", 0.001 },
            { "cm", 0.01 },
            { "m", 1.0 },
            { "km", 1000.0 }
        };

        public double RangeMin { get; set; } = double.NegativeInfinity;

        public double RangeMax { get; set; } = double.PositiveInfinity;

        public bool RangeMinCheck { get; set; }

        public bool RangeMaxCheck { get; set; }

        /// <summary>
        /// Widens both range bounds: with RangeMin 10 and Epsilon 0.001, 9.9995 passes.
        /// </summary>
        public double Epsilon { get; set; }

        public string UnitSymbol { get; set; } = "";

        public double RoundingIncrement { get; set; } = 0.00001;

        public EFractialRound RoundingFractional { get; set; } = EFractialRound.None;

        public string Separator { get; set; } = ".";

        public bool EngineeringFormat { get; set; }

        /// <summary>
        /// The step values are rounded to: 1 mm in the unit of UnitSymbol (metres without one) for
        /// MM1, 1/2^(n-1) for a fractional rounding n, else RoundingIncrement. A step of 0 or less
        /// means no rounding.
        /// </summary>
        private double Step
        {
            get
            {
                if (RoundingFractional == EFractialRound.MM1)
                    return 0.001 / (LengthUnits.ContainsKey(UnitSymbol ?? "") ? LengthUnits[UnitSymbol] : 1.0);
                if (RoundingFractional != EFractialRound.None)
                    return 1.0 / Math.Pow(2, (int)RoundingFractional - 1);
                return RoundingIncrement;
            }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when a checked bound is passed by more than Epsilon.
        /// </summary>
        public void CheckRange(double val)
        {
            EControlState state = RangeState(val);
            if (state != EControlState.eOK)
                throw new ArgumentOutOfRangeException(nameof(val), val, state.ToString());
        }

        /// <summary>
        /// eRANGE_MIN or eRANGE_MAX for a value past a checked bound, eOK otherwise.
        /// </summary>
        private EControlState RangeState(double val)
        {
            if (RangeMinCheck && val + Epsilon < RangeMin)
                return EControlState.eRANGE_MIN;
            if (RangeMaxCheck && val - Epsilon > RangeMax)
                return EControlState.eRANGE_MAX;
            return EControlState.eOK;
        }

        public virtual string Format(double val)
        {
            return Format(val, true);
        }

        public virtual string Format(double val, bool unit)
        {
            string text;
            if (double.IsInfinity(val) || double.IsNaN(val))
            {
                text = val.ToString(CultureInfo.InvariantCulture);
            }
            else if (EngineeringFormat && val != 0)
            {
                // Mantissa with as many decimals as the step has, then the power of ten:
                // 0.000123 with a step of 0.01 gives "1.23e-4".
                int exponent = (int)Math.Floor(Math.Log10(Math.Abs(val)));
                double mantissa = val / Math.Pow(10, exponent);
                mantissa = Math.Round(mantissa, Decimals(Step));
                if (Math.Abs(mantissa) >= 10)
                {
                    mantissa /= 10;
                    exponent++;
                }
                text = FormatDecimal(mantissa, Decimals(Step)) + "e" + exponent.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                text = FormatDecimal(Round(val), Decimals(Step));
            }

            if (unit && !string.IsNullOrEmpty(UnitSymbol))
                text += " " + UnitSymbol;
            return text;
        }

        /// <summary>
        /// Reads a number written with the separator, optionally followed by the unit symbol or by
        /// another metric length unit, which is converted into the unit symbol's unit. Blank text
        /// gives double.NegativeInfinity.
        /// </summary>
        public virtual double Validate(string str, bool checkRange)
        {
            string text = (str ?? "").Trim();
            if (text.Length == 0)
                return double.NegativeInfinity;

            double factor = 1.0;
            string typedUnit = TrailingUnit(text);
            if (typedUnit != null)
            {
                text = text.Substring(0, text.Length - typedUnit.Length).TrimEnd();
                if (typedUnit != UnitSymbol)
                    factor = LengthUnits[typedUnit] / LengthUnits[UnitSymbol];
            }

            // Only the body's separator marks the decimals: with "," a "." makes the text invalid.
            string sep = string.IsNullOrEmpty(Separator) ? "." : Separator;
            if (sep != "." && text.IndexOf('.') >= 0)
                throw new FormatException("Not a number: " + str);
            string invariant = text.Replace(sep, ".");
            double value;
            if (invariant.Length == 0 || invariant.IndexOf(' ') >= 0 ||
                !double.TryParse(invariant, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ||
                double.IsNaN(value) || double.IsInfinity(value))
            {
                throw new FormatException("Not a number: " + str);
            }

            value *= factor;
            if (checkRange)
                CheckRange(value);
            return value;
        }

        public virtual double Round(double val)
        {
            double step = Step;
            if (step <= 0 || double.IsInfinity(val) || double.IsNaN(val))
                return val;
            // Rounded to the step (halves away from zero), then to the step's decimals to drop the
            // binary noise of the multiplication: 0.1 + 0.2 with a step of 0.01 gives 0.3.
            return Math.Round(Math.Round(val / step, MidpointRounding.AwayFromZero) * step, Decimals(step));
        }

        /// <summary>
        /// The unit symbol, or a metric length unit when the unit symbol is one, written at the end
        /// of the text; null when there is none.
        /// </summary>
        private string TrailingUnit(string text)
        {
            if (string.IsNullOrEmpty(UnitSymbol))
                return null;
            if (!LengthUnits.ContainsKey(UnitSymbol))
                return text.EndsWith(UnitSymbol, StringComparison.Ordinal) && text.Length > UnitSymbol.Length ? UnitSymbol : null;
            string found = null;
            foreach (string unit in LengthUnits.Keys)
            {
                // The longest match wins, so "2 mm" is read as millimetres and not as metres.
                if (text.EndsWith(unit, StringComparison.Ordinal) && text.Length > unit.Length &&
                    (found == null || unit.Length > found.Length))
                    found = unit;
            }
            return found;
        }

        /// <summary>
        /// Number of decimals a step has: 0.01 has 2, 0.125 has 3, 5 has 0; at most 15.
        /// </summary>
        private static int Decimals(double step)
        {
            if (step <= 0)
                return 15;
            int decimals = 0;
            while (decimals < 15 && Math.Abs(step * Math.Pow(10, decimals) - Math.Round(step * Math.Pow(10, decimals))) > 1e-9)
                decimals++;
            return decimals;
        }

        /// <summary>
        /// The value with at most the given decimals, trailing zeros left out, and the separator in
        /// place of the decimal point.
        /// </summary>
        private string FormatDecimal(double val, int decimals)
        {
            string text = val.ToString(decimals > 0 ? "0." + new string('#', decimals) : "0", CultureInfo.InvariantCulture);
            if (text == "-0")
                text = "0";
            string sep = string.IsNullOrEmpty(Separator) ? "." : Separator;
            return text.Replace(".", sep);
        }
    }
}
