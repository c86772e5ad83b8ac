namespace GalroNex.Pantheon.Core.ViewModels.NetworkDevices
{
    /// <summary>
    /// Keys used by ViewUsageReportPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class GraphTranslationConstants
    {
        public const string DownloadedKey = nameof(DownloadedKey);
        public const string UploadedKey = nameof(UploadedKey);
    }
}
