/*
 * Code-behind for a XAML page, with its view model type set through the generic base page.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    public sealed partial class ManagePaymentMethodsPage : BaseContentPage<ManagePaymentMethodsPageViewModel>
    {
        /// <summary>
        /// InitializeComponent builds the controls declared in this page's XAML markup.
        /// </summary>
        public ManagePaymentMethodsPage() => InitializeComponent();
    }
}
