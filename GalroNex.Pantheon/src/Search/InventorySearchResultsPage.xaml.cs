/*
 * Xamarin.Forms page for inventory search results, typed through its base class to
 * InventorySearchResultsPageViewModel.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using Xamarin.Forms.Xaml;
using XF = Xamarin.Forms;

namespace GalroNex.Pantheon.Search
{
    public sealed partial class InventorySearchResultsPage : BaseContentPage<InventorySearchResultsPageViewModel>
    {
        public InventorySearchResultsPage()
        {
            // Builds the controls declared in this page's XAML, so named elements are null until
            // it runs.
            InitializeComponent();
        }
    }
}
