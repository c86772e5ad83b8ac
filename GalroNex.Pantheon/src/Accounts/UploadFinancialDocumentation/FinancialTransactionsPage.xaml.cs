/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.UploadFinancialDocumentation
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class FinancialTransactionsPage
  {
    public FinancialTransactionsPage()
    {
      // Builds the controls declared in the page's XAML markup.
      InitializeComponent();
    }
  }
}
