/*
 * Loader popup page built from its XAML that exposes its typed view model through BindingContext
 * for the IPopupView contract.
 */
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;

using Rg.Plugins.Popup.Pages;

using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages
{
    public sealed partial class LoaderPopupPage : PopupPage, IPopupView<LoaderPopupPageViewModel>
    {
        public LoaderPopupPage()
        {
            this.InitializeComponent();
        }

        public LoaderPopupPageViewModel ViewModel
        {
            // Null when BindingContext is unset or holds another type.
            get => this.BindingContext as LoaderPopupPageViewModel;
            set => this.BindingContext = value;
        }
    }
}
