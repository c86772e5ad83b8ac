/*
 * Formats a bound Centre as its brand and name joined by a comma, for one-way display bindings.
 */
using System;
using System.Globalization;

using Xamarin.Forms;

using GalroNex.Pantheon.Core.Domain.Models.Centres;

namespace GalroNex.Pantheon.Search.Converters
{
    public class CentreBrandConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other value, null included, passes through unchanged.
            if (!(value is Centre centre))
            {
                return value;
            }

            // A null Brand or Name becomes empty in the concatenation, so a missing brand yields
            // ", Name".
            return centre.Brand + ", " + centre.Name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
