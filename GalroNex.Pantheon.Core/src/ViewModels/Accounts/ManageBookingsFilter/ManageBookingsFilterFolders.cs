/*
 * Builds the folders for a bookings filter screen: country and centre multi-selects, a searchable
 * booker multi-select, a date range and two checkboxes. Each factory captures its source list in
 * lambdas that the folder later calls with the current filter state. Item lists and selection
 * flags are therefore worked out from that state at call time, not stored in the folder. Countries
 * and centres narrow each other through CountryIsoCode. The booker folder turns read-only whenever
 * ShowOnlyMyBookings is set, the same flag the OnlyMyBookings checkbox reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.ViewModels.Filters.Checkbox;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ManageBookingsFilter
{
	/// <summary>
	/// Each folder reads a BookingFilterState and throws ArgumentException for any other
	/// FilterState type.
	/// </summary>
	public static class ManageBookingsFilterFolders
	{
		/// <summary>
		/// HasMoreOptions needs at least two countries, so a single country gives false. The
		/// countries sequence is enumerated here once and again each time the item source is
		/// fetched.
		/// </summary>
		public static FilterFolder CountriesFilter(string title, IEnumerable<CountryFilter> countries)
		{
			return new MultiSelectFilterFolder
			{
				Title = title,
				Key = FilterKeys.CountriesFilter,
				ItemSourceFetcher = s =>
				{
					// Countries are narrowed to those holding a selected centre; with no centre
					// selected, every country is offered.
					if (!(s is BookingFilterState bookingFilterState))
						throw new ArgumentException(nameof(BookingFilterState));

					// Selection is matched on CountryIsoCode, not object identity, so items from a
					// copied state still show as selected.
					return countries
						.Where(d => bookingFilterState.Centres.Count <= 0 || bookingFilterState.Centres.Select(c => c.CountryIsoCode).Contains(d.CountryIsoCode))
						.Select(d => new FilterItem
						{
							Title = d.CountryName,
							Item = d,
							IsSelected = bookingFilterState.Countries.Select(c => c.CountryIsoCode).Contains(d.CountryIsoCode)
						});
				},
				HasMoreOptions = countries.Count() > 1
			};
		}
		/// <summary>
		/// A centre is kept when no country is selected or its CountryIsoCode matches a selected
		/// country. With country A selected, a centre whose code is B is dropped. Selection is
		/// matched on CentreNumber.
		/// </summary>
		public static FilterFolder CentresFilter(string title, IEnumerable<CentreFilter> centres)
		{
			return new MultiSelectFilterFolder
			{
				Title = title,
				Key = FilterKeys.CentresFilter,
				ItemSourceFetcher = s =>
				{
					if (!(s is BookingFilterState bookingFilterState))
						throw new ArgumentException(nameof(BookingFilterState));
					// Centres follow the chosen countries; with no country selected, every centre
					// is offered.
					return centres
						.Where(d => bookingFilterState.Countries.Count <= 0 || bookingFilterState.Countries.Select(c => c.CountryIsoCode).Contains(d.CountryIsoCode))
						.Select(d => new FilterItem
						{
							Title = d.CentreName,
							Item = d,
							IsSelected = bookingFilterState.Centres.Select(c => c.CentreNumber).Contains(d.CentreNumber)
						});
				},
				HasMoreOptions = centres.Count() > 1
			};
		}
		/// <summary>
		/// loadMore becomes the threshold loader for extra pages. search is wrapped so the folder
		/// passes both the query text and the current state.
		/// </summary>
		public static FilterFolder BookersFilter(string title, IEnumerable<ContactFilter> contacts, Func<FilterState, Task<IEnumerable<FilterItem>>> loadMore, Func<string, FilterState, Task<IEnumerable<FilterItem>>> search)
		{
			return new MultiSelectFilterFolder
			{
				Title = title,
				Key = FilterKeys.BookersFilter,
				ItemSourceFetcher = s =>
				{
					if (!(s is BookingFilterState bookingFilterState))
						throw new ArgumentException(nameof(BookingFilterState));

					// Bookers are not narrowed by country or centre; selection is matched on
					// ContactId.
					var result = contacts.Select(d => new FilterItem
					{
						Title = d.PersonalName.ToString(GalroNex.Pantheon.Models.Models.Common.PersonName.PersonalNameFormat.FullName, GalroNex.Pantheon.Core.Common.Utils.Translator.Instance.CurrentCultureInfo),
						Item = d,
						IsSelected = bookingFilterState.Contacts.Select(c => c.ContactId).Contains(d.ContactId)
					});

					// The sequence is lazy, so names are formatted with the translator's culture
					// at the time the folder enumerates it.
					return result;
				},
				ThresholdSourceLoadingFactory = loadMore,
				SearchFactory = (query, state) => search(query, state),
				IsReadOnlyFetcher = s => s is BookingFilterState bookingFilterState ? bookingFilterState.ShowOnlyMyBookings : throw new ArgumentException(nameof(BookingFilterState)),
				HasMoreOptions = contacts.Count() > 1,
				IsSearchEnabled = true
			};
		}

		/// <summary>
		/// The selectable bounds are fixed once, from local DateTime.Now when the folder is built:
		/// five years back to ten years ahead. The chosen From and To are read from the state.
		/// </summary>
		public static FilterFolder DateRangeFilter(string title)
		{
			return new DateRangeFilterFolder
			{
				Key = FilterKeys.DateRangeFilter,
				Title = title,
				MinimumDate = DateTime.Now.AddYears(-5),
				MaximumDate = DateTime.Now.AddYears(10),
				ToDateSelector = s => s is BookingFilterState bookingFilterState ? bookingFilterState.To : throw new ArgumentException(nameof(BookingFilterState)),
				FromDateSelector = s => s is BookingFilterState bookingFilterState ? bookingFilterState.From : throw new ArgumentException(nameof(BookingFilterState))
			};
		}

		/// <summary>
		/// isChecked only seeds the initial box. CheckboxSelector reads the current value from
		/// ShowCanceled.
		/// </summary>
		public static FilterFolder ShowCanceledFilter(string title, bool isChecked)
		{
			return new CheckboxFilter
			{
				Title = title,
				Key = FilterKeys.ShowCanceled,
				IsCheckboxChecked = isChecked,
				CheckboxSelector = s => s is BookingFilterState bookingFilterState ? bookingFilterState.ShowCanceled : throw new ArgumentException(nameof(BookingFilterState))
			};
		}
		/// <summary>
		/// The ShowOnlyMyBookings flag read here also makes the booker folder read-only.
		/// </summary>
		public static FilterFolder OnlyMyBookingsFilter(string title, bool isChecked)
		{
			return new CheckboxFilter
			{
				Title = title,
				Key = FilterKeys.OnlyMyBookings,
				IsCheckboxChecked = isChecked,
				CheckboxSelector = s => s is BookingFilterState bookingFilterState ? bookingFilterState.ShowOnlyMyBookings : throw new ArgumentException(nameof(BookingFilterState))
			};
		}
	}
}
