// NavigationItemTemplate: the menu row of MyProfilePage, AdminMenuPage, InviteAttendeesPage and ManageBookingNavigationItemComponent.
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.ItemTemplates
{
    public partial class NavigationItemTemplate : Grid
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(NavigationItemTemplate));

        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(NavigationItemTemplate));

        public NavigationItemTemplate()
        {
            InitializeComponent();
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }
}
