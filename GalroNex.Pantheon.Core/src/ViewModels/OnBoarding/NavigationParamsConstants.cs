namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Keys used by SetupCompanyAccountPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationParamsConstants
    {
        public const string Countries = nameof(Countries);
        internal static class Centre
        {
            public const string CentreNumber = nameof(CentreNumber);
            public const string FromCentre = "SelectedCentre";
        }
        internal static class Membership
        {
            public const string IsMembershipJourney = Search.Membership.PropConstants.FromMembershipTypeSelectionPageToCompanyDetailsPage;
        }
        internal static class PriceModel
        {
            public const string PricingModel = "ConfigureVirtualOfficePriceParameter";
        }
        internal static class SetupCompany
        {
            public const string CountrySelected = nameof(CountrySelected);
        }
        internal static class VirtualOffice
        {
            public const string ActualEnd = "SelectedCentreNumber";
            public const string ActualStart = "RequestedStartDate";
            public const string Currency = nameof(Currency);
            public const string CurrentAccount = Search.Membership.PropConstants.OriginalCompanyDetails;
            public const string IsVoJourney = "IsVirtualOffice";
            public const string ProductListItems = nameof(ProductListItems);
            public const string ProductLocationPlan = "SelectedProductPlan";
            public const string ProductPriceLineItem = "Request_PriceLineItems";
            public const string SelectedSession = "AgreementType";
        }
    }
}
