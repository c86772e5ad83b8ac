/*
 * Adds to the booking card template a static helper that pairs a booking item with a true flag in
 * a tuple.
 */
using GalroNex.Pantheon.Models.Models.Home;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Common.Components.ItemTemplates
{
    [Preserve( AllMembers = true )]
    public sealed partial class BookingCardTemplate : BaseBookingItemTemplate
    {
        private static (BookingItemModel, bool) ToSelectedBooking( BookingItemModel bookingItem )
        {
            // A null item is not checked and still yields (null, true).
            return ( bookingItem, true );
        }
    }
}
