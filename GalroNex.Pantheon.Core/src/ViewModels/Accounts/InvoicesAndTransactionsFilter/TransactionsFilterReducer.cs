/*
 * Reduces a FilterState and a FilterAction to a TransactionsFilterState. It applies the action to
 * the object returned by Copy and returns that object. The action's Key picks the one field that
 * changes, and an unknown key returns the copy unchanged. For type and status, the first non-empty
 * selection also stores the action's AllItems in AvailableOptions, which TransactionsFilterFolders
 * then returns as the item list.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Models.Models.Transactions;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Invoices;
using GalroNex.Pantheon.Core.Extensions.Extensions;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicesAndTransactionsFilter
{
    public static class TransactionsFilterReducer
    {
        /// <summary>
        /// The `is` test is false for null, so a null state also throws ArgumentException.
        /// </summary>
        public static TransactionsFilterState Reduce(FilterState oldState, FilterAction action)
        {
            if (!(oldState is TransactionsFilterState))
            {
                throw new ArgumentException($"Incorrect type of FilterState");
            }
            var state = oldState.Copy() as TransactionsFilterState;

            if (action.Key == TransactionsFilterKeys.Location)
            {
                // For this key, the action must be a MultiSelectFilterAction, and each selected
                // item's Item must be a TransactionsFilterOption.
                var multiSelectAction = action as MultiSelectFilterAction;
                var locations = multiSelectAction.SelectedItems.Select(b => b.Item)
                                                               .Cast<TransactionsFilterOption>()
                                                               .ToList();

                // The stored selection is replaced, not merged. An empty selection gives an empty
                // list, which clears the location filter.
                state.Locations = locations.Select(b => b.Value).Cast<int>().ToList();
            }

            if (action.Key == TransactionsFilterKeys.Type)
            {
                var multiSelectAction = action as MultiSelectFilterAction;
                var types = multiSelectAction.SelectedItems.Select(b => b.Item)
                                                                     .Cast<TransactionsFilterOption>()
                                                                     .ToList();

                state.Types = types.Select(b => b.Value).Cast<string>().ToList();
                // The entry is added only when none exists yet, so later actions never refresh it.
                // After Types is cleared, the entry stays, but the folder fetcher ignores it while
                // Types is empty.
                if (!state.Types.IsNullOrEmpty()
                    && !state.AvailableOptions.ContainsKey(TransactionsFilterKeys.Type))
                {
                    state.AvailableOptions.Add(TransactionsFilterKeys.Type, multiSelectAction.AllItems.ToList());
                }
            }

            if (action.Key == TransactionsFilterKeys.Status)
            {
                var multiSelectAction = action as MultiSelectFilterAction;
                var statuses = multiSelectAction.SelectedItems.Select(b => b.Item)
                                                              .Cast<TransactionsFilterOption>()
                                                              .ToList();
                // Values are unboxed to InvoicePaymentStatus, matching the cast used by the status
                // fetcher.
                state.Statuses = statuses.Select(b => b.Value).Cast<GalroNex.Pantheon.Models.Models.Invoices.InvoicePaymentStatus>().ToList();
                // This uses the same add-once rule as the Type key.
                if (!state.Statuses.IsNullOrEmpty()
                    && !state.AvailableOptions.ContainsKey(TransactionsFilterKeys.Status))
                {
                    state.AvailableOptions.Add(TransactionsFilterKeys.Status, multiSelectAction.AllItems.ToList());
                }
            }

            if (action.Key == TransactionsFilterKeys.ExpiryDate)
            {
                // For this key, the action must be a DateRangeFilterAction. Both dates are
                // overwritten together with whatever the action carries.
                var rangeAction = action as DateRangeFilterAction;
                state.From = rangeAction.FromDate;
                state.To = rangeAction.ToDate;
            }
            return state;
        }
    }
}
