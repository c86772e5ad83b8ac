/*
 * Code-behind for a compiled XAML page whose base class ties it to
 * FavouriteLocationsPageViewModel.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Home;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class FavouriteLocationsPage : BaseContentPage<FavouriteLocationsPageViewModel>
    {
        /// <summary>
        /// InitializeComponent builds the markup's elements, so it must run before any of them are
        /// used.
        /// </summary>
        public FavouriteLocationsPage() => InitializeComponent();
    }
}
