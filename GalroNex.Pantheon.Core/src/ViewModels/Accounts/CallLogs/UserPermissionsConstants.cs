namespace GalroNex.Pantheon.Core.ViewModels.Accounts.CallLogs
{
    /// <summary>
    /// Keys used by CallAnsweringReportPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class UserPermissionsConstants
    {
        internal static class Casale
        {
            public const string ExportCallLogs = nameof(ExportCallLogs);
        }
    }
}
