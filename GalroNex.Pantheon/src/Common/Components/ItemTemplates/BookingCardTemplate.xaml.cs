/*
 * Sizes a booking card from a bindable padding value: a positive padding sets the card's requested
 * width to the main page's width minus that padding.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class BookingCardTemplate : BaseBookingItemTemplate
    {
        /// <summary>
        /// Defaults to 0, so the card keeps its layout width until a positive padding is bound or
        /// set.
        /// </summary>
        public static readonly BindableProperty PeekAreaPaddingProperty = BindableProperty.Create(
            nameof(PeekAreaPadding),
            typeof(int),
            typeof(BookingCardTemplate),
            0,
            BindingMode.Default,
            null,
            OnPeekAreaPaddingPropertyChanged);

        public BookingCardTemplate()
        {
            InitializeComponent();
        }

        public int PeekAreaPadding
        {
            get { return (int)GetValue(PeekAreaPaddingProperty); }
            set { SetValue(PeekAreaPaddingProperty, value); }
        }

        private static void OnPeekAreaPaddingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            BookingCardTemplate bookingCardTemplate = bindable as BookingCardTemplate;


            if(bookingCardTemplate != null)
            {
                if(newValue is int)
                {
                    int padding = (int)newValue;

                    // Zero or negative padding leaves WidthRequest unchanged, so setting 0 later
                    // does not undo an earlier width.
                    if(padding > 0)
                    {
                        // Page width is read only when padding changes; for example, 400 wide with
                        // padding 40 gives 360.
                        bookingCardTemplate.WidthRequest = Xamarin.Forms.Application.Current.MainPage.Width - padding;
                    }
                }
            }
        }
    }
}
