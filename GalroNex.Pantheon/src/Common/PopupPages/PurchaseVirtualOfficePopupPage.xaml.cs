/*
 * A full-page popup whose view model lives in BindingContext; the hardware back button runs the
 * view model's DismissCommand in place of default navigation.
 */
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PurchaseVirtualOfficePopupPage : BaseFullPagePopupPage, IPopupView<PurchaseVirtualOfficePopupPageViewModel>
    {
        public PurchaseVirtualOfficePopupPage()
        {
            InitializeComponent();
        }

        public PurchaseVirtualOfficePopupPageViewModel ViewModel
        {
            // Yields null when BindingContext is unset or of another type.
            get => this.BindingContext as PurchaseVirtualOfficePopupPageViewModel;
            set => BindingContext = value;
        }

        protected override bool OnBackButtonPressed()
        {
            (this.BindingContext as PurchaseVirtualOfficePopupPageViewModel)?.DismissCommand?.Execute(null);

            // Marks the press handled, so a null view model or command leaves the popup open.
            return true;
        }
    }
}
