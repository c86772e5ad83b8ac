namespace GalroNex.Pantheon.Core.ViewModels.Accounts
{
    /// <summary>
    /// Keys used by 5 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class FilterKeys
    {
        public const string BookersFilter = nameof(BookersFilter);
        public const string CentresFilter = nameof(CentresFilter);
        public const string CountriesFilter = nameof(CountriesFilter);
        public const string DateRangeFilter = nameof(DateRangeFilter);
        public const string KEY_CONTACT = nameof(KEY_CONTACT);
        public const string KEY_TIMERANGE = nameof(KEY_TIMERANGE);
        public const string OnlyMyBookings = nameof(OnlyMyBookings);
        public const string ResetFilterKey = nameof(ResetFilterKey);
        public const string ShowCanceled = nameof(ShowCanceled);
    }
}
