// Stand-in for Xamarin.CommunityToolkit's InvertedBoolConverter (not served by any registry here): only the members this app calls.
using System;
using System.Globalization;
using Xamarin.CommunityToolkit.Extensions.Internals;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Converters
{
    // Negates a bool, both ways.
    public class InvertedBoolConverter : ValueConverterExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            Invert(value);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            Invert(value);

        static object Invert(object value) =>
            value is bool flag ? !flag : throw new ArgumentException("Value is not a bool.", nameof(value));
    }
}
