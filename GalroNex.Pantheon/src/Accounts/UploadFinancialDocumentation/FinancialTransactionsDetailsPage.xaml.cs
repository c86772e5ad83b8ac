/*
 * Code-behind for a Xamarin.Forms page whose compiled XAML is loaded in the constructor.
 */
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.UploadFinancialDocumentation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class FinancialTransactionsDetailsPage
    {
		public FinancialTransactionsDetailsPage()
		{
			// Builds the XAML-defined controls; named elements stay null until this call runs.
			InitializeComponent();
		}
	}
}
