namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels
{
    /// <summary>
    /// Keys used by RecursEveryPageViewModel: translation keys and navigation parameter names.
    /// The recurrence page (PickRecurrenceBookingPageViewModel) hands the popup its values under its own keys; WeekDays goes on to the weekday popup.
    /// </summary>
    internal static class RecursEveryPage
    {
        public static readonly string RecurrenceEveryItem = aba.cpo.hO();
        public static readonly string RecurrenceSubType = aba.cpo.hM();
        public static readonly string RecurrenceType = aba.cpo.hl();
        public static readonly string SelectedDayRecurrenceKey = aba.cpo.hm();
        public static readonly string SelectedMonthRecurrenceKey = aba.cpo.hn();
        public static readonly string SelectedWeekRecurrenceKey = aba.cpo.hN();
        public const string WeekDays = nameof(WeekDays);
    }
}
