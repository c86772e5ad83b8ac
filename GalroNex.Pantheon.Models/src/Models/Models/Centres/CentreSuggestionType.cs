/*
 * Why a centre is suggested, numbered implicitly 0 to 3; None has no Description key, and the
 * other three each have one.
 */
namespace GalroNex.Pantheon.Models.Models.Centres
{
    using System.ComponentModel;

    public enum CentreSuggestionType
    {
        None,

        [Description("SEARCH.PILL.FAVOURITE")]
        Favourite,

        [Description("CENTRE_DETAILS.CENTRE_DETAILS.HOME_CENTRE")]
        HomeCentre,
        
        [Description("SEARCH.PILL.PREVIOUSLY_BOOKED")]
        PreviouslyBooked
    }
}
