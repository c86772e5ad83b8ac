namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by BookingDetailsPageViewModel and InviteTeamMemberPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class CoreConstants
    {
        public const string BOOKING_DETAILS_PAGE_ADDED_TO_CALENDAR = nameof(BOOKING_DETAILS_PAGE_ADDED_TO_CALENDAR);
        public const string BOOKING_DETAILS_PAGE_CANT_CANCEL_BOOKING = nameof(BOOKING_DETAILS_PAGE_CANT_CANCEL_BOOKING);
        public const string BOOKING_DETAILS_PAGE_CANT_CANCEL_BOOKING_WITHIN_72 = nameof(BOOKING_DETAILS_PAGE_CANT_CANCEL_BOOKING_WITHIN_72);
        public const string BOOKING_DETAILS_PAGE_CANT_MODIFY_BOOKING = nameof(BOOKING_DETAILS_PAGE_CANT_MODIFY_BOOKING);
        public const string BOOKING_DETAILS_PAGE_COMPOSITE_AVAILABLE_SOON = nameof(BOOKING_DETAILS_PAGE_COMPOSITE_AVAILABLE_SOON);
        public const string BOOKING_DETAILS_PAGE_NOT_ACTIVE = nameof(BOOKING_DETAILS_PAGE_NOT_ACTIVE);
        public const string BOOKING_DETAIL_PAGE_PERMISSIONS_CALENDAR = nameof(BOOKING_DETAIL_PAGE_PERMISSIONS_CALENDAR);
        public const string BOOKING_SERVICE_FORM_PAGE_ATTENDEE = nameof(BOOKING_SERVICE_FORM_PAGE_ATTENDEE);
        public const string BOOKING_SERVICE_FORM_PAGE_ATTENDEES = nameof(BOOKING_SERVICE_FORM_PAGE_ATTENDEES);
        public const string ColonSymbol = ": ";
        public const string NewLine = "\n";
    }
}
