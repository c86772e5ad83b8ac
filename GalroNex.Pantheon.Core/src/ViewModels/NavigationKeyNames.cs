namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by 7 classes of this namespace: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class NavigationKeyNames
    {
        public const string ButtonTitle = nameof(ButtonTitle);
        public const string CentreId = nameof(CentreId);
        public const string CompanySetupParameters = nameof(CompanySetupParameters);
        public const string CountryCode = nameof(CountryCode);
        public const string FiscalCode = nameof(FiscalCode);
        public const string FiscalStatuses = nameof(FiscalStatuses);
        public const string HasInaccuracies = nameof(HasInaccuracies);
        public const string IsContentScrollable = nameof(IsContentScrollable);
        public const string IsNonePaymentMethodAvailable = nameof(IsNonePaymentMethodAvailable);
        public const string IsOnlyAddNewCardOptionAvailable = nameof(IsOnlyAddNewCardOptionAvailable);
        public const string IsReviewPaymentMethodAvailable = nameof(IsReviewPaymentMethodAvailable);
        public const string ListOfProductIds = nameof(ListOfProductIds);
        public const string MyProfileLanguages = nameof(MyProfileLanguages);
        public const string MyProfileSettings = nameof(MyProfileSettings);
        public const string Parameters = nameof(Parameters);
        public const string ProductsSearchQuery = nameof(ProductsSearchQuery);
        public const string ProfileEmailAddress = nameof(ProfileEmailAddress);
        public const string ProfileExternalId = nameof(ProfileExternalId);
    }
}
