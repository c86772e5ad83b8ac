/*
 * Full-page popup that keeps its view model in the Xamarin.Forms BindingContext, so page bindings
 * and the ViewModel property share one object.
 */
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.PopupPages
{
    public sealed partial class BenefitsPopupPage : BaseFullPagePopupPage, IPopupView<BenefitsPopupPageViewModel>
    {
        public BenefitsPopupPage()
        {
            InitializeComponent();
        }

        public BenefitsPopupPageViewModel ViewModel
        {
            // Returns null when the binding context is unset or holds a different type, because
            // "as" does not throw.
            get => BindingContext as BenefitsPopupPageViewModel;
            set => BindingContext = value;
        }
    }
}
