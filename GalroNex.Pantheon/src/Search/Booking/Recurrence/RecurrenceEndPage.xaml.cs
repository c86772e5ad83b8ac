using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking.Recurrence
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class RecurrenceEndPage : BaseFullPagePopupPage, IPopupView<RecurrenceEndPageViewModel>
    {
        public RecurrenceEndPage()
        {
            InitializeComponent();
        }

        public RecurrenceEndPageViewModel ViewModel
        {
            get => BindingContext as RecurrenceEndPageViewModel;
            set => BindingContext = value;
        }
    }
}
