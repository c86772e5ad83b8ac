namespace GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails
{
    /// <summary>
    /// Keys used by CentreDetailsMapPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class TranslationTag
    {
        public const string Cancel = nameof(Cancel);
        public const string LocationPermissionMessage = nameof(LocationPermissionMessage);
    }
}
