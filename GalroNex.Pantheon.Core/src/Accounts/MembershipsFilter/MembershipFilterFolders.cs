/*
 * Builds the filter folders for a memberships filter panel: five multi-select folders (type, plan,
 * brand, contact and region) and one checkbox. Each folder keeps the caller's option list and
 * leaves building its items to a fetcher delegate. That delegate receives the current filter state
 * and requires it to be a MembershipsFilterState. It marks an option as selected when the option's
 * identifier appears in the matching selection list of that state. Because the fetchers rebuild
 * their items on every call, the selection marks follow the state passed in at that moment rather
 * than the state at construction.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Membership;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Common.PersonalName;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.Filters.MultiSelect;
using GalroNex.Pantheon.Core.ViewModels.Filters.Checkbox;

namespace GalroNex.Pantheon.Core.Accounts.MembershipsFilter
{
    public static partial class MembershipFilterFolders
    {
        /// <summary>
        /// The types sequence is enumerated here by Count and again on every fetch, so a lazily
        /// computed sequence is evaluated more than once. HasMoreOptions is true only when there
        /// are two or more types.
        /// </summary>
        public static FilterFolder Type(string title, IEnumerable<TypeFilter> types)
        {
            return new MultiSelectFilterFolder
            {
                Title = title,
                Key = GetKey(),
                ItemSourceFetcher = (FilterState f) =>
                {
                    // A null state or any other FilterState subtype fails this cast and ends in
                    // ArgumentException. Every fetcher in this class uses the same guard.
                    var filterState = f as MembershipsFilterState;

                    if (filterState == null)
                    {
                        throw new ArgumentException("Unexpected filter state type.");
                    }

                    // Selection matches by Id. For example, options with Id 3 and 7 and a state
                    // whose Types hold Id 7 give IsSelected only on the second item. The
                    // Select-Contains check rescans filterState.Types for each option.
                    return types.Select(f => new FilterItem
                    {
                        Title = f.Name,
                        Item = f,
                        IsSelected = filterState.Types.Select(typeFilter => typeFilter.Id).Contains(f.Id)
                    });
                },
                HasMoreOptions = types.Count() > 1
            };
        }

        /// <summary>
        /// Follows the same pattern as Type, but reads the selection from filterState.Plans.
        /// </summary>
        public static FilterFolder Plan(string title, IEnumerable<PlanFilter> plans)
        {
            return new MultiSelectFilterFolder
            {
                Title = title,
                Key = GetPlanFilterKey(),
                ItemSourceFetcher = (FilterState f) =>
                {
                    var filterState = f as MembershipsFilterState;

                    if (filterState == null)
                    {
                        throw new ArgumentException("Unexpected filter state type.");
                    }

                    return plans.Select(f => new FilterItem
                    {
                        Title = f.Name,
                        Item = f,
                        IsSelected = filterState.Plans.Select(typeFilter => typeFilter.Id).Contains(f.Id)
                    });
                },
                HasMoreOptions = plans.Count() > 1
            };
        }

        /// <summary>
        /// Brand items take their title from Description, not Name.
        /// </summary>
        public static FilterFolder Brand(string title, IEnumerable<BrandFilter> brands)
        {
            return new MultiSelectFilterFolder
            {
                Title = title,
                Key = GetBrandKey(),
                ItemSourceFetcher = (FilterState f) =>
                {
                    var filterState = f as MembershipsFilterState;

                    if (filterState == null)
                    {
                        throw new ArgumentException("Unexpected filter state type.");
                    }

                    return brands.Select(f => new FilterItem
                    {
                        Title = f.Description,
                        Item = f,
                        IsSelected = filterState.Brands.Select(brandFilter => brandFilter.Id).Contains(f.Id)
                    });
                },
                HasMoreOptions = brands.Count() > 1
            };
        }

        public static FilterFolder Contact(string title, IEnumerable<ContactFilter> contacts)
        {
            return new MultiSelectFilterFolder
            {
                Title = title,
                Key = GetContactFilterKey(),
                ItemSourceFetcher = (FilterState f) =>
                {
                    var filterState = f as MembershipsFilterState;

                    if (filterState == null)
                    {
                        throw new ArgumentException("Unexpected filter state type.");
                    }

                    // Contacts are matched by ContactId rather than Id. Each title is the full
                    // personal name formatted for the translator's current culture, read at fetch
                    // time.
                    return contacts.Select
                    (
                        f => new FilterItem
                        {
                            Title = f.PersonalName.ToString(PersonalNameFormat.FullName, Translator.Instance.CurrentCultureInfo),
                            Item = f,
                            IsSelected = filterState.Contacts.Select(cf => cf.ContactId).Contains(f.ContactId)
                        }
                    );
                },
                IsReadOnlyFetcher = f => false,
                HasMoreOptions = contacts.Count() > 1
            };
        }

        public static FilterFolder Region(string title, IEnumerable<RegionFilter> regions)
        {
            return new MultiSelectFilterFolder
            {
                Title = title,
                Key = GetRegionKey(),
                ItemSourceFetcher = (FilterState f) =>
                {
                    var filterState = f as MembershipsFilterState;

                    if (filterState == null)
                    {
                        throw new ArgumentException("Unexpected filter state type.");
                    }

                    return regions.Select
                    (
                        f => new FilterItem
                        {
                            Title = f.Name,
                            Item = f,
                            IsSelected = filterState.Regions.Select(r => r.Id).Contains(f.Id)
                        }
                    );
                },
                HasMoreOptions = regions.Count() > 1
            };
        }

        /// <summary>
        /// Unlike the multi-select folders, this checkbox takes its initial checked value from the
        /// caller. CheckboxSelector returns ShowMyMembershipsOnly from whatever state it is handed,
        /// after the same type check.
        /// </summary>
        public static FilterFolder ShowMyMembershipsOption(string title, bool isChecked)
        {
            return new CheckboxFilter
            {
                Title = title,
                Key = GetShowMyMembershipsKey(),
                IsCheckboxChecked = isChecked,
                CheckboxSelector = f => {
                    var filterState = f as MembershipsFilterState;

                    if (filterState == null)
                    {
                        throw new ArgumentException("Unexpected filter state type.");
                    }

                    return filterState.ShowMyMembershipsOnly;
                }
            };
        }
    }
}
