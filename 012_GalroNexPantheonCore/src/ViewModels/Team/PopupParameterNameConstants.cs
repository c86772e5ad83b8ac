namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// Keys used by TeamMembersPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PopupParameterNameConstants
    {
        public const string LeftButtonText = nameof(LeftButtonText);
        public const string PopupDescription = nameof(PopupDescription);
        public const string PopupSubDescription = nameof(PopupSubDescription);
        public const string PopupTitle = nameof(PopupTitle);
        public const string RightButtonText = nameof(RightButtonText);
    }
}
