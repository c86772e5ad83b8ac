/*
 * Turns a filter action into a new accounts filter state. It copies the old state and replaces the
 * locations or products selection when the action's key matches that folder. Actions with any
 * other key return an unchanged copy.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Filters.MultiSelect;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Models.Models.Accounts;

namespace GalroNex.Pantheon.Core.Accounts.AccountsFilter
{
    public static class AccountsFilterReducer
    {
        public static AccountsFilterState Reduce(FilterState oldState, FilterAction action)
        {
            // Only accounts filter states can be reduced here.
            if (oldState is not AccountsFilterState)
                throw new ArgumentException(nameof(AccountsFilterState));

            // Working on a copy leaves the caller's old state untouched.
            var newState = (oldState.Copy() as AccountsFilterState);
            if (action.Key == AccountsFilterState.LocationsCode)
            {
                var multiselectAction = action as MultiSelectFilterAction;
                // Every selected item must be a CentreBase, or Cast throws an InvalidCastException
                // when ToList enumerates it.
                newState.Locations = multiselectAction.SelectedItems.Select(x => x.Item)
                    .Cast<CentreBase>().ToList();
            }
            if (action.Key == AccountsFilterState.CustomerTypesCode)
            {
                var multiselectAction = action as MultiSelectFilterAction;
                // The product folder is keyed by the customer types code but holds
                // MembershipProgrammeLabel items.
                newState.Products = multiselectAction.SelectedItems.Select(x => x.Item)
                    .Cast<GalroNex.Pantheon.Models.Models.StaticReferences.MembershipProgrammeLabel>().ToList();
            }

            return newState;
        }
    }
}
