/*
 * Builds the transactions filter folders: multi-select folders for location, type and status, and
 * a date-range folder for expiry date. Each multi-select folder holds a fetcher closure over its
 * option list. When called with a FilterState, the fetcher casts it to TransactionsFilterState,
 * throws ArgumentException if the cast fails, and turns each option into a FilterItem marked
 * selected when its Value is in the matching state list. The type and status fetchers first check
 * AvailableOptions, where TransactionsFilterReducer stores an action's full item list.
 */
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Models.Models.Transactions;
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Core.Extensions.Extensions;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactionsFilter
{
    public static class TransactionsFilterFolders
    {
        /// <summary>
        /// HasMoreOptions is true only for two or more options. The fetcher keeps a reference to
        /// this list, so the items are built from the list's contents at fetch time.
        /// </summary>
        public static FilterFolder Location(string title, List<TransactionsFilterOption> locations)
        {
            return new MultiSelectFilterFolder()
            {
                Title = title,
                Key = TransactionsFilterKeys.Location,
                ItemSourceFetcher = BuildLocationStatusesSourceFetcher(locations),
                HasMoreOptions = locations.Count > 1
            };
        }

        /// <summary>
        /// The returned closure runs again on every fetch, so the selection marks follow the state
        /// passed in at that moment.
        /// </summary>
        private static Func<FilterState, IEnumerable<FilterItem>> BuildLocationStatusesSourceFetcher(List<TransactionsFilterOption> locations)
        {
            return (initialState) =>
            {
                var state = initialState as TransactionsFilterState;
                if (state == null)
                {
                    throw new ArgumentException($"Incorrect type of FilterState");
                }
                // Select is lazy, so the cast and the Contains check run only when the caller
                // enumerates the result. Each option's Value must be a boxed int. Example: with
                // state.Locations [3, 7] and option values 3 and 5, only the first item is
                // selected.
                return locations.Select(s => new FilterItem()
                {
                    Title = s.Title,
                    Item = s,
                    IsSelected = state.Locations.Select(id => id).Contains((int)s.Value)
                });
            };
        }

        public static FilterFolder Type(string title, List<TransactionsFilterOption> types)
        {
            return new MultiSelectFilterFolder()
            {
                Title = title,
                Key = TransactionsFilterKeys.Type,
                ItemSourceFetcher = BuildTypesSourceFetcher(types),
                HasMoreOptions = types.Count > 1
            };
        }

        private static Func<FilterState, IEnumerable<FilterItem>> BuildTypesSourceFetcher(List<TransactionsFilterOption> types)
        {
            return (initialState) =>
            {
                var state = initialState as TransactionsFilterState;
                if (state == null)
                {
                    throw new ArgumentException($"Incorrect type of FilterState");
                }
                // All three checks must hold for the stored list to be used: the state has type
                // selections, and AvailableOptions has a non-empty list under the Type key. That
                // list is returned as stored, with the IsSelected values its items already carry.
                if (!state.Types.IsNullOrEmpty()
                    && initialState.AvailableOptions.TryGetValue(TransactionsFilterKeys.Type, out List<FilterItem> filterOptions)
                    && filterOptions?.IsNullOrEmpty() == false)
                {
                    return filterOptions;
                }
                // This path is used when there are no type selections or no stored list. Each
                // option's Value must be a string to match state.Types.
                return types.Select(s => new FilterItem()
                {
                    Title = s.Title,
                    Item = s,
                    IsSelected = state.Types.Select(id => id).Contains((string)s.Value)
                });
            };
        }

        public static FilterFolder Status(string title, List<TransactionsFilterOption> statuses)
        {
            return new MultiSelectFilterFolder()
            {
                Title = title,
                Key = TransactionsFilterKeys.Status,
                ItemSourceFetcher = BuildStatusesSourceFetcher(statuses),
                HasMoreOptions = statuses.Count > 1
            };
        }

        private static Func<FilterState, IEnumerable<FilterItem>> BuildStatusesSourceFetcher(List<TransactionsFilterOption> statuses)
        {
            return (initialState) =>
            {
                var state = initialState as TransactionsFilterState;
                if (state == null)
                {
                    throw new ArgumentException($"Incorrect type of FilterState");
                }

                // This follows the same rule as the type fetcher, keyed on Statuses and the Status
                // entry in AvailableOptions.
                if (!state.Statuses.IsNullOrEmpty()
                    && initialState.AvailableOptions.TryGetValue(TransactionsFilterKeys.Status, out List<FilterItem> filterOptions)
                    && filterOptions?.IsNullOrEmpty() == false)
                {
                    return filterOptions;
                }
                // Each option's Value must be a boxed InvoicePaymentStatus, or the cast throws
                // during enumeration.
                return statuses.Select(s => new FilterItem()
                {
                    Title = s.Title,
                    Item = s,
                    IsSelected = state.Statuses.Select(status => status).Contains((InvoicePaymentStatus)s.Value)
                });
            };
        }

        /// <summary>
        /// Both selectors read the current state on each call and share the type check used by the
        /// multi-select fetchers.
        /// </summary>
        public static FilterFolder ExpiryDateRange(string title)
        {
            return new DateRangeFilterFolder()
            {
                Title = title,
                Key = TransactionsFilterKeys.ExpiryDate,
                ToDateSelector = (initialState) =>
                {
                    var state = initialState as TransactionsFilterState;
                    if (state == null)
                    {
                        throw new ArgumentException($"Incorrect type of FilterState");
                    }
                    return state.To;
                },
                FromDateSelector = (initialState) =>
                {
                    var state = initialState as TransactionsFilterState;
                    if (state == null)
                    {
                        throw new ArgumentException($"Incorrect type of FilterState");
                    }
                    return state.From;
                },
                MinimumDate = FilterDefaults.MinimumDate
            };
        }
    }
}
