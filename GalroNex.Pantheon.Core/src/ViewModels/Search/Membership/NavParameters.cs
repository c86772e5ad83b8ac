namespace GalroNex.Pantheon.Core.ViewModels.Search.Membership
{
    /// <summary>
    /// Keys used by SelectMembershipPlanPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavParameters
    {
        public const string AgreementType = nameof(AgreementType);
        public const string AgreementTypeString = nameof(AgreementTypeString);
        public const string AmendId = nameof(AmendId);
        public const string CentreNumber = nameof(CentreNumber);
        public const string CountryFrom = nameof(CountryFrom);
        public const string CountryIsoCode = nameof(CountryIsoCode);
        public const string MembershipPurchaseType = nameof(MembershipPurchaseType);
        public const string PickerParameters = nameof(PickerParameters);
        public const string PlanAgreements = nameof(PlanAgreements);
        public const string ProductPlan = nameof(ProductPlan);
        public const string ProductPlanPricing = nameof(ProductPlanPricing);
        public const string ProductType = nameof(ProductType);
        public const string ProductUsageDays = nameof(ProductUsageDays);
        public const string ProductVariantIds = NavigationKeyNames.ListOfProductIds;
        public const string ShowSearch = nameof(ShowSearch);
        public const string StartDate = nameof(StartDate);
        public const string Title = nameof(Title);
    }
}
