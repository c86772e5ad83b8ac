/*
 * Xamarin.Forms page bound to ReviewBookingPageViewModel through its generic base class, adding
 * only a constructor.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Abstractions.Managers;
using GalroNex.Pantheon.Core.ViewModels.Search;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.ReviewBooking
{
    public sealed partial class ReviewBookingPage : BaseContentPage<ReviewBookingPageViewModel>
    {
        /// <summary>
        /// InitializeComponent loads the page's XAML-defined layout and named elements.
        /// </summary>
        public ReviewBookingPage() => InitializeComponent();
    }
}
