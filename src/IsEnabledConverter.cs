using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace TELVILIA
{
    /// <summary>
    /// Logical OR over the bound values, and no values gives false. A value that is not a bool,
    /// such as an unset binding value, counts as false.
    /// </summary>
    public class IsEnabledConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            foreach (var value in values)
            {
                if ((value as bool?) == true)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 没有使用
        /// </summary>

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {

            throw new NotSupportedException();
        }
    }
}
