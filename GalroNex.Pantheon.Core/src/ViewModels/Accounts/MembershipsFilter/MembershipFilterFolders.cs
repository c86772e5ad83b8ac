/*
 * Builds the filter folders for a memberships filter screen: five multi-select folders (types,
 * plans, brands, contacts, regions) and one checkbox for showing only the user's own memberships.
 * Each folder's Key is the name of a MembershipsFilterState property, and MembershipFilterReducer
 * matches actions on that same string, so the two must stay in step. A folder does not hold its
 * selection; its fetchers read it from the current state each time they are called, marking an
 * option selected when its id appears in that state's list. Fetchers given a state of any other
 * type throw ArgumentException.
 */
using GalroNex.Pantheon.Core.ViewModels.Filters.Checkbox;
using GalroNex.Pantheon.Core.ViewModels.Filters.MultiSelect;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Membership;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.MembershipsFilter
{
    public static class MembershipFilterFolders
    {
        /// <summary>
        /// The type list is kept in the closure and enumerated again by Count and by every fetch,
        /// so a lazily built sequence would be re-evaluated each time.
        /// </summary>
        public static FilterFolder Type(string title, IEnumerable<TypeFilter> types)
        {
            return new MultiSelectFilterFolder()
            {
                Title = title,
                Key = nameof(MembershipsFilterState.Types),
                ItemSourceFetcher = (f) =>
                {
                    if (!(f is MembershipsFilterState membershipState))
                    {
                        throw new ArgumentException(nameof(f));
                    }

                    // Matching is by Id, not by reference, so a type object rebuilt from storage
                    // still shows as selected. Each option scans the selected list, so cost grows
                    // with options times selections.
                    return types.Select(f => new FilterItem() { Title = f.Name, Item = f, IsSelected = membershipState.Types.Select((f) => f.Id).Contains(f.Id) });
                },
                HasMoreOptions = types.Count() > 1,
            };
        }

        public static FilterFolder Plan(string title, IEnumerable<PlanFilter> plans)
        {
            return new MultiSelectFilterFolder()
            {
                Title = title,
                Key = nameof(MembershipsFilterState.Plans),
                ItemSourceFetcher = (f) =>
                {
                    if (!(f is MembershipsFilterState membershipState))
                    {
                        throw new ArgumentException(nameof(f));
                    }

                    // Same id-based selection as the types folder, against the state's Plans list.
                    return plans.Select(f => new FilterItem() { Title = f.Name, Item = f, IsSelected = membershipState.Plans.Select((f) => f.Id).Contains(f.Id) });
                },
                HasMoreOptions = plans.Count() > 1,
            };
        }

        public static FilterFolder Brand(string title, IEnumerable<BrandFilter> brands)
        {
            return new MultiSelectFilterFolder()
            {
                Title = title,
                Key = nameof(MembershipsFilterState.Brands),
                ItemSourceFetcher = (f) =>
                {
                    if (!(f is MembershipsFilterState membershipState))
                    {
                        throw new ArgumentException(nameof(f));
                    }

                    // Unlike the other folders, the label comes from Description rather than Name.
                    return brands.Select(f => new FilterItem() { Title = f.Description, Item = f, IsSelected = membershipState.Brands.Select((f) => f.Id).Contains(f.Id) });
                },
                HasMoreOptions = brands.Count() > 1,
            };
        }

        public static FilterFolder Contact(string title, IEnumerable<ContactFilter> contacts)
        {
            return new MultiSelectFilterFolder()
            {
                Title = title,
                Key = nameof(MembershipsFilterState.Contacts),
                ItemSourceFetcher = (f) =>
                {
                    if (!(f is MembershipsFilterState membershipState))
                    {
                        throw new ArgumentException(nameof(f));
                    }

                    // Contacts are matched by ContactId, and the label is the full personal name
                    // formatted with the translator's current culture.
                    return contacts.Select(f => new FilterItem() { Title = f.PersonalName.ToString(Models.Models.Common.PersonName.PersonalNameFormat.FullName, Core.Common.Utils.Translator.Instance.CurrentCultureInfo), Item = f, IsSelected = membershipState.Contacts.Select((f) => f.ContactId).Contains(f.ContactId) });
                },
                IsReadOnlyFetcher = (f) =>
                {
                    // While the "my memberships only" checkbox is on, the reducer forces the
                    // contact list to just the user's own contact, so the folder is made read-only
                    // for that time.
                    if (!(f is MembershipsFilterState membershipState))
                    {
                        throw new ArgumentException(nameof(f));
                    }

                    return membershipState.ShowMyMembershipsOnly;
                },
                HasMoreOptions = contacts.Count() > 1,
            };
        }

        public static FilterFolder Region(string title, IEnumerable<RegionFilter> regions)
        {
            return new MultiSelectFilterFolder()
            {
                Title = title,
                Key = nameof(MembershipsFilterState.Regions),
                ItemSourceFetcher = (f) =>
                {
                    if (!(f is MembershipsFilterState membershipState))
                    {
                        throw new ArgumentException(nameof(f));
                    }

                    // Regions follow the same pattern, matched by Id against the state's Regions
                    // list.
                    return regions.Select(f => new FilterItem() { Title = f.Name, Item = f, IsSelected = membershipState.Regions.Select((f) => f.Id).Contains(f.Id) });
                },
                HasMoreOptions = regions.Count() > 1,
            };
        }

        /// <summary>
        /// isChecked only sets the initial display; CheckboxSelector reads the live value back from
        /// the state.
        /// </summary>
        public static FilterFolder ShowMyMembershipsOption(string title, bool isChecked)
        {
            return new CheckboxFilter()
            {
                Title = title,
                Key = nameof(MembershipsFilterState.ShowMyMembershipsOnly),
                IsCheckboxChecked = isChecked,
                CheckboxSelector = (f) =>
                {
                    if (!(f is MembershipsFilterState membershipState))
                    {
                        throw new ArgumentException(nameof(f));
                    }

                    return membershipState.ShowMyMembershipsOnly;
                }
            };
        }
    }
}
