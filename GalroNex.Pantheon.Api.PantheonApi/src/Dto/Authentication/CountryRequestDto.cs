/*
 * Request body holding one country ISO code, unchecked in this type.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Authentication
{
    public class CountryRequestDto
    {
        public string CountryIsoCode { get; set; }
    }
}
