// Stand-in for Xamarin.CommunityToolkit's EnumToIntConverter (not served by any registry here): only the members this app calls.
using System;
using System.Globalization;
using Xamarin.CommunityToolkit.Extensions.Internals;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Converters
{
    // Enum value to its underlying int, and back to the enum type given as target type.
    public class EnumToIntConverter : ValueConverterExtension, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is Enum ? System.Convert.ToInt32(value, CultureInfo.InvariantCulture) : throw new ArgumentException("Value is not an enum.", nameof(value));

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is int number && targetType.IsEnum ? Enum.ToObject(targetType, number) : throw new ArgumentException("Value is not an int or target type is not an enum.", nameof(value));
    }
}
