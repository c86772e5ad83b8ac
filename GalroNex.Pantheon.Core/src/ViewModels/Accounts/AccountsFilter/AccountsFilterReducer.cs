/*
 * Builds the next accounts filter state from the old one and a filter action. It replaces the
 * location or product selection with the items the action carries, and any other key returns an
 * unchanged copy.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.StaticReferences;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.AccountsFilter
{
	public static class AccountsFilterReducer
	{
		public static AccountsFilterState Reduce(FilterState oldState, FilterAction action)
		{
			if (oldState is AccountsFilterState == false)
			{
				throw new ArgumentException(FilterMessages.AccountsFilterState_InvalidTypeCast);
			}

			// Changes go to the result of Copy, not to oldState itself.
			var newState = oldState.Copy() as AccountsFilterState;

			if (action.Key == FilterKeyConstants.LocationsKey)
			{
				var multiSelectAction = action as MultiSelectFilterAction;

				// Each selected item's Item is cast to CentreBase, so an item of another type
				// throws InvalidCastException.
				newState.Locations = multiSelectAction.SelectedItems
													  .Select(b => b.Item)
													  .Cast<CentreBase>()
													  .ToList();
			}
			
			if (action.Key == FilterKeyConstants.ProductsKey)
			{
				var multiSelectAction = action as MultiSelectFilterAction;

				// The previous product list is replaced outright rather than merged with the new
				// selection.
				newState.Products = multiSelectAction.SelectedItems
													  .Select(b => b.Item)
													  .Cast<MembershipProgrammeLabel>()
													  .ToList();
			}

			return newState;
		}
	}
}
