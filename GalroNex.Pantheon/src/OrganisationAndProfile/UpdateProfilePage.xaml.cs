using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public sealed partial class UpdateProfilePage : BaseContentPage<UpdateProfilePageViewModel>
  {
    public UpdateProfilePage()
    {
      InitializeComponent();
    }
  }
}
