using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;

using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;


namespace GalroNex.Pantheon.OnBoarding
{
    public sealed partial class SetupCompanyAccountPage : BaseContentPage<SetupCompanyAccountPageViewModel>
    {

    }
}
