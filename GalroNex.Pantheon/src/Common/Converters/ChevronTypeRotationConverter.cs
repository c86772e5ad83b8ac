using System;
using System.Globalization;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// The rotation of a right-pointing chevron for the chevron type.
    /// </summary>
    public class ChevronTypeRotationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is ChevronType chevron ? chevron switch { ChevronType.Left => 180d, ChevronType.Bottom => 90d, _ => 0d } : 0d;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
