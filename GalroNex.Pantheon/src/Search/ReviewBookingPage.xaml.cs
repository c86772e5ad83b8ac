/*
 * XAML page code-behind whose base page type is parameterized with the booking-review view model.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;

namespace GalroNex.Pantheon.Search
{
    public partial class ReviewBookingPage : BaseContentPage<ReviewBookingPageViewModel>
    {
        public ReviewBookingPage()
        {
            // Builds the controls declared in this page's XAML markup.
            InitializeComponent();
        }
    }
}
