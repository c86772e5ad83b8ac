/*
 * Abstract filter state whose subclasses supply folder keys, per-folder applied counts and
 * copying; SetFacets sorts incoming facets into either a baseline or a current snapshot.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalroNex.Pantheon.Models.Filters
{
    public abstract class FilterState
    {
        public abstract FilterState Copy();
        
        public int FiltersApplied => FolderFiltersApplied.Values.Sum();

        public abstract Dictionary<string, int> FolderFiltersApplied { get; }

        public Dictionary<string, List<string>> InitialFacetState { get; set; } = new Dictionary<string, List<string>>();
        public Dictionary<string, List<string>> CurrentFacetState { get; set; } = new Dictionary<string, List<string>>();

        public Dictionary<string, List<FilterItem>> AvailableOptions { get; set; } = new Dictionary<string, List<FilterItem>>();

        public abstract List<string> FoldersKeys { get; }

        public virtual void SetFacets(Dictionary<string, List<string>> facets)
        {
            // Facets become the baseline only when zero filters are applied and the baseline is
            // empty: counts {a:0,b:0} sum to 0, so the first facets become InitialFacetState and
            // later calls go to CurrentFacetState.
            if (FiltersApplied == 0 && InitialFacetState?.Count == 0)
            {
                InitialFacetState = facets;
            }
            else
            {
                CurrentFacetState = facets;
            }
        }
    }
}
