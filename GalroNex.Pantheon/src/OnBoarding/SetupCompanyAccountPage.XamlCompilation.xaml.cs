using Essential.Interfaces;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Managers;
using GalroNex.Pantheon.Core.Utils;
using GalroNex.Pantheon.Core.Utils.Builders;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Models.Models.Auth;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OnBoarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class SetupCompanyAccountPage
        : BaseContentPage<SetupCompanyAccountPageViewModel>
    {
    }
}
