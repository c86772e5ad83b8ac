/*
 * Plain item holding a title, a label and an icon string.
 */
namespace GalroNex.Pantheon.Models.Models.Search;

public class IconLabelItem
{
    public string Title { get; set; }
    
    public string Label { get; set; }

    public string Icon { get; set; }
}
