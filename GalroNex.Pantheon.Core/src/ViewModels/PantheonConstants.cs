namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by BusinessContinuityPageViewModel, FavouriteLocationsPageViewModel and ManageAdminPermissionsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PantheonConstants
    {
        public const string AcceptButtonText = "ConfirmButtonText";
        public const string CentreRoles = StringConstants.Roles;
        public const string FavouriteLocations = nameof(FavouriteLocations);
        public const string FreeText = nameof(FreeText);
        public const string MessageHeading = "Title";
        public const string MessageText = "Message";
        public const string PerMonth = nameof(PerMonth);
        public const string PerMonthPlaceholder = nameof(PerMonthPlaceholder);
        public const string PricePlaceholder = nameof(PricePlaceholder);
        public const string RejectButtonText = "CancelButtonText";
        public const string TeamMemberModel = StringConstants.TeamMember;
        public const string Title = "Title";
    }
}
