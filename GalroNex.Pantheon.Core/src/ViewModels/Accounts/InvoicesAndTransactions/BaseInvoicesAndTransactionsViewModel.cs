/*
 * An abstract base view model for screens that list transactions. It shows a loader when it
 * starts, loads data when navigated to, and then marks the first load as done so the empty-list
 * placeholder can appear. Pull-to-refresh reloads through the same LoadData hook, with a flag that
 * stops refreshes from overlapping. Subclasses supply the loading and what happens when a
 * transaction is selected.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Transactions;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions
{
    public abstract class BaseInvoicesAndTransactionsViewModel : BaseListViewModel
    {
        protected readonly ITransactionsRemoteService TransactionsRemoteService;
        protected readonly ICountriesRemoteService CountriesRemoteService;

        public IAsyncCommand<Transaction> CountryTransactionsDetailsCommand { get; set; }

        private bool _initialLoadComplete;

        private ObservableCollection<Transaction> _transactions;
        public ObservableCollection<Transaction> Transactions
        {
            get
            {
                return _transactions;
            }
            set
            {
                // Dependent flags are raised only when a different collection is assigned, so
                // adding or removing items in the existing collection does not refresh
                // HasTransactions or ShowPlaceholder.
                if (SetProperty(ref _transactions, value))
                {
                    OnPropertyChanged(nameof(HasTransactions));
                    OnPropertyChanged(nameof(ShowPlaceholder));
                }
            }
        }

        /// <summary>
        /// A null collection counts as having no transactions.
        /// </summary>
        public bool HasTransactions => Transactions?.Any() == true;
        /// <summary>
        /// Before the first load finishes, an empty list gives false, so the placeholder does not
        /// flash while data is loading.
        /// </summary>
        public bool ShowPlaceholder => InitialLoadComplete == true && !HasTransactions;

        /// <summary>
        /// Sets the flag to <see langword="true"/> when the initial
        /// call to load data is complete, so the placeholder view
        /// is only shown once data has been loaded
        /// </summary>
        public bool InitialLoadComplete
        {
            get
            {
                return _initialLoadComplete;
            }
            set
            {
                if (SetProperty(ref _initialLoadComplete, value))
                {
                    OnPropertyChanged(nameof(ShowPlaceholder));
                }
            }
        }

        protected BaseInvoicesAndTransactionsViewModel(IBaseService baseService, ITransactionsRemoteService transactionsRemoteService, ICountriesRemoteService countriesRemoteService) : base(baseService)
        {
            TransactionsRemoteService = transactionsRemoteService;
            CountriesRemoteService = countriesRemoteService;
            CountryTransactionsDetailsCommand = new CustomAsyncCommand<Transaction>(ExecuteCountryTransactionsDetailsCommand);
        }

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            // When NoAccess is set, the loader is not shown and InitialLoadComplete keeps its
            // current value.
            if (!NoAccess)
            {
                ShowLoader();
                InitialLoadComplete = false;
            }

            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Back navigation skips reloading and keeps the list already shown.
            if (navigationParameters.NavigationMode != NavigationMode.Back && !NoAccess)
            {
                try
                {
                    await LoadData(cancellationToken);
                }
                finally
                {
                    // These run in finally so the loader is hidden even if LoadData throws or is
                    // cancelled; the placeholder may then appear over an empty list.
                    InitialLoadComplete = true;
                    HideLoader();
                }
            }
        }

        public override async Task ExecuteRefreshCommand()
        {
            // A second refresh started during a running one returns at once; the running call's
            // finally resets both flags.
            if (IsRefreshDataInProcess)
            {
                return;
            }

            try
            {
                IsRefreshDataInProcess = true;

                // Refresh passes no cancellation token, so LoadData gets the default token.
                await LoadData();
            }
            finally
            {
                IsRefreshDataInProcess = false;
                IsRefreshing = false;
            }
        }

        /// <summary>
        /// Both the navigation load and refresh call this.
        /// </summary>
        protected abstract Task LoadData(CancellationToken cancellationToken = default);
        protected abstract Task ExecuteCountryTransactionsDetailsCommand(Transaction selectedTransaction);
    }
}
