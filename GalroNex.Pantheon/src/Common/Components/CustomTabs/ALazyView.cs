using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.CustomTabs
{
    /// <summary>
    /// A view that builds its content only when LoadView is called (a ViewSwitcher calls it when
    /// its tab is first selected).
    /// </summary>
    public abstract class ALazyView : ContentView, ILazyView
    {
        public static readonly BindableProperty AccentColorProperty =
            BindableProperty.Create(nameof(AccentColor), typeof(Color), typeof(ALazyView), Color.Accent);

        public Color AccentColor
        {
            get => (Color)GetValue(AccentColorProperty);
            set => SetValue(AccentColorProperty, value);
        }

        public bool IsLoaded { get; set; }

        public abstract void LoadView();
    }
}
