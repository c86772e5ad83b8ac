using GalroNex.Pantheon.Common.Helpers;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Extensions.Views;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Core.ViewModels.UserCenters;
using GalroNex.Pantheon.Diagnostics;
using GalroNex.Pantheon.Models;

using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Home
{
    [XamlCompilation(compilationOptions: XamlCompilationOptions.Compile)]
    public sealed partial class HomePage : BaseContentPage<HomePageViewModel>, IScrollToTopAware
    {
    }
}
