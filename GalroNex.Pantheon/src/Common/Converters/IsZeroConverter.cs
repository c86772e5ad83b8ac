/*
 * Turns a bound value into true when it is zero, accepting a string holding a whole number, an int
 * or a double, while any other type, null included, gives false. Only one-way binding works, since
 * converting back throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    public class IsZeroConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool result = false;

            if (value is string str)
            {
                // Text that is not a whole number, such as "0.0" or an empty
                // string, reports false.
                result = int.TryParse(str, out int parsed) && parsed == 0;
            }
            else if (value is int iValue)
            {
                result = iValue == 0;
            }
            else if (value is double dValue)
            {
                // Doubles compare exactly, so 0.0 and -0.0 give true but 0.0001 gives false.
                result = dValue == 0;
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
