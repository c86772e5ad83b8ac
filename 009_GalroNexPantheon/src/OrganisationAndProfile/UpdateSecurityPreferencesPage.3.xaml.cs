namespace GalroNex.Pantheon.OrganisationAndProfile
{
    using GalroNex.Pantheon.Common.Pages;
    using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateSecurityPreferencesPage : BaseContentPage<UpdateSecurityPreferencesPageViewModel>
    {
    }
}
