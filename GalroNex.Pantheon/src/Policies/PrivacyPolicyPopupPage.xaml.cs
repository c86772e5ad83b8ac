/*
 * Shows a full-page popup whose view model lives in its binding context, so XAML bindings read
 * from whatever view model is assigned.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Policies;
using GalroNex.Pantheon.Common.PopupPages;

namespace GalroNex.Pantheon.Policies
{
    public sealed partial class PrivacyPolicyPopupPage : BaseFullPagePopupPage, IPopupView<PrivacyPolicyPopupPageViewModel>
    {
        public PrivacyPolicyPopupPage()
        {
            InitializeComponent();
        }

        public PrivacyPolicyPopupPageViewModel ViewModel
        {
            // The as cast gives null, not an exception, if the context is unset or another type.
            get => this.BindingContext as PrivacyPolicyPopupPageViewModel;
            set => this.BindingContext = value;
        }
    }
}
