/*
 * Grid-based view whose layout comes from paired XAML compiled at build time; the constructor only
 * loads that markup.
 */
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.OrganisationAndProfile.CallManagment.Components
{
  [XamlCompilation( XamlCompilationOptions.Compile )]
  public sealed partial
  class CallDivertPhonesComponent : Grid
  {
    public
    CallDivertPhonesComponent ()
    {
      // Builds the children declared in the XAML; without this call the grid stays empty.
      this.InitializeComponent ();
      return;
    }
  }
}
