using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Common.PopupPages
{
    /// <summary>
    /// The suspended-account notice: its view model is a confirmation popup's, so it shows the
    /// confirmation popup's view.
    /// </summary>
    public sealed class SuspendedAccountPopupPage : ConfirmationPopupPage, IPopupView<SuspendedAccountPopupPageViewModel>
    {
        public new SuspendedAccountPopupPageViewModel ViewModel
        {
            get => BindingContext as SuspendedAccountPopupPageViewModel;
            set => BindingContext = value;
        }
    }
}
