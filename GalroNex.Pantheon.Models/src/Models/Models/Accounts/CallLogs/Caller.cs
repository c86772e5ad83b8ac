/*
 * Holds the details of a call's caller: phone number, name, company, email, and country as both an
 * ISO code and a name.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.CallLogs
{
    public sealed class Caller
    {
        public string PhoneNumber { get; set; }
        public string Name { get; set; }
        public string Company { get; set; }
        public string Email { get; set; }
        public string CountryISOCode { get; set; }
        public string CountryName { get; set; }
    }
}
