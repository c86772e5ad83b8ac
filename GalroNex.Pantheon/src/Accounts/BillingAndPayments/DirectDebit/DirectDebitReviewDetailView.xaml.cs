/*
 * Code-behind for a compiled-XAML StackLayout whose constructor only loads its markup.
 */
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class DirectDebitReviewDetailView : Xamarin.Forms.StackLayout
    {
        public DirectDebitReviewDetailView()
        {
            // Builds the children declared in the paired XAML; skipping this call leaves them
            // uncreated.
            InitializeComponent();
        }
    }
}
