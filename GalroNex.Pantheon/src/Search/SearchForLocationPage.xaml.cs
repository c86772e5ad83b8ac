using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SearchForLocationPage : BaseContentPage<SearchForLocationPageViewModel>
    {
        public SearchForLocationPage()
        {
            InitializeComponent();
        }
    }
}
