/*
 * Builds the filter folders shown on the team members screen: centres and contact types as
 * multi-select folders, and admin permissions, subscriptions and network devices as single-select
 * folders. Each folder pairs a Key constant from TeamMembersFilterState with an ItemSourceFetcher
 * closure that captures the titles and lists passed to the factory method and, when given a filter
 * state, produces FilterItems whose IsSelected flags come from that state. The centres,
 * permissions and contacts fetchers pick between the state's current and initial facet
 * dictionaries and narrow their options to the values the facet lists. Subscriptions and devices
 * offer three fixed options. The private helpers supply the admin options and the four contact
 * types, and TeamMembersFilterReducer later reads the chosen Items back by the same keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.ViewModels.Filters;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Core.ViewModels.Filters.SingleSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Team;
using GalroNex.Pantheon.Models.Resources;

namespace GalroNex.Pantheon.Core.ViewModels.Team.Filters
{
    /// <summary>
    /// Factory methods for the filter folders on the team members screen; each fetcher rebuilds its
    /// items from the current filter state every time it runs.
    /// </summary>
    public static class TeamMembersFilterFolders
    {
        /// <summary>
        /// The centres list is captured by the closure, so later changes to that list show up the
        /// next time the fetcher runs. Each Item holds a CentreNumber, which the reducer reads back
        /// with Cast&lt;int&gt; under the same CentresFacetField key.
        /// </summary>
        public static FilterFolder Centres(string title, List<Centre> centres)
        {
            // HasMoreOptions below is true only for two or more centres, so a single centre, or
            // none, reports no further options.
            return new MultiSelectFilterFolder
                   {
                       Title = title,
                       Key = TeamMembersFilterState.CentresFacetField,
                       ItemSourceFetcher = filterState =>
                       {
                           // Any other state type is rejected, so these folders only work with a
                           // TeamMembersFilterState.
                           if (filterState is not TeamMembersFilterState state)
                               throw new ArgumentException(AppResources.TeamMemberFilter_FilterItem_ArgumentNullException);

                           // With no centre chosen the current facet counts are used, so only
                           // centres still present in the results are offered; once a centre is
                           // chosen the initial facets are used so the other centres stay
                           // available.
                           var hasSelectedCentres = state.Centres.Count > 0;
                           // The initial facets are also used when nothing is selected but
                           // CurrentFacetState is empty (Count 0). For example, with no centres
                           // selected and an empty current dictionary, the initial dictionary is
                           // read.
                           var facets =
                               !hasSelectedCentres &&
                               ((FilterState)state).CurrentFacetState.Count != 0
                                   ? ((FilterState)state).CurrentFacetState
                                   : ((FilterState)state).InitialFacetState;

                           // Facet values are strings, so centre numbers are compared by their
                           // ToString form; for example centre 12 matches the facet value "12".
                           if (facets.TryGetValue(TeamMembersFilterState.CentresFacetField, out var selectedCentres))
                           {
                               // Output order follows the captured centres list, not the facet
                               // list. For example, with centres 12, 15 and 20, facet values "20"
                               // and "12", and state.Centres holding 20, the result is 12
                               // unselected, then 20 selected; 15 is dropped because its string
                               // form is not in the facet.
                               var filterItems = centres
                                                .Where(c => selectedCentres.Exists(x => x == c.CentreNumber.ToString()))
                                                .Select(c => new FilterItem
                                                             {
                                                                 Title = c.Name,
                                                                 Item = c.CentreNumber,
                                                                 IsSelected = state.Centres.Contains(c.CentreNumber)
                                                             });

                               // Where and Select are deferred, so this query runs only when it is
                               // enumerated. Each enumeration creates new FilterItem objects and
                               // reads state.Centres at that moment.
                               return filterItems;
                           }

                           // Without a centres facet every known centre is listed.
                           var items = centres.Select(c => new FilterItem
                                                           {
                                                               Title = c.Name,
                                                               Item = c.CentreNumber,
                                                               IsSelected = state.Centres.Select(x => x).Contains(c.CentreNumber)
                                                           });

                           // This is also a deferred query. It reads state.Centres each time it is
                           // enumerated and yields one item per captured centre, in list order.
                           return items;
                       },
                       HasMoreOptions = centres.Count > 1
                   };
        }

        /// <summary>
        /// The three titles label the NotSelected, Positive and Negative options. Each Item is a
        /// FilterSingleSelectionState, which the reducer casts back when it sets AdminPermissions.
        /// </summary>
        public static FilterFolder Permissions(
            string title,
            string notSelectedTitle,
            string positiveTitle,
            string negativeTitle)
        {
            // This is a single-select folder, so the reducer takes one SelectedItem from it rather
            // than a list.
            return new SingleSelectFilterFolder
                   {
                       Title = title,
                       Key = TeamMembersFilterState.AccessPermissionsField,
                       ItemSourceFetcher = filterState =>
                                           {
                                               // The same type check as in the other fetchers. A
                                               // null state also fails the pattern match and
                                               // throws.
                                               if (filterState is not TeamMembersFilterState state)
                                                   throw new ArgumentException(
                                                       AppResources.TeamMemberFilter_FilterItem_ArgumentNullException);

                                               // Same facet choice as for centres: current facets
                                               // while nothing is chosen, initial facets once a
                                               // value is picked.
                                               var hasSelectedValues = HasSelectedValue(state);
                                               // HasSelectedValue treats Positive or Negative as a
                                               // selection. So once either is chosen, the initial
                                               // facets decide which options remain, and the user
                                               // can still switch between them.
                                               var facets =
                                                   !hasSelectedValues &&
                                                   ((FilterState)state).CurrentFacetState.Count != 0
                                                       ? ((FilterState)state).CurrentFacetState
                                                       : ((FilterState)state).InitialFacetState;

                                               // The not selected option is always listed first,
                                               // whatever the facets hold.
                                               var items = new List<FilterItem>
                                                           {
                                                               new ()
                                                               {
                                                                   Title = notSelectedTitle,
                                                                   Item = FilterSingleSelectionState.NotSelected,
                                                                   IsSelected = state.AdminPermissions == FilterSingleSelectionState.NotSelected
                                                               }
                                                           };

                                               // When the facet is present, the positive and
                                               // negative options appear only for the roles that
                                               // facet lists.
                                               if (facets.TryGetValue(TeamMembersFilterState.AccessPermissionsField, out var selectedAdminFacets))
                                               {
                                                   // Examples: a facet holding only "ClubMaster" gives
                                                   // NotSelected then Positive. An empty facet list
                                                   // gives only NotSelected. A facet of "NotKnown" and
                                                   // "ClubMaster" gives NotSelected, Negative,
                                                   // Positive. A value that appears twice adds its
                                                   // option twice.
                                                   InternalBuildAdminFilterItem(items, selectedAdminFacets, positiveTitle, negativeTitle, state);
                                               }
                                               else
                                               {
                                                   // With no admin facet in the chosen dictionary, both
                                                   // options are offered, Positive before Negative.
                                                   items.Add(new FilterItem
                                                             {
                                                                 Title = positiveTitle,
                                                                 Item = FilterSingleSelectionState.Positive,
                                                                 IsSelected = state.AdminPermissions == FilterSingleSelectionState.Positive
                                                             });

                                                   items.Add(new FilterItem
                                                             {
                                                                 Title = negativeTitle,
                                                                 Item = FilterSingleSelectionState.Negative,
                                                                 IsSelected = state.AdminPermissions == FilterSingleSelectionState.Negative
                                                             });
                                               }

                                               // Unlike the centres query, this list is built
                                               // before it is returned. Its IsSelected flags
                                               // reflect the state at the time the fetcher ran.
                                               return items;
                                           }
                   };
        }

        /// <summary>
        /// The Key ties this folder to the reducer branch that sets MembershipSubscriptions from
        /// the chosen Item.
        /// </summary>
        public static FilterFolder Subscriptions(
            string title,
            string notSelectedTitle,
            string positiveTitle,
            string negativeTitle)
        {
            // The reducer ignores a selection with no item for this key, so the previous
            // subscription value stays in place.
            return new SingleSelectFilterFolder
                   {
                       Title = title,
                       Key = TeamMembersFilterState.MembershipSubscriptionField,
                       ItemSourceFetcher = filterState =>
                                           {
                                               // Any other state type, or null, throws before a
                                               // list is built.
                                               if (filterState is not TeamMembersFilterState state)
                                               {
                                                   throw new ArgumentException(
                                                       AppResources.TeamMemberFilter_FilterItem_ArgumentNullException);
                                               }

                                               // Unlike admin permissions, this list ignores the
                                               // facets and always offers all three options.
                                               var items = new List<FilterItem>
                                                           {
                                                               new ()
                                                               {
                                                                   // Each option compares the same state field to a
                                                                   // different value, so at most one of the three is
                                                                   // marked selected.
                                                                   Title = notSelectedTitle,
                                                                   Item = FilterSingleSelectionState.NotSelected,
                                                                   IsSelected = state.MembershipSubscriptions ==
                                                                                FilterSingleSelectionState.NotSelected
                                                               },
                                                               new ()
                                                               {
                                                                   Title = positiveTitle,
                                                                   Item = FilterSingleSelectionState.Positive,
                                                                   IsSelected = state.MembershipSubscriptions == FilterSingleSelectionState.Positive
                                                               },
                                                               new ()
                                                               {
                                                                   Title = negativeTitle,
                                                                   Item = FilterSingleSelectionState.Negative,
                                                                   IsSelected = state.MembershipSubscriptions == FilterSingleSelectionState.Negative
                                                               }
                                                           };

                                               return items;
                                           }
                   };
        }

        /// <summary>
        /// The four titles map, in order, to Primary, AccountsPayablePrimary, Secondary and
        /// AccountsPayableSecondary; note that invoicePrimaryContactTypeTitle labels
        /// AccountsPayablePrimary. The keyContactRoles list is captured and later filtered against
        /// the key contact role facet.
        /// </summary>
        public static FilterFolder Contacts(
            string title,
            string primaryContactTypeTitle,
            string invoicePrimaryContactTypeTitle,
            string secondaryContactTypeTitle,
            string accountsPayableContactTypeTitle,
            List<KeyContactRole> keyContactRoles)
        {
            // Items in this folder hold ContactType values, which the reducer reads back with
            // Cast<ContactType> under ContactTypeField.
            return new MultiSelectFilterFolder
                   {
                       Title = title,
                       Key = TeamMembersFilterState.ContactTypeField,
                       ItemSourceFetcher = filterState =>
                                           {
                                               // The type check runs before any item is built, so a
                                               // wrong state type throws ArgumentException.
                                               if (filterState is not TeamMembersFilterState state)
                                                   throw new ArgumentException(
                                                       AppResources.TeamMemberFilter_FilterItem_ArgumentNullException);

                                               // The full set of four is built first. It serves
                                               // both as the lookup source for the facet matching
                                               // below and as the result when no facet is found.
                                               var items = BuildContactTypes(
                                                   state,
                                                   primaryContactTypeTitle,
                                                   invoicePrimaryContactTypeTitle,
                                                   secondaryContactTypeTitle,
                                                   accountsPayableContactTypeTitle);

                                               // Starts empty, so a facet that matches no contact
                                               // type returns an empty list instead of the full
                                               // set.
                                               var facetItems = new List<FilterItem>();
                                               // The facet set is chosen on whether any contact
                                               // type is selected, but the lookup reads the key
                                               // contact role facet, not the contact type key.
                                               var hasSelectedValues = state.ContactTypes.Count > 0;
                                               // As with centres, an empty current dictionary falls
                                               // back to the initial one even when no contact type
                                               // is selected.
                                               var facets =
                                                   !hasSelectedValues && ((FilterState)state).CurrentFacetState.Count != 0
                                                       ? ((FilterState)state).CurrentFacetState
                                                       : ((FilterState)state).InitialFacetState;

                                               // The facet values are role ids as strings, and each
                                               // is matched to a contact type whose integer value
                                               // equals that id; roles with no matching contact
                                               // type are dropped.
                                               if (facets.TryGetValue(TeamMembersFilterState.KeyContactRoleField, out var selectedKyesContactRoles))
                                               {
                                                   // Matching uses each role's Id in string form, and
                                                   // the result follows the order of keyContactRoles,
                                                   // not the facet. For example, a role with Id 2 is
                                                   // kept when the facet holds "2" and dropped when it
                                                   // does not.
                                                   var filteredKeyContactRoles =
                                                       keyContactRoles.Where(k => selectedKyesContactRoles.Contains(k.Id.ToString()));

                                                   // A role is turned into an item only if some
                                                   // ContactType has an integer value equal to its Id.
                                                   foreach (var filteredKeyContactRole in filteredKeyContactRoles)
                                                   {
                                                       // Item is unboxed as ContactType, so every item
                                                       // built by BuildContactTypes must hold a
                                                       // ContactType.
                                                       var existingContactType = items.Find(f => (int)(ContactType)f.Item == filteredKeyContactRole.Id);

                                                       // Find returns null when no contact type has that
                                                       // value, and such roles are skipped.
                                                       if (existingContactType is not null)
                                                       {
                                                           // The same FilterItem instance from items is added,
                                                           // not a copy. Two kept roles with the same Id would
                                                           // add that item twice.
                                                           facetItems.Add(existingContactType);
                                                       }
                                                   }

                                                   // When the facet is present, only the matching
                                                   // contact types are returned, which may be an empty
                                                   // list.
                                                   return facetItems;
                                               }

                                               // Reached only when the chosen dictionary has no key
                                               // contact role entry; then all four contact types
                                               // are offered.
                                               return items;
                                           }
                   };
        }

        /// <summary>
        /// The Key links this folder to the reducer branch that sets NetworkDevices. As there, a
        /// selection without an item leaves the earlier value unchanged.
        /// </summary>
        public static FilterFolder Devices(string title, string notSelectedTitle, string positiveTitle, string negativeTitle)
        {
            // Like subscriptions, this list always offers all three options and ignores the
            // facets.
            return new SingleSelectFilterFolder
                   {
                       Title = title,
                       Key = TeamMembersFilterState.NetworkDevicesField,
                       ItemSourceFetcher = filterState =>
                                           {
                                               // A state of any other type, or null, stops the
                                               // fetcher here with an ArgumentException.
                                               if (filterState is not TeamMembersFilterState state)
                                               {
                                                   throw new ArgumentException(
                                                       AppResources.TeamMemberFilter_FilterItem_ArgumentNullException);
                                               }

                                               // The options come in a fixed order: NotSelected,
                                               // Positive, Negative. Since each compares
                                               // NetworkDevices to a different value, no more than
                                               // one is selected.
                                               var items = new List<FilterItem>
                                                           {
                                                               new ()
                                                               {
                                                                   Title = notSelectedTitle,
                                                                   Item = FilterSingleSelectionState.NotSelected,
                                                                   IsSelected = state.NetworkDevices == FilterSingleSelectionState.NotSelected
                                                               },
                                                               new ()
                                                               {
                                                                   Title = positiveTitle,
                                                                   Item = FilterSingleSelectionState.Positive,
                                                                   IsSelected = state.NetworkDevices == FilterSingleSelectionState.Positive
                                                               },
                                                               new ()
                                                               {
                                                                   Title = negativeTitle,
                                                                   Item = FilterSingleSelectionState.Negative,
                                                                   IsSelected = state.NetworkDevices == FilterSingleSelectionState.Negative
                                                               }
                                                           };

                                               // A new list is returned on each call, so changes
                                               // made to it by a caller do not carry over to later
                                               // fetches.
                                               return items;
                                           }
                   };
        }

        /// <summary>
        /// Only admin permissions use this check; any value other than NotSelected counts as a
        /// selection.
        /// </summary>
        private static bool HasSelectedValue(TeamMembersFilterState state)
        {
            return state.AdminPermissions != FilterSingleSelectionState.NotSelected;
        }

        /// <summary>
        /// Adds the positive option for a ClubMaster facet and the negative option for a NotKnown
        /// facet, in the order the facet lists them; values that do not parse or are other roles
        /// are skipped.
        /// </summary>
        private static void InternalBuildAdminFilterItem(
            List<FilterItem> filterItems,
            List<string> facetsRoles,
            string positiveTitle,
            string negativeTitle,
            TeamMembersFilterState state)
        {
            // Options are added in facet order, so the facet decides whether Positive or Negative
            // comes first after NotSelected. An empty facet list adds nothing.
            foreach (string role in facetsRoles)
            {
                // TryParse also accepts numeric strings, so a facet value given as a number maps
                // to the role with that value.
                if (Enum.TryParse(role, out ContactProfileRole profileRoleId))
                {
                    switch (profileRoleId)
                    {
                        // ClubMaster maps to the Positive option, which is labelled with
                        // positiveTitle.
                        case ContactProfileRole.ClubMaster:
                            filterItems.Add(new FilterItem
                                            {
                                                Title = positiveTitle, Item = FilterSingleSelectionState.Positive, IsSelected = state.AdminPermissions == FilterSingleSelectionState.Positive
                                            });
                            break;
                        // NotKnown maps to the Negative option, which is labelled with
                        // negativeTitle.
                        case ContactProfileRole.NotKnown:
                            filterItems.Add(new FilterItem
                                            {
                                                Title = negativeTitle,
                                                Item = FilterSingleSelectionState.Negative,
                                                IsSelected = state.AdminPermissions == FilterSingleSelectionState.Negative
                                            });
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds all four contact type options in a fixed order, each marked as selected if the
        /// state already holds it.
        /// </summary>
        private static List<FilterItem> BuildContactTypes(
            TeamMembersFilterState state,
            string primaryContactTypeTitle,
            string invoicePrimaryContactTypeTitle,
            string secondaryContactTypeTitle,
            string accountsPayableContactTypeTitle)
        {
            // Order here is Primary, AccountsPayablePrimary, Secondary, AccountsPayableSecondary.
            // The facet filtering in Contacts searches this list with Find, so each Item must stay
            // a ContactType for the unboxing cast there to work.
            var items = new List<FilterItem>
                        {
                            new ()
                            {
                                Title = primaryContactTypeTitle, Item = ContactType.Primary, IsSelected = state.ContactTypes.Contains(ContactType.Primary)
                            },
                            new ()
                            {
                                Title = invoicePrimaryContactTypeTitle,
                                Item = ContactType.AccountsPayablePrimary,
                                IsSelected = state.ContactTypes.Contains(ContactType.AccountsPayablePrimary)
                            },
                            new ()
                            {
                                Title = secondaryContactTypeTitle,
                                Item = ContactType.Secondary,
                                IsSelected = state.ContactTypes.Contains(ContactType.Secondary)
                            },
                            new ()
                            {
                                Title = accountsPayableContactTypeTitle,
                                Item = ContactType.AccountsPayableSecondary,
                                IsSelected = state.ContactTypes.Contains(ContactType.AccountsPayableSecondary)
                            }
                        };

            // A new list is built on each call. Contacts can therefore return a filtered subset
            // without changing the full set that a later fetch builds.
            return items;
        }
    }
}
