/*
 * Full-page confirmation popup that keeps its view model in BindingContext and routes the back
 * button to the view model's dismiss command.
 */
using GalroNex.Pantheon.Common.PopupPages;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmationPopupPage : BaseFullPagePopupPage, IPopupView<ConfirmationPopupPageViewModel>
    {
        #region -- Public properties --

        public ConfirmationPopupPage()
        {
            InitializeComponent();
        }

        public ConfirmationPopupPageViewModel ViewModel
        {
            // Null when BindingContext is unset or holds another type.
            get => BindingContext as ConfirmationPopupPageViewModel;
            set => BindingContext = value;
        }

        #endregion
        
        #region -- Overridden methods --

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ConfirmationPopupPageViewModel)?.DismissCommand?.Execute(null);

            // True marks the press as handled, so default back navigation is skipped; with no view
            // model or command the press does nothing.
            return true;
        }

        #endregion
    }
}
