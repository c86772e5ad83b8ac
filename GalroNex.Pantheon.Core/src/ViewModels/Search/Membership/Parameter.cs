namespace GalroNex.Pantheon.Core.ViewModels.Search.Membership
{
    /// <summary>
    /// Keys used by AddMembershipPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class Parameter
    {
        public const string AdditionalMessage = nameof(AdditionalMessage);
        public const string CancelText = "CancelButtonText";
        public const string CentreId = "CentreNumber";
        public const string ConfirmText = "ConfirmButtonText";
        public const string IsAssignUserToAccountRelatedDependencies = nameof(IsAssignUserToAccountRelatedDependencies);
        public const string MembershipPurchaseType = nameof(MembershipPurchaseType);
        public const string Message = "Message";
        public const string ProductPlan = nameof(ProductPlan);
        public const string ProductType = nameof(ProductType);
        public const string VoCountry = "CountryFrom";
        public const string VoCountryIsoCode = NavigationParameter.CountryIsoCodeThreeLetter;
    }
}
