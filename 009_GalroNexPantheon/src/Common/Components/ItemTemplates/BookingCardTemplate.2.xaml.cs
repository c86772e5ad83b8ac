using GalroNex.Pantheon.Models.Models.Home;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Common.Components.ItemTemplates
{
    [Preserve( AllMembers = true )]
    public sealed partial class BookingCardTemplate : BaseBookingItemTemplate
    {
        /// <summary>
        /// Bindable int defaulting to 0, so no peek area until a value is set. No validation or
        /// coercion is supplied, so negative values reach OnPeekAreaPaddingPropertyChanged
        /// unchanged; the handler runs only when the value actually differs.
        /// </summary>
        public static readonly BindableProperty PeekAreaPaddingProperty = BindableProperty.Create( propertyName: nameof( PeekAreaPadding ),
                                                                returnType: typeof( int ),
                                                                declaringType: typeof( BookingCardTemplate ),
                                                                defaultValue: default( int ),
                                                                defaultBindingMode: BindingMode.OneWay,
                                                                validateValue: null,
                                                                propertyChanged: OnPeekAreaPaddingPropertyChanged,
                                                                propertyChanging: null,
                                                                coerceValue: null,
                                                                defaultValueCreator: null );

        /// <summary>
        /// Always marks the booking as selected. A null booking is not rejected and yields (null,
        /// true).
        /// </summary>
        private static (BookingItemModel, bool) ToSelectedBooking( BookingItemModel bookingItem )
        {
            return ( bookingItem, true );
        }
    }
}
