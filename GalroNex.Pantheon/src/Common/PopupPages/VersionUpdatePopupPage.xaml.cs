/*
 * Full-page popup that exposes its binding context as a version update view model and ignores the
 * back button.
 */
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages
{
    public sealed partial class VersionUpdatePopupPage : BaseFullPagePopupPage, IPopupView<GalroNex.Pantheon.Core.Common.ViewModels.Popups.VersionUpdatePopupPageViewModel>
    {
        public VersionUpdatePopupPage()
        {
            InitializeComponent();
        }

        public GalroNex.Pantheon.Core.Common.ViewModels.Popups.VersionUpdatePopupPageViewModel ViewModel
        {
            // The as cast yields null, not an exception, when the binding context is unset or
            // another type.
            get { return this.BindingContext as GalroNex.Pantheon.Core.Common.ViewModels.Popups.VersionUpdatePopupPageViewModel; }
            set { this.BindingContext = value; }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press handled, so default navigation never dismisses
            // the popup.
            return true;
        }
    }
}
