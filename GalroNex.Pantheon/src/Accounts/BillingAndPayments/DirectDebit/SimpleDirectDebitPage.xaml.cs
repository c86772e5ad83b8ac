/*
 * Builds this page's XAML-declared layout when the page is constructed, and adds no behavior of
 * its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    public sealed partial class SimpleDirectDebitPage
    {
        public SimpleDirectDebitPage()
        {
            // The XAML-declared elements only exist after this call runs.
            InitializeComponent();
        }
    }
}
