/*
 * Full-page popup view whose view model is held as its binding context, and which ignores the back
 * button.
 */
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Common.PopupPages
{
    public sealed partial class SiteMaintenancePopupPage : BaseFullPagePopupPage, IPopupView<SiteMaintenancePopupPageViewModel>
    {
        public SiteMaintenancePopupPage()
        {
            InitializeComponent();
        }

        public SiteMaintenancePopupPageViewModel ViewModel
        {
            // Yields null when the binding context is unset or of another type.
            get => BindingContext as SiteMaintenancePopupPageViewModel;
            set => BindingContext = value;
        }

        protected override bool OnBackButtonPressed()
        {
            // Reporting the press as handled keeps the popup open.
            return true;
        }
    }
}
