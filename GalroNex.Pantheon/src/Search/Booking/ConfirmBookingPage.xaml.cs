/*
 * Hosts the booking confirmation screen and sends the hardware back button to its view model
 * instead of letting the system navigate back.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ConfirmBookingPage : BaseContentPage<ConfirmBookingPageViewModel>
    {
        public ConfirmBookingPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            ViewModel?.ExecuteOnBackButtonTapped();
            // Returning true marks the press as handled, so the page is not popped, even when
            // ViewModel is null and nothing runs.
            return true;
        }
    }
}
