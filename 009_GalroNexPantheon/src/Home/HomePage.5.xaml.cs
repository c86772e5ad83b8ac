using FFImageLoading.Svg.Forms;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Utilities;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Models.BulletProof;
using GalroNex.Pantheon.Models.Models.Home;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Home
{
    /// <summary>
    /// Represents a <see cref="ContentPage"/> for displaying the login information, the segment menu, 
    /// the stacked az list with the rooms, the paging control and the bottom navigation page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class HomePage : BaseContentPage<HomePageViewModel>, IScrollToTopAware
    {
     }
}
