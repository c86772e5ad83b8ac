using System.Collections.Generic;
using System.Windows.Input;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Team.Views
{
    /// <summary>
    /// Base of the team member cards (MemberCardView, PersonalCardView): the values their XAML
    /// binds through x:Reference itemView.
    /// </summary>
    public class BaseMemberCardView : Grid
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(BaseMemberCardView));

        public static readonly BindableProperty ContactIdProperty =
            BindableProperty.Create(nameof(ContactId), typeof(string), typeof(BaseMemberCardView));

        public static readonly BindableProperty FullNameProperty =
            BindableProperty.Create(nameof(FullName), typeof(string), typeof(BaseMemberCardView));

        public static readonly BindableProperty InitialsProperty =
            BindableProperty.Create(nameof(Initials), typeof(string), typeof(BaseMemberCardView));

        public static readonly BindableProperty PhotoUrlProperty =
            BindableProperty.Create(nameof(PhotoUrl), typeof(string), typeof(BaseMemberCardView),
                propertyChanged: (bindable, oldValue, newValue) => bindable.SetValue(AreInitialsVisiblePropertyKey, string.IsNullOrEmpty((string)newValue)));

        private static readonly BindablePropertyKey AreInitialsVisiblePropertyKey =
            BindableProperty.CreateReadOnly(nameof(AreInitialsVisible), typeof(bool), typeof(BaseMemberCardView), true);

        public static readonly BindableProperty AreInitialsVisibleProperty = AreInitialsVisiblePropertyKey.BindableProperty;

        public static readonly BindableProperty IsPillVisibleProperty =
            BindableProperty.Create(nameof(IsPillVisible), typeof(bool), typeof(BaseMemberCardView));

        public static readonly BindableProperty IsMenuVisibleProperty =
            BindableProperty.Create(nameof(IsMenuVisible), typeof(bool), typeof(BaseMemberCardView));

        public static readonly BindableProperty MenuItemsProperty =
            BindableProperty.Create(nameof(MenuItems), typeof(IEnumerable<ActionMenuItem>), typeof(BaseMemberCardView));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public string ContactId
        {
            get => (string)GetValue(ContactIdProperty);
            set => SetValue(ContactIdProperty, value);
        }

        public string FullName
        {
            get => (string)GetValue(FullNameProperty);
            set => SetValue(FullNameProperty, value);
        }

        public string Initials
        {
            get => (string)GetValue(InitialsProperty);
            set => SetValue(InitialsProperty, value);
        }

        public string PhotoUrl
        {
            get => (string)GetValue(PhotoUrlProperty);
            set => SetValue(PhotoUrlProperty, value);
        }

        /// <summary>True while there is no photo, so the initials show in its place.</summary>
        public bool AreInitialsVisible => (bool)GetValue(AreInitialsVisibleProperty);

        public bool IsPillVisible
        {
            get => (bool)GetValue(IsPillVisibleProperty);
            set => SetValue(IsPillVisibleProperty, value);
        }

        public bool IsMenuVisible
        {
            get => (bool)GetValue(IsMenuVisibleProperty);
            set => SetValue(IsMenuVisibleProperty, value);
        }

        public IEnumerable<ActionMenuItem> MenuItems
        {
            get => (IEnumerable<ActionMenuItem>)GetValue(MenuItemsProperty);
            set => SetValue(MenuItemsProperty, value);
        }
    }
}
