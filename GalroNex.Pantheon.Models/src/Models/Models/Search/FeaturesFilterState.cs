/*
 * Tracks selected features as filter state and reports their count under the single localized
 * Features folder key.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Filters;
using Language = GalroNex.Pantheon.Models.Resources.Strings;

namespace GalroNex.Pantheon.Models.Models.Search;

public sealed class FeaturesFilterState : FilterState
{
    public FeaturesFilterState()
    {
        SelectedFeatures = new();
    }

    public List<string> SelectedFeatures { get; set; }
    
    public override Dictionary<string, int> FolderFiltersApplied => new() { [FoldersKeys[0]] = SelectedFeatures.Count };
    
    public override List<string> FoldersKeys =>
        new()
        {
            Language.Features,
        };
    
    /// <summary>
    /// Copies the list itself, so changing the copy's selections leaves this state's list
    /// unchanged.
    /// </summary>
    public override FilterState Copy() => new FeaturesFilterState
    {
        SelectedFeatures = new(SelectedFeatures),
    };
}
