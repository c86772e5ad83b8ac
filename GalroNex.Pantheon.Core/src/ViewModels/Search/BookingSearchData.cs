namespace GalroNex.Pantheon.Core.ViewModels.Search
{
    /// <summary>
    /// Keys used by ReviewBookingPageViewModel.OtherLoading: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class BookingSearchData
    {
        public const string NumberOfPeople = nameof(NumberOfPeople);
        public const string StartDate = nameof(StartDate);
        internal static class Centre
        {
            public const string CentreNumber = nameof(CentreNumber);
        }
        internal static class InventoryId
        {
            public const string HasValue = nameof(HasValue);
            public const string Value = nameof(Value);
        }
    }
}
