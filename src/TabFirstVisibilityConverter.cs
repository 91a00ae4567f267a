using System;
using System.Windows;
using System.Windows.Data;

namespace TELVILIA
{
    /// <summary>
    /// Visible when either bound flag is true. A value that is not a bool, such as an unset binding
    /// value, counts as false.
    /// </summary>
    public class TabFirstVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool isFirst = (values[0] as bool?) == true;
            bool isMouse = (values[1] as bool?) == true;
            if (isFirst || isMouse)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) { return null; }

    }

}
