namespace GalroNex.Pantheon.Core.Domain.Mappers
{
    /// <summary>
    /// Server strings and formats the mappers read: the tax number settings (compared lowercased),
    /// a meeting room's title and the default phone pattern.
    /// </summary>
    internal static class Constants
    {
        public const string TaxNumberModelMenuValidationString = "menu";
        public const string TaxNumberModelUseDefaultValidationString = "usedefault";
        public const string TaxNumberModelOptionalValidationString = "optional";
        public const string TaxNumberModelExclamationMarkValidationString = "!";
        public const string MeetingRoomTitleFormat = "{0} - {1}";

        public static class Regex
        {
            /// <summary>
            /// Phone check used when the server sends none: an optional +, then 6 to 20 digits,
            /// spaces, brackets or dashes.
            /// </summary>
            public const string PhoneDefaultRegex = @"^\+?[0-9 ()-]{6,20}$";
        }
    }
}
