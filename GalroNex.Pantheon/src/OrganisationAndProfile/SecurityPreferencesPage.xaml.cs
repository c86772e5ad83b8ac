/*
 * Xamarin.Forms page declared in XAML compiled at build time, typed to
 * SecurityPreferencesPageViewModel through the generic base page.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OrganisationAndProfile
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class SecurityPreferencesPage : BaseContentPage<SecurityPreferencesPageViewModel>
  {
    public SecurityPreferencesPage()
    {
      // Builds the page's elements from the compiled XAML; named elements are unset until this
      // runs.
      InitializeComponent();
    }
  }
}
