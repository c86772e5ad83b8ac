namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 5 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PermissionKeys
    {
        public const string AgreementPaymentAllow = nameof(AgreementPaymentAllow);
        public const string CheckForLongTermBookings = nameof(CheckForLongTermBookings);
        public const string Finance = nameof(Finance);
        public const string HideFavouriteCentres = nameof(HideFavouriteCentres);
        public const string MakeVirtualOfficeRenewal = nameof(MakeVirtualOfficeRenewal);
        public const string ShowDirectionsCta = nameof(ShowDirectionsCta);
        public const string ViewContactSearchComponent = nameof(ViewContactSearchComponent);
    }
}
