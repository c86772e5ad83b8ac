using System;
using System.Globalization;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// Turns a width into equal left and right margins of width plus Offset, at least MinimumValue,
    /// so a centred view keeps clear of what sits on either side.
    /// </summary>
    public class EqualHorizontalThicknessConverter : IValueConverter
    {
        public double MinimumValue { get; set; }

        public double Offset { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var width = value is double number ? number : 0d;
            var side = Math.Max(MinimumValue, width + Offset);

            return new Thickness(side, 0, side, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
