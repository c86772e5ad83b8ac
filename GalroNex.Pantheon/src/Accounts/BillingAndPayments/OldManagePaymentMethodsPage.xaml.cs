/*
 * A XAML page whose constructor only builds the markup-defined UI; its generic base is typed with
 * OldManagePaymentMethodsPageViewModel.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    public partial class OldManagePaymentMethodsPage : BaseContentPage<OldManagePaymentMethodsPageViewModel>
    {
        public OldManagePaymentMethodsPage()
        {
            // Loads the companion XAML markup, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
