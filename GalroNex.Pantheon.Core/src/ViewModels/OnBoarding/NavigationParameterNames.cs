namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Keys used by SetupCompanyAccountPageViewModel.OtherAccountCreation: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationParameterNames
    {
        public const string AccountId = nameof(AccountId);
        public const string BillingAddress = nameof(BillingAddress);
        public const string ContactDetails = nameof(ContactDetails);
        public const string ContactId = nameof(ContactId);
        public const string Countries = nameof(Countries);
        public const string IsBookingJourney = nameof(IsBookingJourney);
        public const string IsCompanyAdded = nameof(IsCompanyAdded);
        public const string MemberWorldCorpEmailAddress = nameof(MemberWorldCorpEmailAddress);
        public const string OnboardingData = nameof(OnboardingData);
        public const string ProductType = nameof(ProductType);
        public const string SelectedCountry = nameof(SelectedCountry);
        public const string SelectedProduct = nameof(SelectedProduct);
    }
}
