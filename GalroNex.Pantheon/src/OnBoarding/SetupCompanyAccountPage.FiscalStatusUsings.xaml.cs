using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Localization;
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Essentials;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SetupCompanyAccountPage : BaseContentPage<SetupCompanyAccountPageViewModel>
    {
    }
}
