namespace GalroNex.Pantheon.Core.Common.Constants
{
    /// <summary>
    /// Navigation keys CompanyPickerService hands the pickers under; each is the key its receiver reads.
    /// </summary>
    internal static class Parameters
    {
        public const string Data = GalroNex.Pantheon.Core.Consts.NavigationKeys.PickerParameters;
        public const string Title = GalroNex.Pantheon.Core.Consts.NavigationKeys.Title;
        public const string CanSelectMultipleEntries = GalroNex.Pantheon.Core.ViewModels.Parameters.CanSelectMultipleEntries;
        public const string Subtitle = GalroNex.Pantheon.Core.ViewModels.Parameters.Subtitle;
        public const string ShowDialCodes = GalroNex.Pantheon.Core.Consts.NavigationKeys.CountryPickerShowDialCodes;
    }

    /// <summary>
    /// Translation keys of the pickers' titles.
    /// </summary>
    internal static class Pages
    {
        internal static class Picker
        {
            public const string Country = GalroNex.Pantheon.Core.ViewModels.Translations.PickerCountry;
            public const string XSelected = GalroNex.Pantheon.Core.ViewModels.Translations.PickerXSelected;
        }
    }
}
