/*
 * Defines the parameters of a paged membership query and the filter state behind a membership
 * list. MembershipsFilterState keeps one list of selected filters per folder (types, plans,
 * regions, contacts, brands), plus a "my memberships only" flag and a user-context contact.
 * FolderFiltersApplied pairs each entry of FoldersKeys, by position, with the count of the
 * matching list. Both the keys and the counts are rebuilt on every read. Copy gives a new state
 * whose lists can be changed without touching the source.
 */
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Booking;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Membership
{
    /// <summary>
    /// Adds membership-specific criteria to the paging of PagedRequest; the nullable members let a
    /// criterion stay unset rather than default to false or a minimum date.
    /// </summary>
    public sealed class MembershipRequest : PagedRequest
    {
        public string AccountId { get; set; }
        public string BrandId { get; set; }
        public string ClassificationId { get; set; }
        public string ContactId { get; set; }
        /// <summary>
        /// Holds the ids as one string, not as a list.
        /// </summary>
        public string EntitlementPerMonthIds { get; set; }
        public DateTime? ExpiryDateFrom { get; set; }
        public DateTime? ExpiryDateTo { get; set; }
        public string OrderBy { get; set; }
        public string RegionId { get; set; }
        public bool? ShowMyMembershipsOnly { get; set; }
        public string ContinuationToken { get; set; }
        public bool? IsActive { get; set; }
    }

    public sealed class MembershipsFilterState : FilterState
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<TypeFilter> _types;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<PlanFilter> _plans;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<RegionFilter> _regions;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<ContactFilter> _contacts;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<BrandFilter> _brands;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _showMyMembershipsOnly;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ContactFilter _userContextContact;

        /// <summary>
        /// The lists start empty so that a new state reports zero for every folder. The lists must
        /// stay non-null, since FolderFiltersApplied and Copy read each list.
        /// </summary>
        public MembershipsFilterState()
        {
            Types = new List<TypeFilter>();
            Plans = new List<PlanFilter>();
            Regions = new List<RegionFilter>();
            Contacts = new List<ContactFilter>();
            Brands = new List<BrandFilter>();
            ShowMyMembershipsOnly = false;
        }

        public List<TypeFilter> Types
        {
            get => _types;
            set => _types = value;
        }

        public List<PlanFilter> Plans
        {
            get => _plans;
            set => _plans = value;
        }

        public List<RegionFilter> Regions
        {
            get => _regions;
            set => _regions = value;
        }

        public List<ContactFilter> Contacts
        {
            get => _contacts;
            set => _contacts = value;
        }

        public List<BrandFilter> Brands
        {
            get => _brands;
            set => _brands = value;
        }

        public bool ShowMyMembershipsOnly
        {
            get => _showMyMembershipsOnly;
            set => _showMyMembershipsOnly = value;
        }

        public ContactFilter UserContextContact
        {
            get => _userContextContact;
            set => _userContextContact = value;
        }

        /// <summary>
        /// Pairing is by index, so the order in FoldersKeys decides which count each key gets. For
        /// example, with two types selected and nothing else, the Types key maps to 2 and the other
        /// four keys map to 0.
        /// </summary>
        public override Dictionary<string, int> FolderFiltersApplied =>
            new Dictionary<string, int>
            {
                { FoldersKeys[0], Types.Count },
                { FoldersKeys[1], Plans.Count },
                { FoldersKeys[2], Regions.Count },
                { FoldersKeys[3], Contacts.Count },
                { FoldersKeys[4], Brands.Count }
            };

        /// <summary>
        /// A new list is built on each read, so changing the returned list does not change the
        /// keys.
        /// </summary>
        public override List<string> FoldersKeys =>
            new List<string>
            {
                FilterStatesKeysNames.Types,
                FilterStatesKeysNames.Plans,
                FilterStatesKeysNames.Regions,
                FilterStatesKeysNames.Contacts,
                FilterStatesKeysNames.Brands
            };

        /// <summary>
        /// Each list is rebuilt from the current items, so adding or removing items in the copy
        /// leaves this state unchanged. UserContextContact is assigned as is, not rebuilt.
        /// </summary>
        public override FilterState Copy() => new MembershipsFilterState
        {
            ShowMyMembershipsOnly = ShowMyMembershipsOnly,
            Types = new List<TypeFilter>(Types),
            Plans = new List<PlanFilter>(Plans),
            Regions = new List<RegionFilter>(Regions),
            Contacts = new List<ContactFilter>(Contacts),
            Brands = new List<BrandFilter>(Brands),
            UserContextContact = UserContextContact
        };
    }
}
