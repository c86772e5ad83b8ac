/*
 * Selectable option in a filter list, pairing a display title with any payload object. Only
 * IsSelected raises change notifications, so bindings follow selection toggles.
 */
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.Filters;

public class FilterItem : ObservableObject
{
    private string title;
    private object item;
    private bool selected;

    public string Title
    {
        get => this.title;
        set => this.title = value;
    }

    public object Item
    {
        get => this.item;
        set => this.item = value;
    }

    public bool IsSelected
    {
        get => this.selected;
        set => this.SetProperty(ref this.selected, value);
    }
}
