// SlotNameConverter: the name a booking slot is shown under, used by its callers (BookingSlotsView, RecurringBookingDetailsComponent).
using System;
using System.Globalization;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Converters
{
    /// <summary>
    /// Shows a reserved slot as its room type's name followed by its date and times; anything else
    /// as its text.
    /// </summary>
    public class SlotNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not TimeSlot slot)
            {
                return value?.ToString();
            }

            string name = slot.RoomType?.Name;
            if (slot.StartTime is DateTime start)
            {
                string time = slot.EndTime is DateTime end
                    ? $"{start.ToString("d", culture)} {start.ToString("t", culture)} - {end.ToString("t", culture)}"
                    : $"{start.ToString("d", culture)} {start.ToString("t", culture)}";
                return string.IsNullOrEmpty(name) ? time : $"{name}, {time}";
            }

            return name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
