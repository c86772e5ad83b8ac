using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments.DirectDebit;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments.DirectDebit;

public sealed partial class DirectDebitPage : BaseContentPage<DirectDebitPageViewModel>
{
    public DirectDebitPage()
    {
        // The page has no XAML; BuildLayout builds it in code.
        BuildLayout();
    }
}
