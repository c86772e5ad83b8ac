/*
 * Partner offers numbered 1 to 10. Some partners have separate CreateAccount and Login entries,
 * and 0 matches none.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Benefits
{
    public enum PartnerOffersDto
    {
        AirportLounges = 1,
        AutoClub = 2,
        Dhl = 3,
        LyrecoCreateAccount = 4,
        LyrecoLogin = 5,
        GrandToyCreateAccount = 6,
        GrandToyLogin = 7,
        MarketPlace = 8,
        StaplesCreateAccount = 9,
        StaplesLogin = 10
    }
}
