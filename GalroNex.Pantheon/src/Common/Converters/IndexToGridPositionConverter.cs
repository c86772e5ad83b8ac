// IndexToGridPositionConverter: places the n-th item of a bindable grid, used by its callers (TechSavingsProgramView, HomePage vendor tiles).
using System;
using System.Globalization;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// Turns an item's zero-based index into its grid row (parameter "row") or column (parameter
    /// "column"), filling MaxColumns columns per row.
    /// </summary>
    public class IndexToGridPositionConverter : IValueConverter
    {
        public int MaxColumns { get; set; } = 2;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int index = value == null ? 0 : System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
            int columns = Math.Max(1, MaxColumns);

            return string.Equals(parameter as string, "row", StringComparison.OrdinalIgnoreCase)
                ? index / columns
                : index % columns;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
