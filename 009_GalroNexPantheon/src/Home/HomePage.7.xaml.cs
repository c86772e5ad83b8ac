using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Models.Models.Home;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Common;
using Essential.MVVM;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Models.Models.Misc;
using GalroNex.Pantheon.Core.Abstractions.General;
using Options = GalroNex.Pantheon.Models.Models.Common.Options;

namespace GalroNex.Pantheon.Home
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public sealed partial class HomePage : BaseContentPage<HomePageViewModel>, IScrollToTopAware
  {
  }
}
