namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels
{
    /// <summary>
    /// Keys used by RecurrenceEndPageViewModel and RecurrenceNoOfInstancePageViewModel: translation keys and navigation parameter names.
    /// The recurrence page (PickRecurrenceBookingPageViewModel) hands the end popup its values under its own keys; NumberOfInstance goes on to the count popup.
    /// </summary>
    internal static class RecurrenceConstants
    {
        public const string NumberOfInstance = nameof(NumberOfInstance);
        public static readonly string RecurrenceEndContent = aba.cpo.Ou();
        public static readonly string RecurrenceEndType = aba.cpo.OU();
        public static readonly string SelectedDateTime = aba.cpo.OV();
        public static readonly string TemporaryReservation = aba.cpo.mF();
    }
}
