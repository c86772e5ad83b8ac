namespace GalroNex.Pantheon.Core.ViewModels.Filters.Sort
{
    /// <summary>
    /// Keys used by SortModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class FormattingConstants
    {
        public const string SingleSelectPageSortModeTitleFormat = "{0} ({1})";
    }
}
