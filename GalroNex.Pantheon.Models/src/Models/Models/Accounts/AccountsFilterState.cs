/*
 * Tracks the account list's filter choices, the chosen locations and products, on top of the base
 * facet state, and reports how many are chosen in each filter folder.
 */
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Filters;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.StaticReferences;
using System.Collections.Generic;
using static Xamarin.Forms.Application;

namespace GalroNex.Pantheon.Models.Models.Accounts
{
    public sealed class AccountsFilterState : FilterState
    {
        public AccountsFilterState()
        {
            // The lists start empty so the counts in FolderFiltersApplied read zero rather than
            // failing on null.
            Locations = new List<CentreBase>();
            Products = new List<MembershipProgrammeLabel>();
        }

        public List<CentreBase> Locations { get; set; }

        public List<MembershipProgrammeLabel> Products { get; set; }

        /// <summary>
        /// Rebuilt on each read from FoldersKeys, so index 0 must stay Locations and index 1
        /// Products; with two locations and no products it yields Locations: 2, Products: 0.
        /// Setting either list to null makes this throw.
        /// </summary>
        public override Dictionary<string, int> FolderFiltersApplied =>
           new Dictionary<string, int>
           {
               [FoldersKeys[0]] = Locations.Count,
               [FoldersKeys[1]] = Products.Count
           };

        /// <summary>
        /// nameof yields the member names, so the keys are the strings "Locations" and "Products",
        /// and a new list is built on every read.
        /// </summary>
        public override List<string> FoldersKeys
        {
            get
            {
                var foldersKeys = new List<string>();

                foldersKeys.Add($"{nameof(ResourceConstants.Locations)}");
                foldersKeys.Add($"{nameof(ResourceConstants.Products)}");

                return foldersKeys;
            }
        }

        /// <summary>
        /// The lists and dictionaries are new, but the facet value lists, the option lists and the
        /// items inside them are shared with the source, so changing one of them changes both states.
        /// </summary>
        public override FilterState Copy()
        {
            return new AccountsFilterState
            {
                Locations = new List<CentreBase>(Locations),
                Products = new List<MembershipProgrammeLabel>(Products),
                InitialFacetState = new Dictionary<string, List<string>>(InitialFacetState),
                CurrentFacetState = new Dictionary<string, List<string>>(CurrentFacetState),
                AvailableOptions = new Dictionary<string, List<FilterItem>>(AvailableOptions)
            };
        }
    }
}
