/*
 * Defines a reusable Grid-based item that is configured entirely from outside through five
 * bindable properties: a command, an enabled flag, a label text, an info-icon visibility flag and
 * a tooltip text. Each CLR property only reads or writes its registered BindableProperty, so
 * values from data binding, styles or code share one store and raise the usual property-changed
 * notifications.
 */
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking.ConfirmBookingComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ManageBookingNavigationItemComponent : Grid
    {
        /// <summary>
        /// Registered with the IAsyncCommand type and no default value, so it stays null until a
        /// binding or caller supplies a command.
        /// </summary>
        public static readonly BindableProperty NavigationItemCommandProperty = BindableProperty.Create(
            nameof(NavigationItemCommand), typeof(IAsyncCommand), typeof(ManageBookingNavigationItemComponent));

        /// <summary>
        /// The default of false means the item starts disabled unless something sets it to true.
        /// </summary>
        public static readonly BindableProperty IsNavigationItemEnabledProperty = BindableProperty.Create(
            nameof(IsNavigationItemEnabled), typeof(bool), typeof(ManageBookingNavigationItemComponent), false);

        public static readonly BindableProperty NavigationItemTextProperty = BindableProperty.Create(
            nameof(NavigationItemText), typeof(string), typeof(ManageBookingNavigationItemComponent));

        /// <summary>
        /// The default of false keeps the info icon hidden until it is explicitly enabled.
        /// </summary>
        public static readonly BindableProperty IsInfoIconVisibleProperty = BindableProperty.Create(
            nameof(IsInfoIconVisible), typeof(bool), typeof(ManageBookingNavigationItemComponent), false);

        public static readonly BindableProperty InfoTooltipTextProperty = BindableProperty.Create(
            nameof(InfoTooltipText), typeof(string), typeof(ManageBookingNavigationItemComponent));

        public ManageBookingNavigationItemComponent()
        {
            // Loads the compiled XAML layout, which has to happen before any named child elements
            // are used.
            InitializeComponent();
        }

        public IAsyncCommand NavigationItemCommand
        {
            get => (IAsyncCommand)GetValue(NavigationItemCommandProperty);
            set => SetValue(NavigationItemCommandProperty, value);
        }

        public bool IsNavigationItemEnabled
        {
            get => (bool)GetValue(IsNavigationItemEnabledProperty);
            set => SetValue(IsNavigationItemEnabledProperty, value);
        }

        public string NavigationItemText
        {
            get => (string)GetValue(NavigationItemTextProperty);
            set => SetValue(NavigationItemTextProperty, value);
        }

        public bool IsInfoIconVisible
        {
            get => (bool)GetValue(IsInfoIconVisibleProperty);
            set => SetValue(IsInfoIconVisibleProperty, value);
        }

        public string InfoTooltipText
        {
            get => (string)GetValue(InfoTooltipTextProperty);
            set => SetValue(InfoTooltipTextProperty, value);
        }
    }
}
