namespace GalroNex.Pantheon.OnBoarding
{
    using GalroNex.Pantheon.Common.Pages;
    using GalroNex.Pantheon.Core.Policies;
    using GalroNex.Pantheon.Core.Services.Navigation;
    using GalroNex.Pantheon.Core.ViewModels.OnBoarding;
    using GalroNex.Pantheon.Helpers;
    using GalroNex.Pantheon.Models.Constants;
    using Xamarin.Forms.Xaml;

    [XamlFilePath("OnBoarding\\SetupCompanyAccountPage.xaml")]
    public sealed partial class SetupCompanyAccountPage : BaseContentPage<SetupCompanyAccountPageViewModel>
    {
    }
}
