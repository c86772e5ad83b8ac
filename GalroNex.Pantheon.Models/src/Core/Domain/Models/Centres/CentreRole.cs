/*
 * A plain data holder pairing a centre's number and name with its country and two boolean flags.
 */
namespace GalroNex.Pantheon.Core.Domain.Models.Centres
{
    public class CentreRole
    {
        public int CentreNumber { get; set; }
        public string CentreName { get; set; }
        public bool IsOpsCentre { get; set; }
        public string CountryIsoCode { get; set; }
        public string CountryName { get; set; }
        public bool IsAdmin { get; set; }
    }
}
