/*
 * Produces the next DocumentsFilterState from a filter action by copying the old state and
 * changing only the part named by the action's key: countries, centres or the date range. A
 * country change also resets the centre selection from the full centre list passed in, so chosen
 * centres stay within chosen countries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.ViewModels.Filters.DateRange;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Documents;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.DocumentsFilter
{
    public static class DocumentsFilterReducer
    {
        public static DocumentsFilterState Reduce(FilterState oldState, FilterAction action, List<CentreFilter> centres)
        {
            if (!(oldState is DocumentsFilterState))
                throw new ArgumentException(nameof(oldState));
            // Works on a copy so the old state is left as it was; an action with an unknown key
            // returns that unchanged copy.
            var effectedState = oldState.Copy() as DocumentsFilterState;
            if (action.Key == FilterFolderKeys.Country)
            {
                var multiSelectAction = action as MultiSelectFilterAction;
                effectedState.Countries = multiSelectAction.SelectedItems
                    .Select(b => b.Item).Cast<CountryFilter>().ToList();
                // Choosing countries replaces the centre selection with every centre in them plus
                // centres without an ISO code, discarding earlier picks; e.g. GB selected with
                // centres A(GB), B(FR), C(null) gives A and C. With no countries or no centre
                // list, centres are cleared.
                if (effectedState.Countries.Count > 0 && centres != null)
                    effectedState.Centres = centres.Where(b =>
                        b.CountryIsoCode == null ||
                        effectedState.Countries.Select(c => c.CountryIsoCode).Contains(b.CountryIsoCode)).ToList();
                else
                    effectedState.Centres.Clear();
            }

            if (action.Key == FilterFolderKeys.Centre)
            {
                var multiSelectAction = action as MultiSelectFilterAction;
                // Picked centres outside the selected countries are dropped, by the same rule the
                // centre folder uses for its options.
                effectedState.Centres = multiSelectAction.SelectedItems
                    .Select(b => b.Item).Cast<CentreFilter>().Where(b =>
                        effectedState.Countries.Count <= 0 || b.CountryIsoCode == null ||
                        effectedState.Countries.Select(c => c.CountryIsoCode).Contains(b.CountryIsoCode)).ToList();
            }

            if (action.Key == FilterFolderKeys.DateRange)
            {
                var dateRangeAction = action as DateRangeFilterAction;
                effectedState.From = dateRangeAction.FromDate;
                effectedState.To = dateRangeAction.ToDate;
            }
            return effectedState;
        }
    }
}
