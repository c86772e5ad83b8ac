/*
 * Tracks a team-members filter: lists of selected centres and contact types plus three
 * single-choice settings, all starting empty or NotSelected. FolderFiltersApplied turns them into
 * a count per folder keyed by FoldersKeys, and Copy produces a separate snapshot that also carries
 * the facet state held by the base type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Domain.Models.Networks;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Core.Team.Models
{
    public class TeamMembersFilterState : FilterState
    {
        public TeamMembersFilterState()
        {
            Centres = new List<int>();
            AdminPermissions = FilterSingleSelectionState.NotSelected;
            ContactTypes = new List<ContactType>();
            MembershipSubscriptions = FilterSingleSelectionState.NotSelected;
            NetworkDevices = FilterSingleSelectionState.NotSelected;
        }

        public List<int> Centres { get; set; }

        public FilterSingleSelectionState AdminPermissions { get; set; }

        public List<ContactType> ContactTypes { get; set; }

        public FilterSingleSelectionState MembershipSubscriptions { get; set; }

        public FilterSingleSelectionState NetworkDevices { get; set; }

        /// <summary>
        /// A single-choice setting counts as 1 once it is anything but NotSelected. For example,
        /// two centres and an admin permission choice with nothing else give Centres 2,
        /// AdminPermissions 1 and 0 for the other three folders.
        /// </summary>
        public override Dictionary<string, int> FolderFiltersApplied => new Dictionary<string, int>
        {
            [FoldersKeys[0]] = Centres.Count,
            [FoldersKeys[1]] = AdminPermissions == FilterSingleSelectionState.NotSelected ? 0 : 1,
            [FoldersKeys[2]] = ContactTypes.Count,
            [FoldersKeys[3]] = MembershipSubscriptions == FilterSingleSelectionState.NotSelected ? 0 : 1,
            [FoldersKeys[4]] = NetworkDevices == FilterSingleSelectionState.NotSelected ? 0 : 1
        };

        public override List<string> FoldersKeys => new List<string>
        {
            StringConstants.Folders.Centres,
            StringConstants.Folders.AdminPermissions,
            StringConstants.Folders.ContactTypes,
            StringConstants.Folders.MembershipSubscriptions,
            StringConstants.Folders.NetworkDevices
        };

        public override FilterState Copy()
        {
            // Lists and facet dictionaries are copied so later edits to either state's collections
            // do not reach the other, but the string lists inside the facet dictionaries stay
            // shared.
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
