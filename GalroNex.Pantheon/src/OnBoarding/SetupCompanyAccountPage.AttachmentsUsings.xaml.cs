using GalroNex.Pantheon.Common.Resources;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Models.Attachments;
using GalroNex.Pantheon.Common.Pages;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Onboarding;

namespace GalroNex.Pantheon.OnBoarding
{
    public sealed partial class SetupCompanyAccountPage : BaseContentPage<SetupCompanyAccountPageViewModel>
    {
    }
}
