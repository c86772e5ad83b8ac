namespace GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails
{
    /// <summary>
    /// Keys used by ManageCentrePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PermissionResources
    {
        public const string CanAddRemoveFavouriteCentres = nameof(CanAddRemoveFavouriteCentres);
        public const string CanManageFavouriteCentres = nameof(CanManageFavouriteCentres);
        public const string CanManageTeamAndKeyContacts = Models.Models.Permissions.PermissionsKeys.CanManageTeamAndKeyContacts;
        public const string CanManageThisCentre = Models.Models.Permissions.PermissionsKeys.CanAccessManageThisCentre;
        public const string CanViewFavouriteCentres = nameof(CanViewFavouriteCentres);
    }
}
