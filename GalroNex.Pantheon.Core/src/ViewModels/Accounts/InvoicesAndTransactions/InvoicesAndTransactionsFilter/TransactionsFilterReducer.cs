/*
 * Turns one action from the transactions filter page into a new transactions filter state. Reduce
 * rejects any other state type, takes a copy of the old state, and matches the action's key
 * against locations, types, statuses and date, setting only that key's fields on the copy.
 * Multi-select actions yield the Value of each selected option, cast to int, string or payment
 * status. For types and statuses, the full option list is also kept in AvailableOptions under the
 * filter key.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Core.Extensions;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Core.Extensions.Extensions;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactions.InvoicesAndTransactionsFilter
{
    /// <summary>
    ///     A state management class responsible for receiving actions(e.g. select all invoices) and
    ///     reducing the current state to a new state(e.g. update count of selected invoices) form filter page.
    /// </summary>
    public static class TransactionsFilterReducer
    {
        /// <summary>
        /// The action's Key picks which fields change; a key matching none of the four branches
        /// returns an unchanged copy.
        /// </summary>
        public static TransactionsFilterState Reduce(FilterState oldState, FilterAction action)
        {
            if (!(oldState is TransactionsFilterState))
            {
                //This error occurs when developer is trying to use wrong state with some of filters.
                //e.g. using InvoicesFilterState with TransactionsFilter
                //InvoicesFilterState is not supported by TransactionsFilter so reducer fails.
                throw new ArgumentException(Constants.ExceptionMessages.IncompatableStateWithFilterError);
            }

            // Fields are set on the result of Copy rather than on oldState itself.
            var newState = oldState.Copy() as TransactionsFilterState;
            if (action.Key is Constants.FilterKeys.Locations)
            {
                var locationsFilterAction = action as MultiSelectFilterAction;
                var selectedLocations = locationsFilterAction?.SelectedItems
                    .Select(e => e.Item).Cast<TransactionsFilterOption>().ToList();

                // Each selected option's Value is cast to int, so location options must hold int
                // values; for example, options with values 3 and 7 give Locations [3, 7].
                newState.Locations = selectedLocations.Select(e => e.Value).Cast<int>().ToList();
            }

            if (action.Key is Constants.FilterKeys.Types)
            {
                var transactionCategoriesFilterAction = action as MultiSelectFilterAction;
                var selectedTypes = transactionCategoriesFilterAction?.SelectedItems
                    .Select(e => e.Item).Cast<TransactionsFilterOption>().ToList();

                newState.Types = selectedTypes.Select(e => e.Value).Cast<string>().ToList();

                // The full type list is stored only the first time a non-empty selection arrives;
                // later selections keep the stored list, and an empty selection adds nothing.
                if (!newState.Types.IsNullOrEmpty() && !newState.AvailableOptions.ContainsKey(Constants.FilterKeys.Types))
                {
                    newState.AvailableOptions.Add(Constants.FilterKeys.Types, transactionCategoriesFilterAction?.AllItems.ToList());
                }
            }

            if (action.Key is Constants.FilterKeys.Statuses)
            {
                var statusFilterAction = action as MultiSelectFilterAction;
                var selectedStatus = statusFilterAction?.SelectedItems
                    .Select(e => e.Item).Cast<TransactionsFilterOption>().ToList();

                // Status option values must be InvoicePaymentStatus, or the cast throws
                // InvalidCastException.
                newState.Statuses = selectedStatus.Select(e => e.Value).Cast<InvoicePaymentStatus>().ToList();

                if (!newState.Statuses.IsNullOrEmpty() && !newState.AvailableOptions.ContainsKey(Constants.FilterKeys.Statuses))
                {
                    newState.AvailableOptions.Add(Constants.FilterKeys.Statuses, statusFilterAction?.AllItems.ToList());
                }
            }

            if (action.Key is Constants.FilterKeys.Date)
            {
                var dateFilterAction = action as DateRangeFilterAction;
                // Both bounds are copied as given from the date-range action.
                newState.From = dateFilterAction.FromDate;
                newState.To = dateFilterAction.ToDate;
            }

            return newState;
        }
    }
}
