/*
 * Tracks a key-contacts filter made of selected countries and contact types, and reports how many
 * of each are chosen, keyed by folder name. Copy gives a new state whose lists are separate from
 * this one's, though the country and contact type items themselves are shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Core.Common.Filters;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.Models.Contacts;
using GalroNex.Pantheon.Core.Domain.Models.Networks;
using GalroNex.Pantheon.Models.Constants;

namespace GalroNex.Pantheon.Core.Team.Models
{
    public class KeyContactsFilterState : FilterState
    {
        public KeyContactsFilterState()
        {
            Locations = new List<Country>();
            ContactTypes = new List<ContactType>();
        }

        public List<Country> Locations { get; set; }

        public List<ContactType> ContactTypes { get; set; }

        /// <summary>
        /// Rebuilt on each read; the keys come from FoldersKeys by position, so both lists must
        /// keep the same order.
        /// </summary>
        public override Dictionary<string, int> FolderFiltersApplied => new Dictionary<string, int>()
        {
            [FoldersKeys[0]] = Locations.Count,
            [FoldersKeys[1]] = ContactTypes.Count
        };

        public override List<string> FoldersKeys => new List<string>
        {
            StringConstants.Folders.LocationCSV,
            StringConstants.Folders.ContactTypes
        };

        public override FilterState Copy()
        {
            return new KeyContactsFilterState()
            {
                Locations = new List<Country>(Locations),
                ContactTypes = new List<ContactType>(ContactTypes)
            };
        }
    }
}
