/*
 * Booking details page tied by its generic base to BookingDetailsPageViewModel, with its XAML
 * compiled at build time.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking
{
    /// <summary>
    /// Represents a page for booking details.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class BookingDetailsPage : BaseContentPage<BookingDetailsPageViewModel>
    {
        public BookingDetailsPage()
        {
            // Creates the controls from the paired XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
