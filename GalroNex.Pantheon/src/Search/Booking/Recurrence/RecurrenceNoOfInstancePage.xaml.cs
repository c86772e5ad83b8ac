/*
 * Code-behind for a full-page popup that keeps its view model in BindingContext and exposes it
 * through a typed ViewModel property.
 */
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking.Recurrence
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class RecurrenceNoOfInstancePage : BaseFullPagePopupPage, IPopupView<RecurrenceNoOfInstancePageViewModel>
    {
        public RecurrenceNoOfInstancePage()
        {
            InitializeComponent();
        }

        public RecurrenceNoOfInstancePageViewModel ViewModel
        {
            // The as cast yields null, not an exception, when BindingContext is unset or holds
            // another type.
            get => BindingContext as RecurrenceNoOfInstancePageViewModel;
            set => BindingContext = value;
        }
    }
}
