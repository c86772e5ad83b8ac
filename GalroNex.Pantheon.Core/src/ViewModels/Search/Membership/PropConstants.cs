namespace GalroNex.Pantheon.Core.ViewModels.Search.Membership
{
    /// <summary>
    /// Keys used by ReviewCompanyDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PropConstants
    {
        public const string BackActionNavigationPath = nameof(BackActionNavigationPath);
        public const string CheckSecondaryPhoneSubscription = nameof(CheckSecondaryPhoneSubscription);
        public const string FromMembershipTypeSelectionPageToCompanyDetailsPage = nameof(FromMembershipTypeSelectionPageToCompanyDetailsPage);
        public const string FromReviewScreen = nameof(FromReviewScreen);
        public const string JustEnteredJourney = Accounts.BillingAndPayments.NavigationServiceParameters.IsChangeMembershipPayment;
        public const string NewProductAgreementStartDate = "StartDate";
        public const string NewProductAgreementTypeRange = "AgreementType";
        public const string NewProductCountry = "CountryFrom";
        public const string NewProductCountryIsoCode = nameof(NewProductCountryIsoCode);
        public const string NewProductDetailsItems = "PRODUCT_DETAILS_ITEMS";
        public const string NewProductDisplayedPrice = "ProductPlanPricing";
        public const string NewProductId = NavigationParameter.CENTRE_NUMBER;
        public const string NewProductPlan = "ProductPlan";
        public const string NewProductPriceLineItems = "PriceLineItems";
        public const string OriginalCompanyDetails = nameof(OriginalCompanyDetails);
        public const string ProductType = nameof(ProductType);
        public const string UserName = nameof(UserName);
    }
}
