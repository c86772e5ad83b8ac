/*
 * Code-behind for a full-page popup that compiles its XAML and exposes the page's binding context
 * as a typed view model for the popup view interface.
 */
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class NoInternetPopupPage : BaseFullPagePopupPage, IPopupView<NoInternetPopupPageViewModel>
    {
        public NoInternetPopupPage()
        {
            InitializeComponent();
        }

        public new NoInternetPopupPageViewModel? ViewModel
        {
            // Because of the "as" cast, a binding context of any other type reads back as null
            // instead of throwing.
            get => base.BindingContext as NoInternetPopupPageViewModel;
            set => base.BindingContext = value;
        }
    }
}
