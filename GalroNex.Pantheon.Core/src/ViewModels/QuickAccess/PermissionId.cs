namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    /// <summary>
    /// Keys used by QuickAccessPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PermissionId
    {
        public const string QuickAccess = nameof(QuickAccess);
    }
}
