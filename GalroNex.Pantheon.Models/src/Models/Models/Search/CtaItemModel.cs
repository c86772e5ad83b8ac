/*
 * Describes a tappable call-to-action item whose ICommand runs on tap; a copy constructor builds a
 * new item from an existing one.
 */
using System.Windows.Input;

namespace GalroNex.Pantheon.Models.Models.Search;

public sealed class CtaItemModel
{
    public CtaItemModel()
    {
    }

    /// <summary>
    /// Copies every property except SortOrder, so the new item starts at 0; TapCommand is shared by
    /// reference, not cloned.
    /// </summary>
    public CtaItemModel(CtaItemModel model)
    {
        Id = model.Id;
        Image = model.Image;
        Label = model.Label;
        TapCommand = model.TapCommand;
        IsRedirectVisible = model.IsRedirectVisible;
    }

    public string Id { get; set; }

    public string Image { get; set; }

    public string Label { get; set; }

    public ICommand TapCommand { get; set; }
    
    public int SortOrder { get; set; }
    
    public bool IsRedirectVisible { get; set; }
}
