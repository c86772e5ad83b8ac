/*
 * Input pair of an OriginalNumber and a CountryIsoCode3 string.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers
{
    public sealed class ValidatePhoneNumberDto
    {
        public string OriginalNumber { get; set; }

        public string CountryIsoCode3 { get; set; }
    }
}
