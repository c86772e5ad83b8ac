namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Keys used by TeamMemberDetailViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PopupPageParameter
    {
        public const string CancelButtonText = "CancelButtonText";
        public const string ConfirmationButtonText = "ConfirmButtonText";
        public const string Description = "SubMessage";
        public const string Message = "Message";
        public const string Title = "Title";
    }
}
