// Stand-in for Xamarin.CommunityToolkit's EnumToBoolConverter (not served by any registry here): only the members this app calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.CommunityToolkit.Extensions.Internals;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Converters
{
    // True when the enum value is one of TrueValues, or, with no TrueValues, when it equals ConverterParameter.
    public class EnumToBoolConverter : ValueConverterExtension, IValueConverter
    {
        public IList<Enum> TrueValues { get; } = new List<Enum>();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is Enum enumValue))
                throw new ArgumentException("Value is not an enum.", nameof(value));

            return TrueValues.Count == 0
                ? enumValue.Equals(parameter)
                : TrueValues.Any(trueValue => enumValue.Equals(trueValue));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotImplementedException();
    }
}
