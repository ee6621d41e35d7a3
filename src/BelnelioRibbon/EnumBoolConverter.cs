/*
 * Converts between an enum-valued source and a bool, as for radio buttons: the converter parameter
 * names the one enum member that maps to true.
 */
namespace BelnelioRibbon
{
    using System;
    using System.Windows.Data;

    public class EnumBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string parameterString = parameter as string;
            if (parameterString == null)
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }
            // A value that is not a defined member yields UnsetValue, and a null value throws
            // here. Example: value B with parameter "B" gives true.
            if (Enum.IsDefined(value.GetType(), value) == false)
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }

            object parameterValue = Enum.Parse(value.GetType(), parameterString);
            return parameterValue.Equals(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string parameterString = parameter as string;
            if (parameterString == null)
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }

            // Unchecking returns DoNothing, so the source keeps its value; true parses the
            // parameter into targetType.
            if (false.Equals(value))
            {
                return Binding.DoNothing;
            }

            return Enum.Parse(targetType, parameterString);
        }
    }
}
