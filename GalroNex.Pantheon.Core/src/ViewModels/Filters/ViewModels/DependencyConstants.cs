namespace GalroNex.Pantheon.Core.ViewModels.Filters.ViewModels
{
    /// <summary>
    /// Keys used by FilterFoldersPopupPageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class DependencyConstants
    {
        public const string CONFIG_FILTER_FOLDER_PARAM = GalroNex.Pantheon.Core.Consts.NavigationKeys.FilterFolder;
        public const string CONFIG_FILTER_PARAM = GalroNex.Pantheon.Core.Consts.NavigationKeys.FilterConfig;
        public const string RESULT_FILTER_PARAM = GalroNex.Pantheon.Core.Consts.NavigationKeys.FilterState;
    }
}
