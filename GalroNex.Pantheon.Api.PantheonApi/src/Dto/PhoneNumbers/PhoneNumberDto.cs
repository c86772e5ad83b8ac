/*
 * Phone number entry holding a Type, a CountryIsoCode and a TelephoneNumber.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers
{
    public sealed class PhoneNumberDto
    {
        public string Type { get; set; }

        public string CountryIsoCode { get; set; }

        public string TelephoneNumber { get; set; }
    }
}
