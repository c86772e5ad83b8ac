using System;
using System.Globalization;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// A date after the label given as the parameter, as in "Starts on 3 Mar 2025".
    /// </summary>
    public class FormattedDateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is DateTime date ? $"{parameter} {date.ToString("d MMM yyyy", culture)}".Trim() : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
