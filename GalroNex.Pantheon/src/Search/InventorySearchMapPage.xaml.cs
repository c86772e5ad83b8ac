using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class InventorySearchMapPage : BaseContentPage<InventorySearchMapPageViewModel>
    {
        public InventorySearchMapPage()
        {
            InitializeComponent();
        }
    }
}
