/*
 * A Xamarin.Forms view that loads its markup in the constructor and exposes one bindable boolean,
 * whose wrapper property reads and writes the registered BindableProperty.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.ReviewBooking
{
    public sealed partial class BookingSlotsView : ContentView
    {
        public BookingSlotsView()
        {
            InitializeComponent();
        }

        public bool IsMultipleSlotsAdded
        {
            get => (bool)GetValue(IsMultipleSlotsAddedProperty);
            set => SetValue(IsMultipleSlotsAddedProperty, value);
        }

        /// <summary>
        /// Registered under the wrapper's name with default false, so XAML bindings can target it.
        /// </summary>
        public static readonly BindableProperty IsMultipleSlotsAddedProperty =
            BindableProperty.Create(
                nameof(IsMultipleSlotsAdded),
                typeof(bool),
                typeof(BookingSlotsView),
                default(bool));
    }
}
