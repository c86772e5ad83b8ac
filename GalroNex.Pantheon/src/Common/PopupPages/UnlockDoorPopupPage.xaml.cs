/*
 * Shows a full-page popup whose view model is kept in the Xamarin.Forms BindingContext, so the
 * XAML bindings and the IPopupView contract share one object.
 */
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class UnlockDoorPopupPage : BaseFullPagePopupPage, IPopupView<UnlockDoorPopupPageViewModel> {
        public UnlockDoorPopupPage() {
            InitializeComponent();
        }

        /// <summary>
        /// Because of the "as" cast, the getter returns null when BindingContext is unset or holds
        /// another type.
        /// </summary>
        public UnlockDoorPopupPageViewModel ViewModel {
            get { return this.BindingContext as UnlockDoorPopupPageViewModel; }
            set { this.BindingContext = value; }
        }
    }
}
