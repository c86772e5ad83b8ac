// Stand-in for Xamarin.CommunityToolkit's ListIsNullOrEmptyConverter (not served by any registry here): only the members this app calls.
using System;
using System.Globalization;
using Xamarin.CommunityToolkit.Extensions.Internals;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Converters
{
    // True when the value is null or an empty sequence.
    public class ListIsNullOrEmptyConverter : ValueConverterExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            ListIsNotNullOrEmptyConverter.IsNullOrEmpty(value);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotImplementedException();
    }
}
