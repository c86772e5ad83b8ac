// Stand-in for Xamarin.CommunityToolkit's ListIsNotNullOrEmptyConverter (not served by any registry here): only the members this app calls.
using System;
using System.Collections;
using System.Globalization;
using Xamarin.CommunityToolkit.Extensions.Internals;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Converters
{
    // True when the value is a sequence with at least one item.
    public class ListIsNotNullOrEmptyConverter : ValueConverterExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            !IsNullOrEmpty(value);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotImplementedException();

        internal static bool IsNullOrEmpty(object value) =>
            value switch
            {
                null => true,
                IEnumerable list => !list.GetEnumerator().MoveNext(),
                _ => throw new ArgumentException("Value is neither null nor an IEnumerable.", nameof(value)),
            };
    }
}
