using System.Collections.Generic;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Booking.Recurrence
{
    /// <summary>
    /// Holds one "recurs every" choice; only one of SelectedDay, SelectedWeek or SelectedMonth is
    /// meant to be set, but nothing here enforces it.
    /// </summary>
    public sealed class BookingRecurrenceEveryItem : ObservableObject
    {
        private BookingRecurrenceSubType _recurrenceSubType;
        private int? _selectedDay;
        private int? _selectedWeek;
        private int? _selectedMonth;
        private string _recursEveryContent;
        private List<WeekDayItem> _recursOnDays;

        /// <summary>
        /// Recurrence sub type, it depends on <see cref="BookingRecurrenceType"/>, e.g. weeks, months
        /// </summary>
        public BookingRecurrenceSubType RecurrenceSubType { get => _recurrenceSubType; set => SetProperty(ref _recurrenceSubType, value); }
        /// <summary>
        /// Selected day, only if <see cref="BookingRecurrenceType"/> is Daily then it will be assigned otherwise null
        /// </summary>
        public int? SelectedDay { get => _selectedDay; set => SetProperty(ref _selectedDay, value); }
        /// <summary>
        /// Selected week, only if <see cref="BookingRecurrenceType"/> is Weekly then it will be assigned otherwise null
        /// </summary>
        public int? SelectedWeek { get => _selectedWeek; set => SetProperty(ref _selectedWeek, value); }
        /// <summary>
        /// Selected month, only if <see cref="BookingRecurrenceType"/> is Monthly then it will be assigned otherwise null
        /// </summary>
        public int? SelectedMonth { get => _selectedMonth; set => SetProperty(ref _selectedMonth, value); }
        /// <summary>
        /// Display text for the interval; it is not derived from the selected values here.
        /// </summary>
        public string RecursEveryContent
        {
            get => _recursEveryContent;
            set => SetProperty(ref _recursEveryContent, value);
        }

        /// <summary>
        /// Plain assignment with no notification, and changes inside the list are not reported
        /// either; the view must be refreshed another way.
        /// </summary>
        public List<WeekDayItem> RecursOnDays { get => _recursOnDays; set => _recursOnDays = value; }
    }
}
