namespace GalroNex.Pantheon.Core.ViewModels.Accounts.Utils
{
    /// <summary>
    /// Keys used by BaseCompanyDetailsViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class GlobalDefines
    {
        public const string MSG_UNSAVED_CHANGES_LEAVE_CONFIRMATION = nameof(MSG_UNSAVED_CHANGES_LEAVE_CONFIRMATION);
    }
}
