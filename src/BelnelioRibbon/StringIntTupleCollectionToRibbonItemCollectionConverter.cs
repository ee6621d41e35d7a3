using System;
using System.Windows.Data;
using Autodesk.Windows;
using System.Collections.ObjectModel;

namespace BelnelioRibbon
{
    /// <summary>
    /// This class provides conversion between an ObservableCollection<Tuple<string, int>> 
    /// and a ObservableCollection<RibbonItem> object.
    /// The RibbonItem's text value will be set to the tuple's Item1 value.
    /// This is used to bind a string collection to a combo box's items source.
    /// </summary>
    public class StringIntTupleCollectionToRibbonItemCollectionConverter : IValueConverter
    {
        // Convert an ObservableCollection<Tuple<string, int>> to an ObservableCollection<RibbonItem>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // value must be an ObservableCollection<Tuple<string, int>>. Any other non-null type
            // leaves strings null, and the foreach then throws.
            ObservableCollection<Tuple<string, int>> strings = value as ObservableCollection<Tuple<string, int>>;

            ObservableCollection<RibbonItem> result = new ObservableCollection<RibbonItem>();
            foreach (Tuple<string, int> s in strings)
            {
                RibbonItem item = new RibbonItem();
                // Only Item1 becomes the item text. The int in Item2 is not stored on the
                // RibbonItem.
                item.Text = s.Item1;
                result.Add(item);
            }
            return result;
        }

        // Convert an ObservableCollection<RibbonItem> to an ObservableCollection<Tuple<string, int>>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            ObservableCollection<RibbonItem> strings = value as ObservableCollection<RibbonItem>;

            ObservableCollection<Tuple<string, int>> result = new ObservableCollection<Tuple<string, int>>();
            foreach (RibbonItem ri in strings)
            {
                // Item2 cannot be recovered from a RibbonItem, so every tuple comes back with 0.
                // For example, ("Steel", 3) round-trips to ("Steel", 0).
                Tuple<string, int> temp = Tuple.Create<string, int>(ri.Text, 0);
                result.Add(temp);
            }
            return result;
        }
    }
}
