/*
 * Partner offers 1 to 10; several partners have separate create-account and login entries, and 0
 * names no offer.
 */
namespace GalroNex.Pantheon.Models.Models.Benefits
{
    public enum PartnerOffers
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
