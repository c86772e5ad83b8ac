/*
 * Holds the country and contact-type selections of the key contacts filter, and reports how many
 * items are chosen in each of its two folders.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;

namespace GalroNex.Pantheon.Models.Models.Team
{
    public sealed class KeyContactsFilterState : FilterState
    {
        public KeyContactsFilterState()
        {
            Locations = new List<Country>();
            ContactTypes = new List<ContactType>();
        }
        public List<Country> Locations { get; set; }
        public List<ContactType> ContactTypes { get; set; }
        /// <summary>
        /// Built fresh on each read: FoldersKeys[0] maps to the Locations count and FoldersKeys[1]
        /// to the ContactTypes count, so both lists must keep the same order.
        /// </summary>
        public override Dictionary<string, int> FolderFiltersApplied => new Dictionary<string, int>
        {
            [FoldersKeys[0]] = Locations.Count,
            [FoldersKeys[1]] = ContactTypes.Count
        };

        public override List<string> FoldersKeys => new List<string>
        {
            Resources.AppResources.Countries,
            Resources.AppResources.ContactTypes,
        };

        /// <summary>
        /// The new lists hold the same element references, so adding to or removing from the copy
        /// leaves this instance's lists unchanged.
        /// </summary>
        public override FilterState Copy()
        {
            return new KeyContactsFilterState
            {
                Locations = new List<Country>(Locations),
                ContactTypes = new List<ContactType>(ContactTypes),
            };
        }
    }
}
