using System;
using System.Globalization;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// The text given as the parameter followed by the count, as in "Services (3)".
    /// </summary>
    public class TextWithCountConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return $"{parameter} ({value})";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
