/*
 * Thin static helpers that compile the pattern on each call and return a match test, the group
 * strings of the first match, or those strings parsed as numbers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;

namespace prinorelNet
{
    /// <summary>
    /// Класс для работы с регулярными выражениямия
    /// </summary>
    public static class RegexWrapper
    {
        public static bool HasMatch(string input, string pattern)
        {
            Regex regex = new Regex(pattern);
            return regex.IsMatch(input);
        }

        public static List<string> GetValues(string input, string pattern)
        {
            Regex regex = new Regex(pattern);
            List<string> values = new List<string>();
            if (regex.IsMatch(input))
            {
                // Groups starts with group 0, the whole match, so the list reads as the whole
                // match, then group 1, and so on.
                values = regex.Match(input)
                    .Groups
                    .OfType<System.Text.RegularExpressions.Group>()
                    .Select(s => s.ToString()).ToList();
            }
            return values;
        }

        public static List<double> GetNumValues(string input, string pattern)
        {
            // Parsing uses the US number format, so '.' is the decimal point, and anything
            // unparsable becomes NaN, including an empty unmatched group. For example, "x=1.5"
            // with pattern x=(\d+\.\d+) gives [NaN, 1.5].
            CultureInfo us = new CultureInfo("EN-us");

            List<double> resList = new List<double>();

            foreach (var val in GetValues(input, pattern))
            {
                try
                {
                    resList.Add(double.Parse(val, us.NumberFormat));
                }
                catch
                {
                    resList.Add(double.NaN);
                }
            }
            return resList;
        }
    }
}
