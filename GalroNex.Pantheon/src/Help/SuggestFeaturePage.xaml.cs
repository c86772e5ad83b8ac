/*
 * Code-behind for a compiled XAML page whose generic base class takes SuggestFeaturePageViewModel.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Help;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Help
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuggestFeaturePage : BaseContentPage<SuggestFeaturePageViewModel>
    {
        public SuggestFeaturePage()
        {
            // Builds the page's XAML-declared controls, which don't exist until this call.
            InitializeComponent();
        }
    }
}
