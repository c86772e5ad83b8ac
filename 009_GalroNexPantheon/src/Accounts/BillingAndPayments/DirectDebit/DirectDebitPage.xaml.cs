using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit;

public sealed partial class DirectDebitPage : BaseContentPage<DirectDebitPageViewModel>
{
    public DirectDebitPage()
    {
        // InitializeComponent must run first so the XAML-defined elements exist before use.
        InitializeComponent();
    }
}
