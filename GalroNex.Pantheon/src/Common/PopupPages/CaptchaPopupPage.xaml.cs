/*
 * Code-behind for a compiled XAML popup page whose view model is stored as its binding context, so
 * setting ViewModel wires up the page's bindings.
 */
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Captcha;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.PopupPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CaptchaPopupPage : BaseTransparentFullPopupPage, IPopupView<CaptchaPopupPageViewModel>
    {
        public CaptchaPopupPage() => InitializeComponent();
        public CaptchaPopupPageViewModel ViewModel
        {
            // Uses "as", so this returns null instead of throwing when the binding context is
            // unset or of another type.
            get => BindingContext as CaptchaPopupPageViewModel;
            set => BindingContext = value;
        }
    }
}
