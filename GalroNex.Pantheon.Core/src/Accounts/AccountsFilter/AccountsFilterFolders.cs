/*
 * Builds the two multi-select folders, locations and products, for the accounts filter screen.
 * Each folder's ItemSourceFetcher runs against an AccountsFilterState and picks which facet
 * dictionary limits the options. It uses the current facets while nothing is selected in that
 * folder, and the initial facets once something is. If that dictionary has an entry for the
 * folder's key, only matching items are offered; otherwise every item is offered. IsSelected on
 * each item mirrors the selection already held in the state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Filters.MultiSelect;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.StaticReferences;

namespace GalroNex.Pantheon.Core.Accounts.AccountsFilter
{
    public static class AccountsFilterFolders
    {
        public static FilterFolder LocationsFilter(string title, IEnumerable<CentreBase> locations)
        {
            return new MultiSelectFilterFolder()
            {
                Title = title,
                Key = AccountsFilterState.LocationsCode,
                ItemSourceFetcher = e =>
                {
                    // The fetcher is handed the base filter state, so any other state type is
                    // rejected rather than read.
                    if (e is not AccountsFilterState accountsFilterState)
                        throw new ArgumentException(typeof(AccountsFilterState).FullName);

                    var hasBeenModified = accountsFilterState.Locations.Count > 0;
                    // Example: with no locations picked and non-empty current facets, the options
                    // narrow to the current facets. After one location is picked, the initial
                    // facets are used, so picking a location does not shrink its own list.
                    var facetDict = !hasBeenModified && accountsFilterState.CurrentFacetState.Count != 0
                        ? accountsFilterState.CurrentFacetState
                        : accountsFilterState.InitialFacetState;
                    // Facet values are strings, so each centre number is turned into a string
                    // before comparing.
                    if (facetDict.TryGetValue(AccountsFilterState.LocationsCode, out var selectedLocationNumber))
                        return locations.Where(x => selectedLocationNumber.Any(y => y == x.CentreNumber.ToString()))
                            .Select(y => new FilterItem()
                            {
                                Title = y.Name,
                                Item = y,
                                IsSelected = accountsFilterState.Locations.Any(z => z.CentreNumber == y.CentreNumber)
                            });
                    // Without a facet entry, every location is listed. The LINQ result is
                    // deferred, so IsSelected is worked out only when the list is enumerated.
                    return locations.Select(y => new FilterItem()
                    {
                        Title = y.Name,
                        Item = y,
                        IsSelected = accountsFilterState.Locations.Select(z => z.CentreNumber)
                            .Contains(y.CentreNumber)
                    });
                },
                HasMoreOptions = locations.Any()
            };
        }
        
        public static FilterFolder ProductFilter(string title, IEnumerable<MembershipProgrammeLabel> products)
        {
            return new MultiSelectFilterFolder()
            {
                Title = title,
                Key = AccountsFilterState.CustomerTypesCode,
                ItemSourceFetcher = e =>
                {
                    if (e is not AccountsFilterState accountsFilterState)
                        throw new ArgumentException(typeof(AccountsFilterState).FullName);

                    var hasBeenModified = accountsFilterState.Products.Count > 0;
                    // The same facet choice as for locations, driven here by the product
                    // selection.
                    var facetDict = !hasBeenModified && accountsFilterState.CurrentFacetState.Count != 0
                        ? accountsFilterState.CurrentFacetState
                        : accountsFilterState.InitialFacetState;
                    // Facets hold customer type ids, so products without a CustomerTypeId are
                    // never offered in this branch. Selection is matched on Id, ignoring case.
                    if (facetDict.TryGetValue(AccountsFilterState.CustomerTypesCode, out var selectedProductIds))
                        return products.Where(x => selectedProductIds.Any(y => x.CustomerTypeId.HasValue && y == x.CustomerTypeId.Value.ToString()))
                            .Select(y => new FilterItem()
                            {
                                Title = y.Description,
                                Item = y,
                                IsSelected = accountsFilterState.Products.Any(z => z.Id.Equals(y.Id, StringComparison.OrdinalIgnoreCase))
                            });
                    // Selection here is matched on Id with default string equality.
                    return products.Select(y => new FilterItem()
                    {
                        Title = y.Description,
                        Item = y,
                        IsSelected = accountsFilterState.Products.Select(z => z.Id)
                            .Contains(y.Id)
                    });
                },
                HasMoreOptions = products.Any()
            };
        }
    }
}
