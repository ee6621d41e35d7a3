// Stand-in for the BIM host API (Autodesk.Revit.DB): units. Values are kept in the host's internal units
// (feet for lengths); a document's Units give the display unit of each spec, through which values are
// converted, formatted and parsed.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    /// <summary>The id of a unit or of a spec (a kind of value, such as length).</summary>
    public class ForgeTypeId
    {
        public ForgeTypeId(string typeId)
        {
            TypeId = typeId;
        }

        public string TypeId { get; private set; }

        public override bool Equals(object obj)
        {
            ForgeTypeId other = obj as ForgeTypeId;
            return other != null && other.TypeId == TypeId;
        }

        public override int GetHashCode()
        {
            return (TypeId ?? "").GetHashCode();
        }

        public static bool operator ==(ForgeTypeId left, ForgeTypeId right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(ForgeTypeId left, ForgeTypeId right)
        {
            return !(left == right);
        }
    }

    /// <summary>The units, and how many of each make one internal unit.</summary>
    public static class UnitTypeId
    {
        public static readonly ForgeTypeId Feet = new ForgeTypeId("autodesk.unit.unit:feet");
        public static readonly ForgeTypeId FeetFractionalInches = new ForgeTypeId("autodesk.unit.unit:feetFractionalInches");
        public static readonly ForgeTypeId Inches = new ForgeTypeId("autodesk.unit.unit:inches");
        public static readonly ForgeTypeId Meters = new ForgeTypeId("autodesk.unit.unit:meters");
        public static readonly ForgeTypeId Centimeters = new ForgeTypeId("autodesk.unit.unit:centimeters");
        public static readonly ForgeTypeId Millimeters = new ForgeTypeId("autodesk.unit.unit:millimeters");

        /// <summary>
        /// Only these six length units are known here, so converting with any other unit id throws
        /// KeyNotFoundException in this stub, whereas Revit converts every unit it defines.
        /// </summary>
        internal static readonly Dictionary<ForgeTypeId, double> PerInternalUnit = new Dictionary<ForgeTypeId, double>
        {
            { Feet, 1.0 },
            { FeetFractionalInches, 1.0 },
            { Inches, 12.0 },
            { Meters, 0.3048 },
            { Centimeters, 30.48 },
            { Millimeters, 304.8 },
        };
    }

    /// <summary>How the values of one spec are shown.</summary>
    public partial class FormatOptions
    {
        private readonly ForgeTypeId unitTypeId;

        internal FormatOptions(ForgeTypeId unitTypeId)
        {
            this.unitTypeId = unitTypeId;
            Accuracy = 0.01;
        }

        /// <summary>The step values are rounded to, in the display unit (in inches for feet and fractional inches).</summary>
        internal double Accuracy;

        public ForgeTypeId GetUnitTypeId()
        {
            return unitTypeId;
        }
    }

    /// <summary>The display units of a document, by spec.</summary>
    public class Units
    {
        private readonly Dictionary<ForgeTypeId, FormatOptions> formatOptions = new Dictionary<ForgeTypeId, FormatOptions>();

        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId)
        {
            // A spec whose options were never set throws KeyNotFoundException here, whereas Revit
            // gives format options for every measurable spec.
            return formatOptions[specTypeId];
        }

        internal void SetFormatOptions(ForgeTypeId specTypeId, FormatOptions options)
        {
            formatOptions[specTypeId] = options;
        }

        internal IEnumerable<KeyValuePair<ForgeTypeId, FormatOptions>> All()
        {
            return formatOptions;
        }
    }

    public static class UnitUtils
    {
        public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId)
        {
            return value / UnitTypeId.PerInternalUnit[unitTypeId];
        }

        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId)
        {
            return value * UnitTypeId.PerInternalUnit[unitTypeId];
        }
    }

    /// <summary>Formats and parses values of a spec in the document's display unit.</summary>
    public static class UnitFormatUtils
    {
        /// <summary>
        /// This stub ignores forEditing, whereas in Revit it asks for text meant for editing rather
        /// than for display.
        /// </summary>
        public static string Format(Units units, ForgeTypeId specTypeId, double value, bool forEditing)
        {
            FormatOptions options = units.GetFormatOptions(specTypeId);
            ForgeTypeId unit = options.GetUnitTypeId();
            double shown = UnitUtils.ConvertFromInternalUnits(value, unit);
            if (unit == UnitTypeId.FeetFractionalInches)
            {
                // 1.5 ft with an accuracy of 1/2 inch is 1' 6"; 1.54 ft is 1' 6 1/2".
                double step = options.Accuracy > 0 ? options.Accuracy : 1.0 / 256.0;
                long steps = (long)Math.Round(Math.Abs(shown) * 12.0 / step);
                long perInch = (long)Math.Round(1.0 / step);
                long feet = steps / (12 * perInch);
                long inches = steps % (12 * perInch) / perInch;
                long fraction = steps % perInch;
                string text = (shown < 0 && steps > 0 ? "-" : "") + feet + "' " + inches;
                if (fraction > 0)
                {
                    long divisor = GreatestCommonDivisor(fraction, perInch);
                    text += " " + fraction / divisor + "/" + perInch / divisor;
                }
                return text + "\"";
            }
            double accuracy = options.Accuracy > 0 ? options.Accuracy : 0.01;
            int decimals = Math.Max(0, (int)Math.Ceiling(-Math.Log10(accuracy) - 1e-9));
            return (Math.Round(shown / accuracy) * accuracy).ToString("F" + decimals, CultureInfo.CurrentCulture);
        }

        public static bool TryParse(Units units, ForgeTypeId specTypeId, string stringToParse, out double value)
        {
            value = 0.0;
            ForgeTypeId unit = units.GetFormatOptions(specTypeId).GetUnitTypeId();
            string text = stringToParse.Trim();
            if (unit == UnitTypeId.FeetFractionalInches)
            {
                // Forms: 1' 6", 1' 6 1/2", 6", 1'.
                double feet = 0.0;
                int footMark = text.IndexOf('\'');
                if (footMark >= 0)
                {
                    if (!double.TryParse(text.Substring(0, footMark), NumberStyles.Float, CultureInfo.CurrentCulture, out feet))
                    {
                        return false;
                    }
                    text = text.Substring(footMark + 1).Trim();
                }
                double inches = 0.0;
                text = text.TrimEnd('"').Trim();
                foreach (string part in text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] ratio = part.Split('/');
                    double numerator, denominator = 1.0;
                    if (!double.TryParse(ratio[0], NumberStyles.Float, CultureInfo.CurrentCulture, out numerator)
                        || (ratio.Length == 2 && !double.TryParse(ratio[1], NumberStyles.Float, CultureInfo.CurrentCulture, out denominator))
                        || ratio.Length > 2 || denominator == 0.0)
                    {
                        return false;
                    }
                    inches += numerator / denominator;
                }
                value = feet + inches / 12.0;
                return true;
            }
            double shown;
            // Only a bare number in the display unit parses here, whereas Revit also reads a
            // number followed by a unit symbol, such as "2 m" in a document shown in feet.
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out shown))
            {
                return false;
            }
            value = UnitUtils.ConvertToInternalUnits(shown, unit);
            return true;
        }

        private static long GreatestCommonDivisor(long a, long b)
        {
            return b == 0 ? a : GreatestCommonDivisor(b, a % b);
        }
    }
}
