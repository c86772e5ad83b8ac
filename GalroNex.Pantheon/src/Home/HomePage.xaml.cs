/*
 * Code-behind for the home page, typed to HomePageViewModel through its base page, that lets
 * callers jump its scroll view back to the top.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Home;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class HomePage : BaseContentPage<HomePageViewModel>, IScrollToTopAware
    {

        public HomePage()
        {
            InitializeComponent();
        }

        public void ScrollToTop()
        {
            // Offsets 0,0 are the content's top-left corner, and animated false makes the jump
            // immediate.
            ScrollView.ScrollToAsync(0, 0, animated: false);
        }
    }
}
