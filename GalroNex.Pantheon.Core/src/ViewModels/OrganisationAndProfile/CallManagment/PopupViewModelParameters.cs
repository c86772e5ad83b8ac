namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment
{
    /// <summary>
    /// Keys used by CallDivertActivatePageViewModel and CallDivertConfirmationPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PopupViewModelParameters
    {
        public const string Dismiss = nameof(Dismiss);
        public const string Title = "Title";
    }
}
