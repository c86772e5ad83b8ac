/*
 * Loads the user's switchable accounts from a remote service one page at a time, using the current
 * filter state, search text and facet names. The filter overload of LoadAllAccounts loads a page
 * of accounts and, when needed, the current account at the same time. It then marks the current
 * account in the list and passes the list to the callback given to Setup on the main thread. The
 * _CurrentPageNumber and _TotalPages fields link that loader to LoadMoreCommand. Setup has to run
 * before the loaders, because GetFilterForRequest and LoadFilterOptions dereference FilterState
 * and FilterOptions, which start out null. The class also loads filter options and facets, reads
 * the external documents preference and switches the logged-in account.
 */
#region

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Preferences;
using GalroNex.Pantheon.Models.Models.StaticReferences;

#endregion

// ReSharper disable AsyncConverter.AsyncMethodNamingHighlighting

namespace GalroNex.Pantheon.Core.Managers.Managers
{
    public sealed class SwitchableAccountManager : BaseManager, ISwitchableAccountManager
    {
        #region Fields, Services, Constructor

        /// <summary>
        /// Sent as PageSize for account pages. Facet-only requests send 0 instead.
        /// </summary>
        private const int AccountsPageSize = 10;

        private readonly ISwitchableAccountsRemoteService _switchableAccountsRemoteService;
        private readonly IPreferencesRemoteService _preferencesRemoteService;
        private readonly ILoginRemoteService _loginRemoteService;

        /// <summary>
        /// Copied from the last successful GetSwitchableAccount response. Its Id and ContactId pick
        /// which listed account is flagged as current.
        /// </summary>
        private SwitchableAccount _CurrentAccount;
        /// <summary>
        /// _TotalPages and _CurrentPageNumber are copied from each loaded page. LoadMoreCommand
        /// compares them to decide whether a next page exists.
        /// </summary>
        private int _TotalPages;
        private int _CurrentPageNumber;
        private bool _MissingInformation;
        /// <summary>
        /// Re-entrancy flag for LoadAllAccounts. It is set during a load and cleared in a finally
        /// block, so a call that arrives mid-load is dropped rather than queued.
        /// </summary>
        private bool _Loading;
        private string _SearchText;
        private AccountsFilterState _FilterState;
        /// <summary>
        /// Given by Setup and sent unchanged as Facets in every filter request.
        /// </summary>
        private IEnumerable<string> facetsParams;
        private System.Action<List<SwitchableAccount>, bool, Dictionary<string, List<string>>> _AccountsUpdatedAction;

        public SwitchableAccountManager(ISwitchableAccountsRemoteService switchableAccountsRemoteService,
                                        IPreferencesRemoteService preferencesRemoteService,
                                        ILoginRemoteService loginRemoteService,
                                        ITranslator translator,
                                        IToastService toastService) : base(translator, toastService)
        {
            _switchableAccountsRemoteService = switchableAccountsRemoteService;
            _preferencesRemoteService = preferencesRemoteService;
            _loginRemoteService = loginRemoteService;
        }

        #endregion

        #region ISwitchableAccountManager Implementation

        public AccountsFilterState FilterState
        {
            get => _FilterState;
            set => SetProperty(ref _FilterState, value);
        }

        public string SearchText
        {
            get => _SearchText;
            set
            {
                // NoResultsText is also raised because its value depends on SearchText.
                SetProperty(ref _SearchText, value);
                OnPropertyChanged(nameof(NoResultsText));
            }
        }

        public bool MissingInformation
        {
            get => _MissingInformation;
            set => SetProperty(ref _MissingInformation, value);
        }

        /// <summary>
        /// For example, with zero filters applied and SearchText null or "", this gives the
        /// no-accounts text. With one filter, or with search text "abc", it gives the
        /// no-filtered-accounts text.
        /// </summary>
        public string NoResultsText => FilterState.FiltersApplied <= 0 && string.IsNullOrEmpty(SearchText)
                                           ? Translator[TranslationKeys.ACCOUNTS_LIST_NO_ACCOUNTS]
                                           : Translator[TranslationKeys.ACCOUNTS_LIST_NO_FILTERED_ACCOUNTS];

        public PagedList<SwitchableAccount> SwitchableAccounts { get; private set; }

        public SwitchableAccount CurrentAccount
        {
            get => _CurrentAccount;
            set => SetProperty(ref _CurrentAccount, value);
        }

        public string PrimaryFinancialAccountCountryIsoCode { get; private set; }

        public PreferenceSetting ExternalDocumentsUrlPreference { get; private set; }

        public FilterOptions FilterOptions { get; private set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Each call replaces FilterState with a new AccountsFilterState, which drops any earlier
        /// filters. It also gives FilterOptions empty lists, which LoadFilterOptions later
        /// overwrites in place.
        /// </summary>
        public void Setup(IEnumerable<string> facetParams,
                          System.Action<List<SwitchableAccount>, bool, Dictionary<string, List<string>>> accountsUpdatedAction)
        {
            facetsParams = facetParams;
            _AccountsUpdatedAction = accountsUpdatedAction;
            FilterState = new AccountsFilterState();
            FilterOptions = new FilterOptions
            {
                Centres = new List<CentreBase>(),
                Products = new List<MembershipProgrammeLabel>()
            };
        }

        /// <summary>
        /// A non-reload call requests page _CurrentPageNumber + 1. After page 2 has loaded, it asks
        /// for page 3; after a reload reset, it asks for page 1.
        /// </summary>
        public Task LoadAllAccounts(bool isReload,
                                    bool forceReloadCurrentAccount = false,
                                    CancellationToken cancellationToken = default)
        {
            //Reset the Page number if required (this will be set to 1 when we create the Filter object if required).
            if(isReload)
                _CurrentPageNumber = 0;

            //Pass the Filter object to the method that will create the accounts request.
            return LoadAllAccounts(isReload, GetFilterForRequest(), forceReloadCurrentAccount, cancellationToken);
        }

        /// <inheritdoc />
        public async Task LoadAllAccounts(bool isReload,
                                          AccountFilterRequest filter,
                                          bool forceReloadCurrentAccount = false,
                                          CancellationToken cancellationToken = default)
        {
            if(_Loading)
                return;

            try
            {
                _Loading = true;

                // The account page request and the current-account request run at the same time.
                // The current account is fetched only when none is held or a reload is forced.
                var tasks = new List<Task> { LoadAccounts(isReload, filter, cancellationToken) };

                //Try to load the current account if required.
                if(CurrentAccount == null || forceReloadCurrentAccount)
                    tasks.Add(LoadCurrentAccount(cancellationToken));

                // If either task throws, the exception propagates, and the finally block still
                // clears _Loading.
                await Task.WhenAll(tasks);

                //Check to see if we have successfully loaded any accounts, if we have then update the collection to have the IsCurrentAccount flag set.
                if(SwitchableAccounts?.Results == null)
                    return;

                //Store the total pages and the number of the last loaded page.
                _TotalPages = SwitchableAccounts.TotalPages;
                // The page number comes from the server response rather than from the request, so
                // the next LoadMoreCommand continues from what was actually returned.
                _CurrentPageNumber = SwitchableAccounts.Page;

                var accounts = SwitchableAccounts.Results.ToList();

                // An account counts as current only when both Id and ContactId match. Every other
                // account's flag is set to false.
                if(CurrentAccount != null)
                    accounts.ForEach(account => account.IsCurrentAccount = account.Id == CurrentAccount.Id && account.ContactId == CurrentAccount.ContactId);

                // The MissingInformation change notification and the listener callback both run on
                // the main thread.
                await DeviceExtensions.InvokeOnMainThreadAsync(() =>
                {
                    // True if at least one returned account has a null or empty Name.
                    MissingInformation = accounts.Exists(_ => _.Name.IsNullOrEmpty());
                    _AccountsUpdatedAction?.Invoke(accounts, isReload, SwitchableAccounts.Facets); //Update any listeners with the latest set of Accounts.
                });
            }
            finally
            {
                _Loading = false;
            }
        }

        /// <summary>
        ///     Loads the currently logged in user's account
        /// </summary>
        public async Task<ResponseData> LoadCurrentAccount(CancellationToken cancellationToken = default)
        {
            // CurrentAccount and the country code change only on a successful response with data.
            // Otherwise the earlier values stay, and the result is still returned to the caller.
            var result = await ProcessRequest(() => _switchableAccountsRemoteService.GetSwitchableAccount(cancellationToken));

            if(result.IsSuccessful && result.Data != null)
            {
                CurrentAccount = result.Data;
                // Null when the account has no primary financial account.
                PrimaryFinancialAccountCountryIsoCode = CurrentAccount.PrimaryFinancialAccount?.CountryIsoCode;
            }

            return result;
        }

        public async Task<ResponseData<PreferenceSetting>> GetExternalDocumentsUrl(CancellationToken cancellationToken = default)
        {
            var result = await ProcessRequest(() => _preferencesRemoteService.GetAccountPreferences(PreferenceSettingType.ExternalDocumentsUrl,
                                                                                                    cancellationToken));

            if(result.IsSuccessful && result.Data != null)
            {
                ExternalDocumentsUrlPreference = result.Data;
            }

            return result;
        }

        public async Task<bool> SwitchAccount(string contactId)
        {
            var result = await ProcessRequest(() => _loginRemoteService.SwitchAccount(contactId));
            // True only when the request succeeded and the server returned true.
            return result.IsSuccessful && result.Data;
        }

        public async Task LoadMoreCommand()
        {
            // With page 3 of 5 loaded, this loads page 4. With page 5 of 5 loaded, it does
            // nothing.
            if(_CurrentPageNumber < _TotalPages)
                await LoadAllAccounts(false);
        }

        /// <summary>
        ///     Load account facets for the current filters
        /// </summary>
        /// <returns>string list of facets to be used for the filters</returns>
        public async Task<Dictionary<string, List<string>>> LoadFacetsAsync(FilterState filterState)
        {
            // Builds the request from the given state with no search text and page size 0, so only
            // facets come back. The cast throws InvalidCastException if filterState is not an
            // AccountsFilterState.
            var result = await ProcessRequest(() => _switchableAccountsRemoteService.GetAllAccounts(GetFilterForRequest(true, (AccountsFilterState)filterState)),
                                              null,
                                              true);

            // A failed request returns an empty dictionary instead of null.
            return result.IsSuccessful ? result.Data.Facets : new Dictionary<string, List<string>>();
        }

        public async Task LoadFilterOptions(CancellationToken cancellationToken = default)
        {
            var result = await ProcessRequest(() => _switchableAccountsRemoteService.GetFilterOptions(cancellationToken));

            if(result.IsSuccessful && result.Data != null)
            {
                // Only non-null lists replace the existing ones, so the empty lists from Setup
                // remain when the server omits one.
                if(result.Data.Centres != null)
                    FilterOptions.Centres = result.Data.Centres;

                if(result.Data.Products != null)
                    FilterOptions.Products = result.Data.Products;
            }
        }

        #endregion

        #region Private methods and properties

        private async Task LoadAccounts(bool isReload,
                                        AccountFilterRequest filter,
                                        CancellationToken cancellationToken = default)
        {
            // The request's page was already fixed when the filter was built, so this reset only
            // changes the stored counter until the response overwrites it.
            if(isReload)
                _CurrentPageNumber = 0;

            var result = await ProcessRequest(() => _switchableAccountsRemoteService.GetAllAccounts(filter, cancellationToken));

            // A failed request leaves the previous SwitchableAccounts unchanged.
            if(result.IsSuccessful)
                SwitchableAccounts = result.Data;
        }

        /// <summary>
        ///     This will return the object required to be used for the GetAccounts method
        /// </summary>
        private AccountFilterRequest GetFilterForRequest(bool emptyFilter = false, AccountsFilterState customFilter = null)
        {
            // A custom state passed in, as LoadFacetsAsync does, takes precedence over the
            // manager's own FilterState.
            var filtersToUse = customFilter ?? FilterState;

            // Locations are mapped to centre numbers and Products to ids. Page is always
            // _CurrentPageNumber + 1, including for facet-only requests. The configured facets are
            // sent on every request.
            var filter = new AccountFilterRequest
            {
                Locations = filtersToUse.Locations.Select(_ => _.CentreNumber),
                SearchText = emptyFilter
                                 ? null
                                 : SearchText?.Trim(),
                Page = _CurrentPageNumber + 1,
                PageSize = emptyFilter
                               ? 0 //This will make the server return all the filter options without any actual account data.
                               : AccountsPageSize,
                Products = filtersToUse.Products.Select(_ => _.Id).ToArray(),
                Facets = facetsParams,
                IncludePrimaryContactInfo = true
            };

            return filter;
        }

        #endregion
    }
}
