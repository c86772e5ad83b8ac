// HeaderNoCloseView: a page header with a title and an optional warning mark, and no close button, used by its caller (CallAnsweringSettingsPage).
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Views
{
    public partial class HeaderNoCloseView : ContentView
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(HeaderNoCloseView), null);

        public static readonly BindableProperty IsWarningVisibleProperty =
            BindableProperty.Create(nameof(IsWarningVisible), typeof(bool), typeof(HeaderNoCloseView), false);

        public HeaderNoCloseView()
        {
            InitializeComponent();
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public bool IsWarningVisible
        {
            get => (bool)GetValue(IsWarningVisibleProperty);
            set => SetValue(IsWarningVisibleProperty, value);
        }
    }
}
