/*
 * Details of the person who placed a call, with the country given as both an ISO code and a name.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.CallLog
{
    public sealed class CallerDto
    {
        public string PhoneNumber { get; set; }
        public string Name { get; set; }
        public string Company { get; set; }
        public string Email { get; set; }
        public string CountryISOCode { get; set; }
        public string CountryName { get; set; }
    }
}
