/*
 * Confirmation popup page that keeps its typed view model in BindingContext and ignores the
 * hardware back button.
 */
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;

using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages
{
    public sealed partial class LeaveConfirmationPopupPage : ConfirmationPopupPage, IPopupView<LeaveConfirmationPopupPageViewModel>
    {
        public LeaveConfirmationPopupPage()
        {
            this.InitializeComponent();
        }

        public LeaveConfirmationPopupPageViewModel ViewModel
        {
            // Yields null if no view model is set or BindingContext holds another type.
            get => this.BindingContext as LeaveConfirmationPopupPageViewModel;
            set => this.BindingContext = value;
        }

        #region Overrides

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the press handled, so back cannot dismiss the popup.
            return true;
        }

        #endregion
    }
}
