namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels
{
    /// <summary>
    /// Keys used by RecursEveryPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class RecursEveryPage
    {
        public const string RecurrenceEveryItem = nameof(RecurrenceEveryItem);
        public const string RecurrenceSubType = nameof(RecurrenceSubType);
        public const string RecurrenceType = nameof(RecurrenceType);
        public const string SelectedDayRecurrenceKey = nameof(SelectedDayRecurrenceKey);
        public const string SelectedMonthRecurrenceKey = nameof(SelectedMonthRecurrenceKey);
        public const string SelectedWeekRecurrenceKey = nameof(SelectedWeekRecurrenceKey);
        public const string WeekDays = nameof(WeekDays);
    }
}
