namespace GalroNex.Pantheon.Core.ViewModels.Search.Membership
{
    /// <summary>
    /// Keys used by ReviewMembershipPurchasePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class FontAwesomeSolidIcons
    {
        public const string CalendarAlt = nameof(CalendarAlt);
        public const string CalendarCheck = nameof(CalendarCheck);
        public const string File = nameof(File);
        public const string MapMarked = nameof(MapMarked);
    }
}
