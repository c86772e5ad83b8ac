namespace GalroNex.Pantheon.Core.Common.Enums.Search
{
    /// <summary>
    /// Keys used by AddVirtualOfficePageViewModel: translation keys and navigation parameter names.
    /// Each key is the member's own name unless a receiver reads it under a shared key.
    /// </summary>
    internal static class PreviousNavigation
    {
        public const string Search = nameof(Search);
    }
}
