/*
 * Code-behind for a Xamarin.Forms page, typed by its generic base with
 * ReviewDirectDebitPageViewModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;
using GalroNex.Pantheon.Common.Pages;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    public sealed partial class ReviewDirectDebitPage : BaseContentPage<ReviewDirectDebitPageViewModel>
    {
        public ReviewDirectDebitPage()
        {
            // Loads the layout from the paired XAML; named elements are usable only after this
            // call.
            InitializeComponent();
        }
    }
}
