namespace GalroNex.Pantheon.Core.ViewModels.Filters.SearchMacAddress
{
    /// <summary>
    /// Keys used by MacAddressFilterPopupPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class UrlConstants
    {
        public const string MacAddressHelpUrl = nameof(MacAddressHelpUrl);
    }
}
