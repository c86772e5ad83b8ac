/*
 * Describes one navigation bar button as bindable data: automation id, icon, title, command,
 * visibility and an initials flag. Its enabled state follows the command: assigning a Command
 * reads CanExecute(null) at once and subscribes to CanExecuteChanged, and replacing the command
 * unsubscribes from the old one first. A non-blank title clears the icon, but an icon set after
 * the title stays.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.NavigationBar
{
    public sealed class ToolbarItem : BindableObject
    {
        public static readonly BindableProperty AutomationIdProperty =
            BindableProperty.Create(nameof(AutomationId), typeof(string), typeof(ToolbarItem), default(string));

        public static readonly BindableProperty IconSourceProperty =
            BindableProperty.Create(nameof(IconSource), typeof(ImageSource), typeof(ToolbarItem), default(ImageSource));

        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(ToolbarItem), default(string),
                propertyChanged: TitlePropertyChanged);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ToolbarItem), default(ICommand),
                propertyChanged: CommandPropertyChanged);

        public static readonly BindableProperty IsVisibleProperty =
            BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(ToolbarItem), true);

        public static readonly BindableProperty IsInitialsToolbarItemProperty =
            BindableProperty.Create(nameof(IsInitialsToolbarItem), typeof(bool), typeof(ToolbarItem), false);

        /// <summary>
        /// A plain field rather than a bindable property, so it raises PropertyChanged itself; it
        /// starts true so an item without a command is enabled.
        /// </summary>
        private bool _isEnabled = true;

        public string AutomationId
        {
            get { return (string)GetValue(AutomationIdProperty); }
            set { SetValue(AutomationIdProperty, value); }
        }

        public ImageSource IconSource
        {
            get { return (ImageSource)GetValue(IconSourceProperty); }
            set { SetValue(IconSourceProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                // Raised on every assignment, even when the value is unchanged.
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        public bool IsInitialsToolbarItem
        {
            get { return (bool)GetValue(IsInitialsToolbarItemProperty); }
            set { SetValue(IsInitialsToolbarItemProperty, value); }
        }

        /// <summary>
        /// Public so it can be attached to CanExecuteChanged; with no command the last IsEnabled
        /// value is kept.
        /// </summary>
        public void CommandCanExecuteChanged(object sender, EventArgs e)
        {
            if (Command is null)
            {
                return;
            }

            // The command is always queried with a null parameter.
            IsEnabled = Command.CanExecute(null);
        }

        private static void CommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var toolbarItem = (ToolbarItem)bindable;

            // Detaching the old command stops its later CanExecuteChanged events from toggling
            // this item.
            if (oldValue != null)
            {
                ((ICommand)oldValue).CanExecuteChanged -= toolbarItem.CommandCanExecuteChanged;
            }

            if (newValue != null)
            {
                var command = (ICommand)newValue;

                // Read now because the subscription only reacts to later changes; setting Command
                // to null skips this and leaves IsEnabled at its last value.
                toolbarItem.IsEnabled = command.CanExecute(null);
                command.CanExecuteChanged += toolbarItem.CommandCanExecuteChanged;
            }
        }

        private static void TitlePropertyChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            var toolbarItem = (ToolbarItem)bindable;

            // A whitespace-only title such as "  " keeps the icon, and clearing the title never
            // restores an icon already removed.
            if (!string.IsNullOrWhiteSpace(toolbarItem.Title))
            {
                toolbarItem.IconSource = null;
            }
        }
    }
}
