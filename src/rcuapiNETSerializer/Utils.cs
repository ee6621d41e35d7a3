/*
 * Reflection and formatting helpers shared by the serializers. They turn property values into
 * name-value string pairs sorted by name, and write doubles with en-US culture so the output is
 * the same whatever the machine culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;

namespace Autodesk.CodeChecking.ConcreteSerializer
{
    public static class Utils
    {
        private static CultureInfo cultureInfo = CultureInfo.CreateSpecificCulture("en-US");
        public static List<Tuple<string, string>> GetPropertiesDictionary(Object obj) {
            List<Tuple<string, string>> dictList = new List<Tuple<string, string>>();
            var type = obj.GetType();
            var propertyInfos = type.GetProperties();
            foreach (var pInfo in propertyInfos)
            {
                // An indexed property would make GetValue throw here, since no index arguments are
                // passed.
                var value = pInfo.GetValue(obj, null);
                var name = type.GetProperty(pInfo.Name);
                dictList.Add(new Tuple<string, string>(pInfo.Name, formatString(value)));
            }

            // Sorting by name makes the output order independent of reflection order, e.g.
            // DesignStrength comes before Power.
            return dictList.OrderBy(s=>s.Item1).ToList();
        }

        internal static string formatString(Object value)
        {
            if (value is double)
            {
                // The "G" format with en-US writes 2.5 as "2.5", never "2,5".
                return ((double)value).ToString("G", cultureInfo);
            }

            // A null value throws here, so every serialized property must be non-null.
            return value.ToString();
        }
    }
}
