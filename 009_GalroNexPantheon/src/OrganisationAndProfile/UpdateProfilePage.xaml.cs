using System.CodeDom.Compiler;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
  [XamlFilePath("OrganisationAndProfile\\UpdateProfilePage.xaml")]
  public sealed partial class UpdateProfilePage : BaseContentPage<UpdateProfilePageViewModel>
  {
    [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
    private BaseContentPage<UpdateProfilePageViewModel> root;

    public UpdateProfilePage()
    {
      InitializeComponent();
    }
  }
}
