/*
 * Builds the current user's invoices and transactions summary list. It fetches transaction
 * summaries and countries together, then fills each transaction's country name,
 * local-invoice-language flag and formatted price from the matching country. It publishes the
 * result sorted by total price, highest first. Selecting a transaction opens the details page,
 * with that transaction passed as a navigation parameter.
 */
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Transactions;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    public sealed class InvoicesAndTransactionsPageViewModel : BaseInvoicesAndTransactionsViewModel
    {
        public InvoicesAndTransactionsPageViewModel(
            IBaseService baseService,
            ITransactionsRemoteService transactionsRemoteService,
            ICountriesRemoteService countriesRemoteService)
            : base(
                  baseService,
                  transactionsRemoteService,
                  countriesRemoteService)
        {
            // NoAccess is true when the user lacks the invoice-read permission.
            NoAccess = !UserContext.HasPermission(Models.Authorisation.Permissions.ReadInvoices);
        }

        protected override async Task ExecuteCountryTransactionsDetailsCommand(Transaction selectedTransaction)
        {
            var navigationParameters = new NavigationParameters
            {
                { Models.Constants.Navigation.Transaction, selectedTransaction }
            };

            await NavigationService.NavigateAsync<InvoicesAndTransactionsDetailsPageViewModel>(navigationParameters);
        }

        protected override async Task LoadData(CancellationToken cancellationToken = default)
        {
            // Both results start as null and are assigned only inside the request lambdas. A
            // request that does not run or throws leaves its variable null, and the
            // null-conditional checks below then skip the mapping.
            ResponseData<IEnumerable<Transaction>>? transactionsResponse = null;
            ResponseData<IEnumerable<Models.Models.Common.Country>>? countriesResponse = null;

            await ProcessRequests(null, new Func<Task<ResponseData>>[]
            {
                async () =>
                {
                    return transactionsResponse = await TransactionsRemoteService.GetMySummaryTransactions(cancellationToken: cancellationToken);
                },
                async () =>
                {
                    return countriesResponse = await CountriesRemoteService.GetCountries(cancellationToken);
                }
            }, false, true, false, null);

            // The list is rebuilt only when both calls succeed; if either fails, Transactions
            // keeps its previous value.
            if (transactionsResponse?.IsSuccessful is true &&
                countriesResponse?.IsSuccessful is true)
            {
                var transactions = new List<Transaction>();
                foreach (var dataItem in transactionsResponse.Data)
                {
                    // Countries are matched by three-letter ISO code. With no match, CountryName
                    // and IsMandatoryLocalInvoiceLanguage are set to null instead of throwing.
                    var country = countriesResponse.Data.FirstOrDefault(c => c.IsoCodeThreeLetter == dataItem.CountryIsoCode);
                    dataItem.CountryName = country?.Name;
                    dataItem.IsMandatoryLocalInvoiceLanguage = country?.Options.IsMandatoryLocalInvoiceLanguage;
                    dataItem.FormatedPrice = dataItem.SumPrice.ToPriceFormat(dataItem.Currency, Translator);
                    transactions.Add(dataItem);
                }

                // For example, sums of 10, 250 and 40 are listed as 250, 40, 10.
                Transactions = transactions.OrderByDescending(d => d.SumPrice)
                    .ToObservableCollection();
            }
        }
    }
}
