/*
 * Creates the filter folders for the transactions tab: multi-select folders for locations, types
 * and statuses, and a date-range folder for expiry. Nothing is read from the filter state when a
 * folder is created. Each folder's callbacks read it later, when items or dates are requested, and
 * throw ArgumentException if the state is not a TransactionsFilterState. The type and status
 * folders can return option lists already stored in the state instead of rebuilding them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Models.Models.Transactions;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions.InvoicesAndTransactionsFilter
{
    public static class TransactionsFilterFolders
    {
        /// <summary>
        /// Each option's Value must be a boxed int, because the fetcher unboxes it. A null or other
        /// boxed type throws when the items are built.
        /// </summary>
        public static FilterFolder Location(string title, List<TransactionsFilterOption> locations)
        {
            return new MultiSelectFilterFolder
            {
                Title = title,
                Key = TabFilterKeys.Locations,
                ItemSourceFetcher = (state) =>
                {
                    if (!(state is TransactionsFilterState transactionsFilterState))
                    {
                        throw new ArgumentException(TabFilterKeys.WrongFilterStateMessage);
                    }
                    // A fresh item list is built on every call, with IsSelected recomputed from
                    // the location numbers stored in the state.
                    return locations.Select(location => new FilterItem
                    {
                        Title = location.Title,
                        Item = location,
                        IsSelected = transactionsFilterState.Locations.Select(c => c).Contains((int)location.Value)
                    });
                },
                HasMoreOptions = locations.Count > 1
            };
        }


        public static FilterFolder Type(string title, List<TransactionsFilterOption> types)
        {
            return new MultiSelectFilterFolder
            {
                Title = title,
                Key = TabFilterKeys.Type,
                ItemSourceFetcher = (state) =>
                {
                    if (!(state is TransactionsFilterState transactionsFilterState))
                    {
                        throw new ArgumentException(TabFilterKeys.WrongFilterStateMessage);
                    }
                    
                    // The stored list is returned as-is, with its own IsSelected flags, only when
                    // some types are already selected and AvailableOptions holds a non-empty list
                    // under the Type key. Otherwise the items are rebuilt from the given options.
                    if (!transactionsFilterState.Types.IsNullOrEmpty() && state.AvailableOptions.TryGetValue(TabFilterKeys.Type,out var typeOptions) && !typeOptions.IsNullOrEmpty())
                    {
                        return typeOptions;
                    }
                    return types.Select(t => new FilterItem
                    {
                        Title = t.Title,
                        Item = t,
                        IsSelected = transactionsFilterState.Types.Select(c => c).Contains((string)t.Value)
                    });
                },
                HasMoreOptions = types.Count > 1
            };
        }
        
        public static FilterFolder Status(string title, List<TransactionsFilterOption> statuses)
        {
            return new MultiSelectFilterFolder
            {
                Title = title,
                Key = TabFilterKeys.Status,
                ItemSourceFetcher = (state) =>
                {
                    if (!(state is TransactionsFilterState transactionsFilterState))
                    {
                        throw new ArgumentException(TabFilterKeys.WrongFilterStateMessage);
                    }
                    // This uses the same rule as types: selected statuses plus a non-empty stored
                    // Status list cause that list to be reused.
                    if (!transactionsFilterState.Statuses.IsNullOrEmpty() && state.AvailableOptions.TryGetValue(TabFilterKeys.Status,out var statusOptions) && !statusOptions.IsNullOrEmpty())
                    {
                        return statusOptions;
                    }
                    return statuses.Select(s => new FilterItem
                    {
                        Title = s.Title,
                        Item = s,
                        IsSelected = transactionsFilterState.Statuses.Select(c => c).Contains((InvoicePaymentStatus)s.Value)
                    });
                },
                HasMoreOptions = statuses.Count > 1
            };
        }

        /// <summary>
        /// Builds a date-range folder whose two selectors read To and From from the state each time
        /// they are called. FilterDefaults.MinimumDate is used as the lowest selectable date.
        /// </summary>
        public static FilterFolder ExpiryDateRange(string title)
        {
            return  new DateRangeFilterFolder
            {
                Title = title,
                Key = TabFilterKeys.ExpiryDateRange,
                ToDateSelector = (state) =>
                {
                    if (!(state is TransactionsFilterState transactionsFilterState))
                    {
                        throw new ArgumentException(TabFilterKeys.WrongFilterStateMessage);
                    }
                    
                    return transactionsFilterState.To;
                },
                FromDateSelector = (state) =>
                {
                    // Each selector checks the state type on its own, so either can be called
                    // without the other.
                    if (!(state is TransactionsFilterState transactionsFilterState))
                    {
                        throw new ArgumentException(TabFilterKeys.WrongFilterStateMessage);
                    }
                    return transactionsFilterState.From;
                },
                MinimumDate = FilterDefaults.MinimumDate,
            };
        }
    }
}
