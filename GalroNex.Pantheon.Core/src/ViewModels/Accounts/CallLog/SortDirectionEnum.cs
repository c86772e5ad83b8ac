namespace GalroNex.Pantheon.Core.ViewModels.Accounts.CallLog
{
    /// <summary>
    /// Keys used by CallAnsweringReportPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class SortDirectionEnum
    {
        public const string Ascending = nameof(Ascending);
        public const string Descending = nameof(Descending);
    }
}
