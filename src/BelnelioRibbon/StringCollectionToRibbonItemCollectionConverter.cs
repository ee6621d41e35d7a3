using System;
using System.Windows.Data;
using Autodesk.Windows;
using System.Collections.ObjectModel;

namespace BelnelioRibbon
{
    /// <summary>
    /// This class provides conversion between an ObservableCollection<string> 
    /// and a ObservableCollection<RibbonItem> object.
    /// The RibbonItem's text value will be set to the string's value.
    /// This is used to bind a string collection to a combo box's items source.
    /// </summary>
    public class StringCollectionToRibbonItemCollectionConverter : IValueConverter
    {
        // Convert an ObservableCollection<string> to an ObservableCollection<RibbonItem>
        public object Convert(object value, Type targetType,object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // value must be an ObservableCollection<string>. Any other non-null type leaves
            // strings null, and the foreach then throws.
            ObservableCollection<string> strings = value as ObservableCollection<string>;

            // A new collection is built on every call, so later edits to the source collection do
            // not show up in these ribbon items.
            ObservableCollection<RibbonItem> result = new ObservableCollection<RibbonItem>();
            foreach (string s in strings)
            {
                RibbonItem item = new RibbonItem();
                item.Text = s;
                result.Add(item);
            }
            return result;
        }

        // Convert an ObservableCollection<RibbonItem> to an ObservableCollection<string>
        public object ConvertBack(object value, Type targetType,object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // Only Text is carried back. All other RibbonItem properties are dropped on the way
            // back.
            ObservableCollection<RibbonItem> strings = value as ObservableCollection<RibbonItem>;

            ObservableCollection<string> result = new ObservableCollection<string>();
            foreach (RibbonItem ri in strings)
            {
                result.Add(ri.Text);
            }
            return result;
        }
    }
}
