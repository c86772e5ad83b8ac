/*
 * Holds the team members list's filter choices and reports them per folder for the filter UI. The
 * two list filters count their entries, and the three single-selection filters count as one when
 * chosen. FoldersKeys fixes the folder order that FolderFiltersApplied reads by index, and Copy
 * gives a snapshot whose filter lists can be edited separately.
 */
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Enums;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Team
{
    public sealed class TeamMembersFilterState : FilterState
    {
        /// <summary>
        /// Starts with empty lists and every single selection unset, so a new state reports zero
        /// applied filters in every folder.
        /// </summary>
        public TeamMembersFilterState()
        {
            Centres = new List<int>();
            AdminPermissions = FilterSingleSelectionState.NotSelected;
            ContactTypes = new List<ContactType>();
            MembershipSubscriptions = FilterSingleSelectionState.NotSelected;
            NetworkDevices = FilterSingleSelectionState.NotSelected;
        }

        /// <summary>
        /// The facet and folder keys of the filters: each is its property's name, as FoldersKeys
        /// lists them.
        /// </summary>
        public const string CentresFacetField = nameof(Centres);
        public const string AccessPermissionsField = nameof(AdminPermissions);
        public const string ContactTypeField = nameof(ContactTypes);
        /// <summary>
        /// Resolves to the same key as ContactTypeField, so both refer to the ContactTypes folder.
        /// </summary>
        public const string KeyContactRoleField = nameof(ContactTypes);
        public const string MembershipSubscriptionField = nameof(MembershipSubscriptions);
        public const string NetworkDevicesField = nameof(NetworkDevices);

        public List<int> Centres { get; set; }

        public FilterSingleSelectionState AdminPermissions { get; set; }

        public List<ContactType> ContactTypes { get; set; }

        public FilterSingleSelectionState MembershipSubscriptions { get; set; }

        public FilterSingleSelectionState NetworkDevices { get; set; }

        public override Dictionary<string, int> FolderFiltersApplied
        {
            get
            {
                // For example, Centres holding 3 and 7 with only NetworkDevices chosen gives
                // Centres 2, NetworkDevices 1 and 0 for the rest. The indices assume FoldersKeys
                // keeps its five-entry order.
                var foldersList = new Dictionary<string, int>
                {
                    { FoldersKeys[0], Centres.Count },
                    { FoldersKeys[1], AdminPermissions == FilterSingleSelectionState.NotSelected ? 0 : 1 },
                    { FoldersKeys[2], ContactTypes.Count },
                    { FoldersKeys[3], MembershipSubscriptions == FilterSingleSelectionState.NotSelected ? 0 : 1 },
                    { FoldersKeys[4], NetworkDevices == FilterSingleSelectionState.NotSelected ? 0 : 1 }
                };

                return foldersList;
            }
        }

        public override List<string> FoldersKeys
        {
            get
            {
                // A new list is built on each read, so callers may change it without affecting
                // later reads.
                List<string> keys = new List<string>();

                keys.Add(nameof(Centres));
                keys.Add(nameof(AdminPermissions));
                keys.Add(nameof(ContactTypes));
                keys.Add(nameof(MembershipSubscriptions));
                keys.Add(nameof(NetworkDevices));

                return keys;
            }
        }

        public override FilterState Copy()
        {
            // Lists are copied, so editing the copy leaves this state untouched. The facet
            // dictionaries are new too, but their List<string> values are shared with this state.
            return new TeamMembersFilterState
            {
                Centres = new List<int>(Centres),
                AdminPermissions = AdminPermissions,
                ContactTypes = new List<ContactType>(ContactTypes),
                MembershipSubscriptions = MembershipSubscriptions,
                NetworkDevices = NetworkDevices,
                InitialFacetState = new Dictionary<string, List<string>>(InitialFacetState),
                CurrentFacetState = new Dictionary<string, List<string>>(CurrentFacetState)
            };
        }
    }
}
