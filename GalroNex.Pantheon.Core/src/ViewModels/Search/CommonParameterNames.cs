namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Keys used by ReviewBookingPageViewModel.OtherPickers: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class CommonParameterNames
    {
        public const string Invoice = nameof(Invoice);
        public const string PageTitle = nameof(PageTitle);
        public const string Picker = nameof(Picker);
        public const string Reservation = nameof(Reservation);
        public const string The_identification = nameof(The_identification);
        public const string Title = nameof(Title);
        public const string Workspace_booking_summary_model = nameof(Workspace_booking_summary_model);
    }
}
