/*
 * Observable model of one filter group with a key, title, count of applied filters and a
 * more-options flag. Only FilterCount raises change notifications, and HasMoreOptions starts true.
 */
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Common.Filters;

public class FilterFolder : ObservableObject
{
    private string key;
    private string title;
    private int count;
    private bool hasMoreOptions = true;

    public string Key
    {
        get => this.key;
        set => this.key = value;
    }

    public string Title
    {
        get => this.title;
        set => this.title = value;
    }

    public int FilterCount
    {
        get => this.count;
        set => this.SetProperty(ref this.count, value);
    }

    public bool HasMoreOptions
    {
        get => this.hasMoreOptions;
        set => this.hasMoreOptions = value;
    }
}
