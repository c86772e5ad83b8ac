using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CenterTitleView : ContentView
    {
        public static readonly BindableProperty CenterNameProperty =
            BindableProperty.Create(nameof(CenterName), typeof(string), typeof(CenterTitleView));

        public static readonly BindableProperty LocationProperty =
            BindableProperty.Create(nameof(Location), typeof(string), typeof(CenterTitleView));

        public CenterTitleView()
        {
            InitializeComponent();
        }

        public string CenterName
        {
            get => (string)GetValue(CenterNameProperty);
            set => SetValue(CenterNameProperty, value);
        }

        public string Location
        {
            get => (string)GetValue(LocationProperty);
            set => SetValue(LocationProperty, value);
        }
    }
}
