/*
 * Startup page whose layout is compiled from XAML at build time, with its base class typed on
 * StartupPageViewModel.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Main;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Main
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class StartupPage : BaseContentPage<StartupPageViewModel>
    {
        public StartupPage()
        {
            // Builds the page's elements from its compiled XAML.
            InitializeComponent();
        }
    }
}
