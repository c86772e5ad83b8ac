namespace GalroNex.Pantheon.Core.ViewModels
{
    /// <summary>
    /// Keys used by CallDivertAbstractPhoneViewModel and EditOrAddCAContactDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class KnownNavigationParameters
    {
        public const string CallDivertSelectedName = nameof(CallDivertSelectedName);
        public const string CentreSelectedName = nameof(CentreSelectedName);
        public const string PickerParameters = nameof(PickerParameters);
        public const string PickerSelectedItems = nameof(PickerSelectedItems);
        public const string UpdateData = nameof(UpdateData);
        // WebAuthenticationPageViewModel reads the login URL under this key
        public const string Url = NavigationConstants.LoginAuthUrl;
    }
}
