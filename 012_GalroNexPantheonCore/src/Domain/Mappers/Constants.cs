namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Server strings and formats HomeMapper reads: the tax number settings (compared lowercased)
    /// and a meeting room's title.
    /// </summary>
    internal static class Constants
    {
        public const string TaxNumberModelMenuValidationString = "menu";
        public const string TaxNumberModelUseDefaultValidationString = "usedefault";
        public const string TaxNumberModelOptionalValidationString = "optional";
        public const string TaxNumberModelExclamationMarkValidationString = "!";
        public const string MeetingRoomTitleFormat = "{0} - {1}";
    }
}
