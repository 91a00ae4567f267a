using System;
using System.Windows;
using System.Windows.Data;

namespace TELVILIA
{
    /// <summary>
    /// Visible when either bound flag is true. Both values must be bools; an unset binding value
    /// fails the cast.
    /// </summary>
    public class TabFirstVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool isFirst = (bool)values[0];
            bool isMouse = (bool)values[1];
            if (isFirst || isMouse)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) { return null; }

    }

}
