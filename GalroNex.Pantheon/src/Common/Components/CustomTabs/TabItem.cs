using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.CustomTabs
{
    /// <summary>
    /// One tab of a TabHostView; the host sets IsSelected.
    /// </summary>
    public abstract class TabItem : ContentView
    {
        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(TabItem), false);

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }
    }
}
