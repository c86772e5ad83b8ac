/*
 * Code-behind for a page typed to HelpQuestionsPageViewModel through BaseContentPage; its only job
 * is loading the compiled XAML.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Help;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Help
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class HelpQuestionsPage : BaseContentPage<HelpQuestionsPageViewModel>
    {
        public HelpQuestionsPage()
        {
            // Builds the controls declared in the page's XAML, which XamlCompilation compiles at
            // build time.
            InitializeComponent();
        }
    }
}
