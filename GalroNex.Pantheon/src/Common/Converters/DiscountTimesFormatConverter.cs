// DiscountTimesFormatConverter: the time range of a discounted slot as text, used by its callers (AvailableTimesPage, BookingSlotsView).
using System;
using System.Globalization;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Models.Models.Workspace;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// Shows a TimeSlotDiscount as its range label, or as "from - to" when it has no label;
    /// anything else (no slot) as nothing.
    /// </summary>
    public class DiscountTimesFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not TimeSlotDiscount discount)
            {
                return null;
            }

            return string.IsNullOrEmpty(discount.DiscountTimeRangeLabel)
                ? ExtensionsBase.GetFormattedTimeRange(discount.DiscountAppliedFrom, discount.DiscountAppliedTo)
                : discount.DiscountTimeRangeLabel;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
