namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices
{
    /// <summary>
    /// Keys used by ViewUsageReportPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PageTranslationKeyConstants
    {
        public const string AllCentresKey = nameof(AllCentresKey);
        public const string NoUsageItemsFoundKey = nameof(NoUsageItemsFoundKey);
        public const string PleaseExpandSearchToViewUsageKey = nameof(PleaseExpandSearchToViewUsageKey);
        public const string TimePeriodKey = nameof(TimePeriodKey);
        public const string UsageTypeKey = nameof(UsageTypeKey);
    }
}
