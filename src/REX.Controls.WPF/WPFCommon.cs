using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;

namespace REX.Controls.WPF
{
    /// <summary>
    /// Visual tree and collection helpers of the WPF edit box and combo.
    /// </summary>
    internal static class WPFCommon
    {
        /// <summary>
        /// The first descendant of type T (depth first) with that name; an empty name takes any.
        /// Null when there is none.
        /// </summary>
        public static T FindChild<T>(DependencyObject parent, string childName) where T : DependencyObject
        {
            if (parent == null)
                return null;
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                T found = child as T;
                if (found != null && (string.IsNullOrEmpty(childName) || (child is FrameworkElement && ((FrameworkElement)child).Name == childName)))
                    return found;
                found = FindChild<T>(child, childName);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Makes target hold the values of source, changing it in place: differing values are
        /// replaced, missing ones added and extra ones removed from the end.
        /// </summary>
        public static void UpdateDoubleObserveCollection(List<double> source, ObservableCollection<double> target)
        {
            for (int i = 0; i < source.Count; i++)
            {
                if (i < target.Count)
                {
                    if (target[i] != source[i])
                        target[i] = source[i];
                }
                else
                    target.Add(source[i]);
            }
            while (target.Count > source.Count)
                target.RemoveAt(target.Count - 1);
        }

        /// <summary>
        /// Sets the property on every element of the visual tree below root, so the inner parts of
        /// a templated control take its value (its background).
        /// </summary>
        public static void SetPropertyToAllElements(DependencyObject root, DependencyProperty property, object value)
        {
            int count = VisualTreeHelper.GetChildrenCount(root);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(root, i);
                child.SetValue(property, value);
                SetPropertyToAllElements(child, property, value);
            }
        }
    }
}
