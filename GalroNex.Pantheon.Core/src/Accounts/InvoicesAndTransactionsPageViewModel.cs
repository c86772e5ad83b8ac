/*
 * Loads the user's summary transactions together with the country list, adds each transaction's
 * country name, invoice-language option and formatted price, then publishes them sorted by total
 * price. Access is decided at construction from a single user permission. Selecting a transaction
 * opens the details page and passes it the transaction object.
 */
namespace GalroNex.Pantheon.Core.Accounts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Common.Data;
    using Common.Extensions;
    using Models.Models.Transactions;
    using Navigation;
    using Abstractions.Contracts.RemoteServices;
    using Common.Abstractions;
    using Domain.Models.Common;
    using ViewModels.Accounts.InvoicesAndTransactions;

    public class InvoicesAndTransactionsPageViewModel : BaseInvoicesAndTransactionsViewModel
    {
        /// <summary>
        /// NoAccess is set only here in this class, from one permission check on the current user
        /// context.
        /// </summary>
        public InvoicesAndTransactionsPageViewModel(
            IBaseService baseService,
            ITransactionsRemoteService transactionsRemoteService,
            ICountriesRemoteService countriesRemoteService)
            : base(baseService, transactionsRemoteService, countriesRemoteService)
            => NoAccess = !UserContext.HasPermission("permission-placeholder");

        protected override async Task ExecuteCountryTransactionsDetailsCommand(Transaction selectedTransaction)
        {
            // The key is the name of the details page's PatrnRgnlId property, but the value is the
            // whole Transaction.
            INavigationParameters navigationParameters = new NavigationParameters
            {
                [nameof(InvoicesAndTransactionsDetailsPageViewModel.PatrnRgnlId)] = selectedTransaction
            };

            await NavigationService.NavigateAsync<InvoicesAndTransactionsDetailsPageViewModel>(navigationParameters);
        }

        protected override async Task LoadData(CancellationToken cancellationToken = default)
        {
            // Both results start null and are filled by the lambdas below, which capture these
            // locals.
            ResponseData<IEnumerable<Transaction>> mySummaryTransactions = null;
            ResponseData<IList<Country>> countries = null;

            await
                ProcessRequests(null,
                    new Func<Task<ResponseData>>[]
                    {
                        async () =>
                            mySummaryTransactions = await TransactionsRemoteService.GetMySummaryTransactions(cancellationToken: cancellationToken),
                        async () => countries = await CountriesRemoteService.GetCountries(cancellationToken)
                    },
                    false, true, false);

            // If either request fails, Transactions keeps its previous contents.
            if (!mySummaryTransactions.IsSuccessful || !countries.IsSuccessful)
                return;

            List<Transaction> transactions = new List<Transaction>();

            foreach (Transaction transaction in mySummaryTransactions.Data)
            {
                // Countries are matched by three-letter ISO code, using the first match. With no
                // match, the transaction gets a null name and a null invoice-language flag.
                Country country = countries.Data.FirstOrDefault(c => c.IsoCodeThreeLetter == transaction.CountryIsoCode);
                transaction.CountryName = country?.Name;
                transaction.IsMandatoryLocalInvoiceLanguage = country?.Options.IsMandatoryLocalInvoiceLanguage;
                transaction.FormatedPrice = transaction.SumPrice.ToPriceFormat(transaction.Currency, Translator);

                transactions.Add(transaction);
            }

            // Highest total comes first, so sums 50, 200 and 120 end up in the order 200, 120, 50.
            Transactions = transactions.OrderByDescending(t => t.SumPrice).ToObservableCollection();
        }
    }
}
