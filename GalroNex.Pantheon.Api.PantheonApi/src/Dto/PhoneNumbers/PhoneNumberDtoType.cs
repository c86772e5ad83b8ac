namespace GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers
{
    /// <summary>
    /// The phone number types as the server's PhoneNumberDto.Type strings, lowercased: CommonMapper
    /// compares the lowercased type against them.
    /// </summary>
    public static class PhoneNumberDtoType
    {
        public const string Mobile = "mobile";
        public const string Home = "home";
        public const string Business = "business";
        public const string MainNumber = "mainnumber";
        public const string DirectInline = "directinline";
        public const string HomeTechnician = "hometechnician";
        public const string OfficeTechnician = "officetechnician";
    }
}
