namespace GalroNex.Pantheon.Core.Common.Services.Translation
{
    /// <summary>
    /// Tags of the text sets the translations endpoint serves.
    /// </summary>
    public static class TranslationTypes
    {
        public const string All = "All";
    }
}
