using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;

namespace GalroNex.Pantheon.Search.Booking
{
    /// <summary>
    /// Represents a page for booking details.
    /// </summary>
    public sealed partial class BookingDetailsPage : BaseContentPage<BookingDetailsPageViewModel>
    {
    }
}
