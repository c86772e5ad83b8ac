namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    /// <summary>
    /// Keys used by ConfigureVirtualOfficePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class I18NNavigation
    {
        public const string ConfigureVirtualOfficePriceParameter = nameof(ConfigureVirtualOfficePriceParameter);
    }
}
