namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <summary>
    /// Translation keys of the search field labels.
    /// </summary>
    internal static class LabelConstants
    {
        public const string TypeCentreNameKey = "SEARCH.TYPE_CENTRE_NAME";
    }
}
