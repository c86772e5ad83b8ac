/*
 * Shows a confirmation popup whose binding context is its view model, and routes the hardware back
 * button to that view model's dismiss command instead of the default back navigation.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Common.PopupPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmationPopupPage : BaseFullPagePopupPage, IPopupView<ConfirmationPopupPageViewModel>
    {
        public ConfirmationPopupPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides the base ViewModel member and reads the binding context directly, so the getter
        /// yields null when the context is any other type.
        /// </summary>
        public new ConfirmationPopupPageViewModel ViewModel
        {
            get => BindingContext as ConfirmationPopupPageViewModel;
            set => BindingContext = value;
        }

        protected override bool OnBackButtonPressed()
        {
            (BindingContext as ConfirmationPopupPageViewModel)?.DismissCommand?.Execute(null);
            // Returning true consumes the back press even when no view model or command is set.
            return true;            
        }
    }
}
