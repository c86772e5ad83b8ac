/*
 * A scrollable view whose content and layout come entirely from its XAML.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
	public sealed partial class PaymentPreferencesView : ScrollView
	{
		public PaymentPreferencesView()
		{
			// Builds the XAML-declared children, so it must run before using them.
			InitializeComponent();
		}
	}
}
