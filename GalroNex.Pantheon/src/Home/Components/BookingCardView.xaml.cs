/*
 * Gives a booking card a bindable integer padding; a positive padding sets the card's requested
 * width to the main page's current width minus that padding.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Home.Components
{
    using Application = Xamarin.Forms.Application;

    public partial class BookingCardView : BaseBookingView
    {
        public BookingCardView() : base()
        {
            InitializeComponent();
        }

        public int PeekAreaPadding
        {
            get => (int)GetValue(PeekAreaPaddingProperty);
            set => SetValue(PeekAreaPaddingProperty, value);
        }

        private static void OnPeekAreaPaddingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Ignores the change unless the target is this view and the new value is an int.
            if (bindable is BookingCardView bookingView && newValue is int padding)
            {
                // Zero or negative padding leaves the current width request unchanged.
                if (padding > 0)
                {
                    // For a 400-wide page with padding 40, the width request becomes 360; it is
                    // not recomputed if the page resizes later.
                    bookingView.WidthRequest = Application.Current.MainPage.Width - padding;
                }
            }
        }
    }
}
