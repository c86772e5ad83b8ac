/*
 * Builds a new booking filter state from an old one and one filter action, in reducer style. The
 * old state is copied, the action's key picks which fields of the copy are overwritten, and the
 * copy is returned. Centre choices are trimmed by the countries already held in the state.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Core.ViewModels.Filters.Checkbox;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Booking;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ManageBookingsFilter
{
	public static class ManageBookingsFilterReducer
	{
		public static BookingFilterState Reduce(FilterState oldState, FilterAction action)
		{
			// Null also fails this type test, so a null state throws here too.
			if (!(oldState is BookingFilterState))
				throw new ArgumentException(nameof(BookingFilterState));

			var state = oldState.Copy() as BookingFilterState;

			if (action.Key == FilterKeys.CountriesFilter)
			{
				var multiSelectFilterAction1 = action as MultiSelectFilterAction;
				state.Countries = multiSelectFilterAction1.SelectedItems.Select(b => b.Item)
					.Cast<CountryFilter>().ToList();
			}

			if (action.Key == FilterKeys.CentresFilter)
			{
				var multiSelectFilterAction2 = action as MultiSelectFilterAction;
				// Centres stay only if their country code is among the selected countries, or if
				// none are selected. With countries [GB], a GB and an FR centre give just the GB
				// centre.
				state.Centres = multiSelectFilterAction2.SelectedItems.Select(b => b.Item)
					.Cast<CentreFilter>()
					.Where(d => state.Countries.Count <= 0 || state.Countries.Select(c => c.CountryIsoCode).Contains(d.CountryIsoCode)).ToList();
			}

			if (action.Key == FilterKeys.BookersFilter &&
			    action is MultiSelectFilterAction multiSelectFilterAction3)
				state.Contacts = multiSelectFilterAction3.SelectedItems.Select(b => b.Item)
					.Cast<ContactFilter>().ToList();

			if (action.Key == FilterKeys.DateRangeFilter)
			{
				var dateRangeFilterAction = action as DateRangeFilterAction;
				state.From = dateRangeFilterAction.FromDate;
				state.To = dateRangeFilterAction.ToDate;
			}

			if (action.Key == FilterKeys.ShowCanceled)
			{
				var showCancelledFilterAction = action as CheckboxFilterAction;
				state.ShowCanceled = showCancelledFilterAction.IsChecked;
			}

			if (action.Key == FilterKeys.OnlyMyBookings)
			{
				var showOnlyMyBookingsFilterAction = action as CheckboxFilterAction;
				state.ShowOnlyMyBookings = showOnlyMyBookingsFilterAction.IsChecked;
				// Checking keeps only the user's own contact; unchecking leaves the contacts
				// empty.
				state.Contacts.Clear();
				if (state.ShowOnlyMyBookings)
					state.Contacts.Add(state.UserContextContact);
			}

			return state;
		}
	}
}
