/*
 * Code-behind for a XAML-compiled content view that only builds its markup-defined layout when
 * constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.QuickAccess
{
  [XamlCompilation (XamlCompilationOptions.Compile)]
  public partial class VirtualOfficesView : Common.Pages.BaseContentView
  {
    public VirtualOfficesView ()
    {
      // Builds the compiled XAML tree; elements named in the markup stay null until this runs.
      InitializeComponent ();
    }
  }
}
