/*
 * Loads the transactions that carry country codes and the country list, then publishes the
 * transactions for display with each one's country name filled in. Both requests go through the
 * base class's ProcessRequests, and each callback keeps its own response for the join step that
 * follows. The constructor decides from the user's Finance permission whether access is denied.
 * Choosing a transaction opens the details page with that transaction passed along.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Transactions;
using Xamarin.Forms;
using GalroNex.Pantheon.Models.Enums;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.UploadFinancialDocumentation
{
    public sealed class FinancialTransactionsPageViewModel: BaseInvoicesAndTransactionsViewModel
    {
        public FinancialTransactionsPageViewModel(IBaseService baseService,
            ITransactionsRemoteService transactionsRemoteService,
            ICountriesRemoteService countriesRemoteService)
            : base(baseService, transactionsRemoteService, countriesRemoteService)
        {
            // Checked once, at construction, so a permission change after the view model is
            // created is not picked up here.
            NoAccess = !UserContext.HasPermission(Permission.Finance);
        }

        protected override async Task LoadData(CancellationToken cancellationToken = default)
        {
            // Both locals are assigned inside the callbacks below; if a callback never runs, they
            // stay null, and the null-conditional checks afterwards treat that as failure.
            ResponseData<IEnumerable<Transaction>> invoicesResponse = default;
            ResponseData<IEnumerable<Country>> countriesResponse = default;
            await ProcessRequests(null, new Func<Task<ResponseData>>[]
            {
                async () =>
                {
                    invoicesResponse = await TransactionsRemoteService.GetTransactionCountryCodes(cancellationToken);
                    return invoicesResponse;
                },
                async () =>
                {
                    countriesResponse = await CountriesRemoteService.GetCountries(cancellationToken);
                    return countriesResponse;
                }
            });
            // Transactions is replaced only when both calls succeed and at least one transaction
            // came back; otherwise the previous collection stays as it was.
            if (invoicesResponse?.IsSuccessful == true && countriesResponse?.IsSuccessful == true && !invoicesResponse.Data.IsNullOrEmpty())
            {
                var transactions = new List<Transaction>();
                foreach (var transaction in invoicesResponse.Data)
                {
                    // Linear search per transaction: a transaction coded "FRA" takes the name of
                    // the first country whose three-letter code is "FRA"; with no match,
                    // CountryName becomes null.
                    var country = countriesResponse.Data.FirstOrDefault(d => d.IsoCodeThreeLetter == transaction.CountryIsoCode);
                    // Sets the name on the transaction objects returned by the service rather than
                    // on copies.
                    transaction.CountryName = country?.Name;
                    transactions.Add(transaction);
                }
                // Assigns a whole new collection instead of changing the existing one.
                Transactions = transactions.ToObservableCollection();
            }

        }

        protected override async Task ExecuteCountryTransactionsDetailsCommand(Transaction selectedTransaction)
        {
           // The details page reads the selected transaction under its transaction-summary key.
           var navigationParameters = new NavigationParameters
              {
                  { InvoicesAndTransactionsNavigationKeys.TransactionSummaryItem, selectedTransaction }
              };
           await NavigationService.NavigateAsync<FinancialTransactionsDetailsPageViewModel>(navigationParameters);
        }
    }
}
