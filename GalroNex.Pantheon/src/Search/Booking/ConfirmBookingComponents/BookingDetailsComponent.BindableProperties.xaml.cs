/*
 * Declares the bindable properties through which a booking-details Grid receives centre,
 * reference, reservation, workspace, time-slot, host, billing, purchase-order, end-date and people
 * data plus map and calendar commands, and loads its XAML layout at runtime. Each property is
 * registered once, statically, on the type. The loader sets the bookingDetailsComponent field,
 * which stays unassigned until the loader runs.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;

namespace GalroNex.Pantheon.Search.Booking.ConfirmBookingComponents
{
    public sealed partial class BookingDetailsComponent : Grid
    {
        /// <summary>
        /// Every registration here passes a null default value and TwoWay as the default binding
        /// mode, so a value the component sets flows back to a bound source. None passes
        /// validation, changed, changing, coercion or default-creator callbacks. The name string is
        /// the property name reported in change notifications.
        /// </summary>
        public static readonly BindableProperty CentreProperty = BindableProperty.Create("Centre", typeof(Centre), typeof(BookingDetailsComponent), null, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty ReferenceNumberProperty = BindableProperty.Create("ReferenceNumber", typeof(string), typeof(BookingDetailsComponent), null, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty OpenCentreMapCommandProperty = BindableProperty.Create("OpenCentreMapCommand", typeof(ICommand), typeof(BookingDetailsComponent), null, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty AddToCalendarCommandProperty = BindableProperty.Create("AddToCalendarCommand", typeof(ICommand), typeof(BookingDetailsComponent), null, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty ReservationWorkspaceProperty = BindableProperty.Create("ReservationWorkspace", typeof(WorkspaceAvailability), typeof(BookingDetailsComponent), null, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty MeetingHostProperty = BindableProperty.Create("MeetingHost", typeof(string), typeof(BookingDetailsComponent), null, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty BillingHostProperty = BindableProperty.Create("BillingHost", typeof(string), typeof(BookingDetailsComponent), null, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty PurchaseOrderReferenceProperty = BindableProperty.Create("PurchaseOrderReference", typeof(string), typeof(BookingDetailsComponent), null, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty TimeSlotProperty = BindableProperty.Create("TimeSlot", typeof(TimeSlot), typeof(BookingDetailsComponent), null, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty ReservationProperty = BindableProperty.Create("Reservation", typeof(ReservationModel), typeof(BookingDetailsComponent), null, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty EndDateProperty = BindableProperty.Create("EndDate", typeof(DateTime), typeof(BookingDetailsComponent), null, BindingMode.TwoWay, null, null, null, null, null);

        public static readonly BindableProperty PeopleTextProperty = BindableProperty.Create("PeopleText", typeof(string), typeof(BookingDetailsComponent), null, BindingMode.TwoWay, null, null, null, null, null);

        /// <summary>
        /// Builds the component's visual tree from its XAML at runtime, then looks up the named
        /// root element.
        /// </summary>
        private void __InitComponentRuntime()
        {
            // Parses the XAML tied to this type and applies it to this instance, creating the
            // child elements and registering their x:Name values in a name scope.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml<BookingDetailsComponent>(this, typeof(global::GalroNex.Pantheon.Search.Booking.ConfirmBookingComponents.BookingDetailsComponent));
            // Runs after the load because the lookup searches the name scope that the load
            // creates. The Grid it finds is stored in the bookingDetailsComponent field.
            bookingDetailsComponent = this.FindByName<global::Xamarin.Forms.Grid>("bookingDetailsComponent");
        }
    }
}
