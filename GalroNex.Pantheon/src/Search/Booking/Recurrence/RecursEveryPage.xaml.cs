/*
 * Shows a full-page popup for the recurrence interval and keeps its view model in BindingContext,
 * so XAML bindings and the ViewModel property share one object.
 */
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence.ViewModels;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking.Recurrence
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class RecursEveryPage : BaseFullPagePopupPage, IPopupView<RecursEveryPageViewModel>
    {
        public RecursEveryPage()
        {
            InitializeComponent();
        }

        public RecursEveryPageViewModel ViewModel
        {
            // Yields null when BindingContext is unset or holds another type.
            get => BindingContext as RecursEveryPageViewModel;
            set => BindingContext = value;
        }
    }
}
