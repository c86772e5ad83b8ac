/*
 * Produces a new team-members filter state from an existing one and a filter action, working on a
 * copy so the old state object is left untouched. The action's Key picks the field that changes.
 * Multi-select keys replace a whole list, while single-select keys replace a tri-state selection.
 * An unrecognised key returns an unchanged copy.
 */
using System;
using System.Linq;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Core.ViewModels.Filters.SingleSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Team;
using GalroNex.Pantheon.Models.Resources;

namespace GalroNex.Pantheon.Core.ViewModels.Team.Filters
{
    public static class TeamMembersFilterReducer
    {
        public static TeamMembersFilterState Reduce(FilterState oldState, FilterAction action)
        {
            // Only team-members state is accepted; any other FilterState, or null, throws before
            // anything is copied.
            if (oldState is not TeamMembersFilterState)
            {
                throw new ArgumentException(AppResources.PaymentsFilterReducer_Reduce_ArgumentException);
            }

            var newState = oldState.Copy() as TeamMembersFilterState;

            if (action.Key is TeamMembersFilterState.CentresFacetField)
            {
                var centres = action as MultiSelectFilterAction;
                // The whole list is replaced, not merged, so an empty selection clears the centre
                // filter; each item must hold an int, or Cast throws.
                newState.Centres = centres.SelectedItems.Select(x => x.Item).Cast<int>().ToList();
            }

            if (action.Key is TeamMembersFilterState.AccessPermissionsField)
            {
                var accessPermission = action as SingleSelectFilterAction;

                // A null selected item keeps the previous selection instead of resetting it to
                // NotSelected.
                if (accessPermission.SelectedItem is not null)
                {
                    newState.AdminPermissions = (FilterSingleSelectionState)accessPermission.SelectedItem.Item;
                }
            }

            if (action.Key is TeamMembersFilterState.MembershipSubscriptionField)
            {
                var membershipSubscription = action as SingleSelectFilterAction;

                if (membershipSubscription.SelectedItem is not null)
                {
                    newState.MembershipSubscriptions = (FilterSingleSelectionState)membershipSubscription.SelectedItem.Item;
                }
            }

            if (action.Key is TeamMembersFilterState.ContactTypeField)
            {
                var contactType = action as MultiSelectFilterAction;
                // As with centres, the selection replaces the previous contact types entirely, and
                // each item must be a ContactType for Cast to succeed.
                newState.ContactTypes = contactType.SelectedItems.Select(x => x.Item).Cast<ContactType>().ToList();
            }

            if (action.Key is TeamMembersFilterState.NetworkDevicesField)
            {
                var networkDevice = action as SingleSelectFilterAction;

                // The same null check as the other single-select fields keeps the earlier
                // network-devices choice when nothing is selected.
                if (networkDevice.SelectedItem is not null)
                {
                    newState.NetworkDevices = (FilterSingleSelectionState)networkDevice.SelectedItem.Item;
                }
            }

            return newState;
        }
    }
}
