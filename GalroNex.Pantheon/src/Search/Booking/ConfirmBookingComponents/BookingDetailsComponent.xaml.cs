/*
 * Holds booking-confirmation data, such as the centre, reservation and time slot, plus two
 * commands, as properties on a Grid. Each property wraps GetValue and SetValue with its own
 * bindable property key. A parent can therefore set a property directly or through a data binding,
 * and Xamarin.Forms raises change notifications when a value changes.
 */
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.Booking.ConfirmBookingComponents
{
    public sealed partial class BookingDetailsComponent : Grid
    {
        public BookingDetailsComponent()
        {
            // Loads the component's XAML layout; it must run before any child view declared there
            // is used.
            InitializeComponent();
        }

        public Centre Centre
        {
            // The cast throws if a value of another type was stored under this key; the same holds
            // for every reference-typed getter below.
            get => (Centre)GetValue(CentreProperty);
            set => SetValue(CentreProperty, value);
        }

        public string ReferenceNumber
        {
            get => (string)GetValue(ReferenceNumberProperty);
            set => SetValue(ReferenceNumberProperty, value);
        }

        public ICommand OpenCentreMapCommand
        {
            // The component only stores this command; what it does is decided by whoever assigns
            // it, and the same goes for the calendar command.
            get => (ICommand)GetValue(OpenCentreMapCommandProperty);
            set => SetValue(OpenCentreMapCommandProperty, value);
        }

        public ICommand AddToCalendarCommand
        {
            get => (ICommand)GetValue(AddToCalendarCommandProperty);
            set => SetValue(AddToCalendarCommandProperty, value);
        }

        public WorkspaceAvailability ReservationWorkspace
        {
            get => (WorkspaceAvailability)GetValue(ReservationWorkspaceProperty);
            set => SetValue(ReservationWorkspaceProperty, value);
        }

        public string MeetingHost
        {
            get => (string)GetValue(MeetingHostProperty);
            set => SetValue(MeetingHostProperty, value);
        }

        public string BillingHost
        {
            get => (string)GetValue(BillingHostProperty);
            set => SetValue(BillingHostProperty, value);
        }

        public string PurchaseOrderReference
        {
            get => (string)GetValue(PurchaseOrderReferenceProperty);
            set => SetValue(PurchaseOrderReferenceProperty, value);
        }

        public TimeSlot TimeSlot
        {
            get => (TimeSlot)GetValue(TimeSlotProperty);
            set => SetValue(TimeSlotProperty, value);
        }

        public DateTime EndDate
        {
            // This unboxes, so the stored value must be a DateTime; a null stored here makes the
            // getter throw.
            get => (DateTime)GetValue(EndDateProperty);
            set => SetValue(EndDateProperty, value);
        }

        public string PeopleText
        {
            get => (string)GetValue(PeopleTextProperty);
            set => SetValue(PeopleTextProperty, value);
        }

        public ReservationModel Reservation
        {
            get => (ReservationModel)GetValue(ReservationProperty);
            set => SetValue(ReservationProperty, value);
        }
    }
}
