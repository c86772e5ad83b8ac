namespace GalroNex.Pantheon.Core.Common
{
    /// <summary>
    /// The checks the app uses until the server's UI configuration has arrived.
    /// </summary>
    public static class SharedValidationRegexes
    {
        public const string EmailAddressRegex = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";
        public const string InternationalPhoneNumberOptionalCountryCodeRegex = @"^\+?[0-9 ()-]{6,20}$";
        public const string AccessCardNumberRegex = @"^[0-9]{8,12}$";
        public const string PasswordPolicyRegex = @"^(?=.*[a-z])(?=.*[A-Z])(?=.*\d).{8,50}$";
        public const string MacAddressRegex = @"^([0-9A-Fa-f]{2}[:-]){5}[0-9A-Fa-f]{2}$";
        public const string MacAddressNotRandomizedRegex = @"^[0-9A-Fa-f][048Cc]([:-][0-9A-Fa-f]{2}){5}$";
    }
}
