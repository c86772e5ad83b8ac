// NavigationItemTemplate: the menu row of MyProfilePage, AdminMenuPage, InviteAttendeesPage, ManageBookingNavigationItemComponent and FilterFoldersPopupPage.
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.ItemTemplates
{
    public partial class NavigationItemTemplate : Grid
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(NavigationItemTemplate));

        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(NavigationItemTemplate));

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(NavigationItemTemplate));

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(NavigationItemTemplate), Color.Default,
            // Set on the text label only when given, so the label's style colour stays otherwise.
            propertyChanged: (bindable, oldValue, newValue) => ((NavigationItemTemplate)bindable).textLabel.TextColor = (Color)newValue);

        public static readonly BindableProperty BadgeTextProperty = BindableProperty.Create(nameof(BadgeText), typeof(string), typeof(NavigationItemTemplate));

        public static readonly BindableProperty IsBadgeVisibleProperty = BindableProperty.Create(nameof(IsBadgeVisible), typeof(bool), typeof(NavigationItemTemplate), false);

        public static readonly BindableProperty IsBottomBorderVisibleProperty = BindableProperty.Create(nameof(IsBottomBorderVisible), typeof(bool), typeof(NavigationItemTemplate), false);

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

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        /// <summary>Short text shown in a badge before the arrow (FilterFoldersPopupPage: the folder's filter count).</summary>
        public string BadgeText
        {
            get => (string)GetValue(BadgeTextProperty);
            set => SetValue(BadgeTextProperty, value);
        }

        public bool IsBadgeVisible
        {
            get => (bool)GetValue(IsBadgeVisibleProperty);
            set => SetValue(IsBadgeVisibleProperty, value);
        }

        public bool IsBottomBorderVisible
        {
            get => (bool)GetValue(IsBottomBorderVisibleProperty);
            set => SetValue(IsBottomBorderVisibleProperty, value);
        }
    }
}
