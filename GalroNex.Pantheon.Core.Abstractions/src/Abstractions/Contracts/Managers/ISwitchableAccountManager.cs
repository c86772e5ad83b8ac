/*
 * Contract for a manager that lists the accounts a user can switch to and switches by contact id.
 * Search text, a filter state and facets shape the list. Setup takes facet parameters and a
 * callback that receives an account list, a bool and a facet dictionary. The load methods sit
 * behind the paged SwitchableAccounts, CurrentAccount and filter options exposed as get-only
 * properties.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Preferences;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    public interface ISwitchableAccountManager : IManager
    {
        AccountsFilterState FilterState { get; set; }

        string SearchText { get; set; }

        bool MissingInformation { get; set; }

        string NoResultsText { get; }

        PagedList<SwitchableAccount> SwitchableAccounts { get; }

        SwitchableAccount CurrentAccount { get; }

        string PrimaryFinancialAccountCountryIsoCode { get; }

        PreferenceSetting ExternalDocumentsUrlPreference { get; }
        
        FilterOptions FilterOptions { get; }

        void Setup(IEnumerable<string> facetParams, Action<List<SwitchableAccount>, bool, Dictionary<string, List<string>>> accountsUpdatedAction);
        Task<ResponseData> LoadCurrentAccount(CancellationToken cancellationToken = default);
        
        /// <summary>
        /// The two LoadAllAccounts overloads differ only in the AccountFilterRequest argument, and
        /// both default forceReloadCurrentAccount to false.
        /// </summary>
        Task LoadAllAccounts(bool isReload, AccountFilterRequest filter, bool forceReloadCurrentAccount = false,
            CancellationToken cancellationToken = default);
        
        Task LoadAllAccounts(bool isReload, bool forceReloadCurrentAccount = false, 
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns facets as a map from a key to its list of values, the same shape the Setup
        /// callback receives. Unlike the other loaders, it takes no cancellation token.
        /// </summary>
        Task<Dictionary<string, List<string>>> LoadFacetsAsync(FilterState filterState);
        
        Task LoadMoreCommand();

        Task LoadFilterOptions(CancellationToken cancellationToken = default);
        
        Task<ResponseData<PreferenceSetting>> GetExternalDocumentsUrl(CancellationToken cancellationToken = default);
        
        Task<bool> SwitchAccount(string contactId);
    }
}
