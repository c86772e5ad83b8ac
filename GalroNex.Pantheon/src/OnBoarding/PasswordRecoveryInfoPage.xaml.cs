/*
 * Code-behind for a compiled-XAML page whose base page type takes the password recovery info view
 * model as its parameter.
 */
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class PasswordRecoveryInfoPage : global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.OnBoarding.PasswordRecoveryInfoPageViewModel>
    {
        public PasswordRecoveryInfoPage()
        {
            // Builds the elements declared in the page's XAML, so the page would stay empty
            // without this call.
            InitializeComponent();
        }
    }
}
