/*
 * One selectable feature option in a filter list, with an id, a name and a selection flag.
 */
namespace GalroNex.Pantheon.Models.Models.Search;

public sealed class CentreFeatureFilterOptions
{
    public string Id { get; set; }

    public string Name { get; set; }

    public bool IsSelected { get; set; }
}
