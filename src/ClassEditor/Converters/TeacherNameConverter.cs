/*
 * Shows a teacher's name in a string binding, using a placeholder when the name is missing, and
 * returns edited text with null turned into an empty string.
 */
using System;
using System.Windows.Data;

namespace WpfDemo.Converters
{
    [ValueConversion(typeof(string), typeof(string))]
    public class TeacherNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                                System.Globalization.CultureInfo culture)
        {
            // A target type other than string raises an exception instead of converting.
            if (targetType != typeof(string))
                throw new InvalidOperationException("The target must be a String");
            string strValue = value as string;
            // Non-string values become null through the "as" cast, so they show the placeholder
            // just like null or empty names.
            if (string.IsNullOrEmpty(strValue))
            {
                return "New Teacher";
            }
            return strValue;
        }
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            string strValue = (string)value;
            if (!string.IsNullOrEmpty(strValue))
            {
                return strValue;
            }
            return string.Empty;
        }
    }
}
