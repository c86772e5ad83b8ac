namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Keys used by TeamMembersPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PopupParameterNameConstants
    {
        public const string LeftButtonText = "CancelButtonText";
        public const string PopupDescription = "Message";
        public const string PopupSubDescription = "SubMessage";
        public const string PopupTitle = "Title";
        public const string RightButtonText = "ConfirmButtonText";
    }
}
