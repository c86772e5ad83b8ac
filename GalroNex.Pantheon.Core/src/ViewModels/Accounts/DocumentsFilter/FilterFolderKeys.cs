namespace GalroNex.Pantheon.Core.ViewModels.Accounts.DocumentsFilter
{
    /// <summary>
    /// Keys used by DocumentsFilterFolders and DocumentsFilterReducer: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class FilterFolderKeys
    {
        public const string Centre = nameof(Centre);
        public const string Country = nameof(Country);
        public const string DateRange = nameof(DateRange);
    }
}
