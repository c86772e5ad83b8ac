namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Keys used by ReviewBookingPageViewModel.OtherSlotChanges: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class BookingResultsAction
    {
        public const string ServicesSelected = nameof(ServicesSelected);
        public const string StartTimeAndDurationSelected = nameof(StartTimeAndDurationSelected);
        public const string UpdateTimeSlots = nameof(UpdateTimeSlots);
    }
}
