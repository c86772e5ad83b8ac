using System;
using System.Globalization;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// The opposite of a boolean value, through the shared Instance.
    /// </summary>
    public sealed class InverseBoolValueConverter : IValueConverter
    {
        public static InverseBoolValueConverter Instance { get; } = new InverseBoolValueConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }
    }
}
