// ReceptionHoursToFromConverter, used by CentreDetailsPage's reception hours: a day's opening or closing time as text.
using System;
using System.Globalization;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// Shows a time of day as HH:mm; with the parameter "e" (the end of a from-to pair) it is
    /// preceded by " - ". No time gives an empty text.
    /// </summary>
    public sealed class ReceptionHoursToFromConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not DateTime time)
                return string.Empty;

            var text = time.ToString("HH:mm", culture);
            return "e".Equals(parameter) ? " - " + text : text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
