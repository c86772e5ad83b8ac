/*
 * Page code-behind, typed with OnboardingPageViewModel through a generic base page, that loads its
 * compiled XAML and hides the navigation bar.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class OnboardingPage : SimplifiedBaseContentPage<OnboardingPageViewModel>
    {
        public OnboardingPage()
        {
            InitializeComponent();
            // Set after InitializeComponent; only a hosting NavigationPage reads this attached
            // property.
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
