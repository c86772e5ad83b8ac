namespace GalroNex.Pantheon.Core.ViewModels.Accounts.CallLog
{
    /// <summary>
    /// Keys used by CallLogDetailsPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class CallLogModel
    {
        public const string CallLogItem = nameof(CallLogItem);
    }
}
