namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels
{
    /// <summary>
    /// Keys used by RecurrenceEndPageViewModel and RecurrenceNoOfInstancePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class RecurrenceConstants
    {
        public const string NumberOfInstance = nameof(NumberOfInstance);
        public const string RecurrenceEndContent = nameof(RecurrenceEndContent);
        public const string RecurrenceEndType = nameof(RecurrenceEndType);
        public const string SelectedDateTime = nameof(SelectedDateTime);
        public const string TemporaryReservation = nameof(TemporaryReservation);
    }
}
