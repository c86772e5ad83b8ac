// Converter the direct-debit popup's rows use to show an account's address (Address) as one text.
using System;
using System.Globalization;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    public class AddressConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Address address ? address.ToAddressWithCityAndPostcodeString() : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
