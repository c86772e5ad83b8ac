/*
 * When a transaction summary item sends the "CopyCentreName" message with a string, the page
 * passes that string to its view model's copy method.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Accounts;
using GalroNex.Pantheon.Models.Models.Transactions;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace GalroNex.Pantheon.Accounts
{
    public partial class InvoicesAndTransactionsDetailsPage : BaseContentPage<InvoicesAndTransactionsDetailsPageViewModel>
    {
        protected override void SubToEvents()
        {
            // Without this view model as binding context, neither the base subscriptions nor this
            // handler are registered.
            if (BindingContext is InvoicesAndTransactionsDetailsPageViewModel vm)
            {
                base.SubToEvents();

                // Removing first keeps repeated calls from stacking duplicate handlers.
                MessagingCenter.Unsubscribe<TransactionSummaryItemModel, string>(this, "CopyCentreName");
                MessagingCenter.Subscribe<TransactionSummaryItemModel, string>(this, "CopyCentreName", async (sender, item) =>
                {
                    // Uses the view model captured at subscription time.
                    await vm.CopyCentreNameAsync(item);
                });
            }
        }
    }
}
