using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking.Recurrence
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class PickRecurrenceBookingPage : BaseContentPage<PickRecurrenceBookingPageViewModel>
    {
        public PickRecurrenceBookingPage()
        {
            InitializeComponent();
        }
    }
}
