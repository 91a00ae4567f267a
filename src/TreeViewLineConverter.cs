/*
 * Converts a tree item to true when it is the last container of its parent, and to false
 * otherwise.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace TELVILIA
{
    public class TreeViewLineConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            TreeViewItem item = (TreeViewItem)value;
            ItemsControl parent = ItemsControl.ItemsControlFromItemContainer(item);

            // The value must be a TreeViewItem hosted in an ItemsControl; for example, with four
            // child items only index 3 yields true.
            return (parent.ItemContainerGenerator.IndexFromContainer(item) == parent.Items.Count - 1);
        }
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return false;
        }
    }
}
