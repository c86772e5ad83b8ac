/*
 * Builds the three folders of the documents filter: a multi-select for countries, a multi-select
 * for centres and a date range. Each folder reads the current DocumentsFilterState through lambdas
 * that run when the folder asks for its items or dates, so the selection marks follow the state
 * passed at that moment. The centre folder narrows its options by the countries chosen in that
 * same state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Documents;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.DocumentsFilter
{
    public static class DocumentsFilterFolders
    {
        /// <summary>
        /// The fetcher re-enumerates countriesList on every call, while HasMoreOptions is computed
        /// once here and is true only when there are two or more countries.
        /// </summary>
        public static FilterFolder Country(string title, IEnumerable<CountryFilter> countriesList)
            => new MultiSelectFilterFolder
            {
                Title = title,
                Key = FilterFolderKeys.Country,
                ItemSourceFetcher = state =>
                {
                    // Any state that is not a DocumentsFilterState is rejected with
                    // ArgumentException rather than yielding an empty list.
                    if (!(state is DocumentsFilterState filterState))
                        throw new ArgumentException(
                            nameof(state));
                    // A country is marked selected when its ISO code equals the code of any
                    // country in the state, so separate CountryFilter instances with the same code
                    // still match.
                    return countriesList.Select(c =>
                        new FilterItem
                        {
                            Title = c.CountryName,
                            Item = c,
                            IsSelected = filterState.Countries
                                .Select(countryFilter => countryFilter.CountryIsoCode).Contains(c.CountryIsoCode)
                        });
                },
                HasMoreOptions = countriesList.Count() > 1
            };

        public static FilterFolder Centre(string title, IEnumerable<CentreFilter> centresList)
            => new MultiSelectFilterFolder
            {
                Title = title,
                Key = FilterFolderKeys.Centre,
                ItemSourceFetcher = state =>
                {
                    if (!(state is DocumentsFilterState filterState))
                        throw new ArgumentException(
                            nameof(state));
                    // A centre is offered when no country is selected, when it has no ISO code, or
                    // when its code matches a selected country; e.g. with GB chosen, centres coded
                    // GB and null stay while FR is hidden.
                    return centresList
                        .Where(c => filterState.Countries.Count <= 0 || c.CountryIsoCode == null ||
                                    filterState.Countries
                                        .Select(cf => cf.CountryIsoCode).Contains(c.CountryIsoCode))
                        .Select(c =>
                        {
                            // Selection is matched on CentreNumber, not on ISO code or object
                            // identity.
                            return new FilterItem
                            {
                                Title = c.CentreName,
                                Item = c,
                                IsSelected = filterState.Centres
                                    .Select(c => c.CentreNumber).Contains(c.CentreNumber)
                            };
                        });
                },
                HasMoreOptions = centresList.Count() > 1
            };

        /// <summary>
        /// MaximumDate is today's date taken once when this folder is built, so a folder kept past
        /// midnight still caps at the earlier day; the lower bound comes from
        /// FilterDefaults.MinimumDate.
        /// </summary>
        public static FilterFolder DateRange(string title)
            => new DateRangeFilterFolder
            {
                Title = title,
                Key = FilterFolderKeys.DateRange,
                ToDateSelector = state =>
                    state is DocumentsFilterState filterState 
                        ? filterState.To
                        : throw new ArgumentException(nameof(state)),
                FromDateSelector = state =>
                    state is DocumentsFilterState filterState 
                        ? filterState.From
                        : throw new ArgumentException(nameof(state)),
                MaximumDate = DateTime.Now.Date,
                MinimumDate = FilterDefaults.MinimumDate,
                StartFromMinDate = true
            };
    }
}
