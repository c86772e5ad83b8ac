/*
 * Produces the next memberships filter state from the previous one and a filter action. It copies
 * the old state, then compares action.Key with each state property name and replaces only the
 * matching part. If no key matches, an unchanged copy is returned. A multi-select action replaces
 * its whole list with the selected items' payloads. The checkbox action also rewrites Contacts.
 */
using GalroNex.Pantheon.Core.ViewModels.Filters.Checkbox;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Membership;
using System;
using System.Linq;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.MembershipsFilter
{
    public static class MembershipFilterReducer
    {
        public static MembershipsFilterState Reduce(FilterState oldState, FilterAction action)
        {
            if (!(oldState is MembershipsFilterState))
            {
                throw new ArgumentException(nameof(oldState));
            }

            // Changes are made on the copy, which is the value returned.
            var reducedState = oldState.Copy() as MembershipsFilterState;

            if (action.Key == nameof(MembershipsFilterState.Types))
            {
                var typeAction = action as MultiSelectFilterAction;

                // Cast throws InvalidCastException if any selected item is not a TypeFilter, so
                // the folder's items must carry this type.
                reducedState.Types = typeAction.SelectedItems.Select(c => c.Item).Cast<TypeFilter>().ToList();
            }

            if (action.Key == nameof(MembershipsFilterState.Plans))
            {
                var planAction = action as MultiSelectFilterAction;

                reducedState.Plans = planAction.SelectedItems.Select(c => c.Item).Cast<PlanFilter>().ToList();
            }

            if (action.Key == nameof(MembershipsFilterState.Brands))
            {
                var brandAction = action as MultiSelectFilterAction;

                reducedState.Brands = brandAction.SelectedItems.Select(c => c.Item).Cast<BrandFilter>().ToList();
            }

            if (action.Key == nameof(MembershipsFilterState.Contacts))
            {
                var contactAction = action as MultiSelectFilterAction;

                reducedState.Contacts = contactAction.SelectedItems.Select(c => c.Item).Cast<ContactFilter>().ToList();
            }

            if (action.Key == nameof(MembershipsFilterState.Regions))
            {
                var regionAction = action as MultiSelectFilterAction;

                reducedState.Regions = regionAction.SelectedItems.Select(c => c.Item).Cast<RegionFilter>().ToList();
            }

            if (action.Key == nameof(MembershipsFilterState.ShowMyMembershipsOnly))
            {
                var checkboxFilterAction = action as CheckboxFilterAction;
                
                reducedState.ShowMyMembershipsOnly = checkboxFilterAction.IsChecked;
                
                // Contacts are cleared in both directions. For example, with contacts [A, B],
                // checking gives [user contact], and unchecking then gives [], not [A, B].
                reducedState.Contacts.Clear();
                
                //When the checkbox is checked, add the user context contact only.
                if (reducedState.ShowMyMembershipsOnly)
                {
                    reducedState.Contacts.Add(reducedState.UserContextContact);
                }
            }

            return reducedState;
        }
    }
}
