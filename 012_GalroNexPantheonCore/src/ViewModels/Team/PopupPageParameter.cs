namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Keys used by TeamMemberDetailViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PopupPageParameter
    {
        public const string CancelButtonText = nameof(CancelButtonText);
        public const string ConfirmationButtonText = nameof(ConfirmationButtonText);
        public const string Description = nameof(Description);
        public const string Message = nameof(Message);
        public const string Title = nameof(Title);
    }
}
