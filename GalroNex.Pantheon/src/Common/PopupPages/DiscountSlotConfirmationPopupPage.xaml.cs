/*
 * A popup page whose XAML layout is compiled at build time and whose typed ViewModel property is
 * simply a view of its BindingContext.
 */
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Common.ViewModels;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.PopupPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class DiscountSlotConfirmationPopupPage : BaseFullPagePopupPage, IPopupView<DiscountSlotConfirmationPopupPageViewModel>
    {
        public DiscountSlotConfirmationPopupPage()
        {
            // Builds the XAML-defined element tree, so it must run before any bindings can
            // resolve.
            InitializeComponent();
        }

        public DiscountSlotConfirmationPopupPageViewModel ViewModel
        {
            get
            {
                // Yields null if no context is set or it is another type.
                return this.BindingContext as DiscountSlotConfirmationPopupPageViewModel;
            }
            set
            {
                // Assigning here rebinds every XAML binding on the page.
                this.BindingContext = value;
            }
        }
    }
}
