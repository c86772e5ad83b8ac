namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by MyProfilePageViewModel and SearchForLocationPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class UserPermission
    {
        public const string AccessCompanyContactDetails = nameof(AccessCompanyContactDetails);
        public const string EditUserCredentials = nameof(EditUserCredentials);
        public const string HomeCentreEdit = nameof(HomeCentreEdit);
    }
}
