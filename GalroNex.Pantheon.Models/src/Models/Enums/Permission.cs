namespace GalroNex.Pantheon.Models.Enums
{
    /// <summary>
    /// Permission keys the home, financial documentation, network device and add virtual office pages check; each key is the member's own name.
    /// </summary>
    public static class Permission
    {
        public const string BusinessSavingsBenefitsView = nameof(BusinessSavingsBenefitsView);
        public const string FavouriteCentresSetup = nameof(FavouriteCentresSetup);
        public const string Finance = nameof(Finance);
        public const string ViewContactSearchComponent = nameof(ViewContactSearchComponent);
        public const string ViewPurchaseOrder = nameof(ViewPurchaseOrder);
    }
}
