/*
 * An abstract Xamarin.Forms content view that holds the details of one booking as bindable
 * properties, for derived views and XAML bindings to set and read. Each CLR property is a thin
 * wrapper that calls GetValue or SetValue on a static BindableProperty registered with
 * BaseBookingView as owner. The values live in the view's bindable property store rather than in
 * fields, so bindings and change notifications work for them. Strings and commands default to
 * null, the two flags default to false, and the status defaults to default(SaleStatus).
 */
using System.Windows.Input;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Home.Models;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Home.Components
{
    public abstract class BaseBookingView : ContentView
    {
        #region Protected Constructors

        /// <summary>
        /// The constructor is protected, so only derived views can create an instance. It adds
        /// nothing to the base ContentView construction.
        /// </summary>
        protected BaseBookingView()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// A general command slot, separate from RebookCommand. It has no parameter property of its
        /// own in this class.
        /// </summary>
        public ICommand Command
        {
            // The cast is unchecked here, but SetValue rejects values that do not match the
            // registered return type, so the stored value can be cast back.
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        /// <summary>
        /// A typed value rather than display text, so derived views can choose how to present each
        /// status.
        /// </summary>
        public SaleStatus BookingSaleStatus
        {
            get => (SaleStatus)GetValue(BookingSaleStatusProperty);
            set => SetValue(BookingSaleStatusProperty, value);
        }

        public string RefNumber
        {
            get => (string)GetValue(RefNumberProperty);
            set => SetValue(RefNumberProperty, value);
        }

        public string Location
        {
            get => (string)GetValue(LocationProperty);
            set => SetValue(LocationProperty, value);
        }

        /// <summary>
        /// Date and Time are already formatted strings. This class does no parsing or formatting,
        /// and each is null until it is set.
        /// </summary>
        public string Date
        {
            get => (string)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        public string Time
        {
            get => (string)GetValue(TimeProperty);
            set => SetValue(TimeProperty, value);
        }

        public string Seats
        {
            get => (string)GetValue(SeatsProperty);
            set => SetValue(SeatsProperty, value);
        }

        public string NumberOfOccupants
        {
            get => (string)GetValue(NumberOfOccupantsProperty);
            set => SetValue(NumberOfOccupantsProperty, value);
        }

        public string BookedBy
        {
            get => (string)GetValue(BookedByProperty);
            set => SetValue(BookedByProperty, value);
        }

        /// <summary>
        /// Unboxing to bool cannot fail on null, because the registration supplies false as the
        /// default.
        /// </summary>
        public bool IsRecentBooking
        {
            get => (bool)GetValue(IsRecentBookingProperty);
            set => SetValue(IsRecentBookingProperty, value);
        }

        public bool IsSeatsVisible
        {
            get => (bool)GetValue(IsSeatsVisibleProperty);
            set => SetValue(IsSeatsVisibleProperty, value);
        }

        /// <summary>
        /// Unlike Command, this slot is typed to BookingItemModel, and RebookCommandParameter holds
        /// the model meant for it.
        /// </summary>
        public IAsyncCommand<BookingItemModel> RebookCommand
        {
            get => (IAsyncCommand<BookingItemModel>)GetValue(RebookCommandProperty);
            set => SetValue(RebookCommandProperty, value);
        }

        /// <summary>
        /// This class only stores the parameter and never passes it to RebookCommand itself.
        /// </summary>
        public BookingItemModel RebookCommandParameter
        {
            get => (BookingItemModel)GetValue(RebookCommandParameterProperty);
            set => SetValue(RebookCommandParameterProperty, value);
        }
        #endregion

        #region BindableProperties

        /// <summary>
        /// nameof ties each registered name to its wrapper property, so a rename keeps them in
        /// sync. XAML also relies on each field name being the property name plus "Property".
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(BaseBookingView), default(ICommand));

        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(BaseBookingView), default(string));

        /// <summary>
        /// The default is whatever default(SaleStatus) yields for that type.
        /// </summary>
        public static readonly BindableProperty BookingSaleStatusProperty =
            BindableProperty.Create(nameof(BookingSaleStatus), typeof(SaleStatus), typeof(BaseBookingView), default(SaleStatus));

        public static readonly BindableProperty RefNumberProperty =
            BindableProperty.Create(nameof(RefNumber), typeof(string), typeof(BaseBookingView), default(string));

        public static readonly BindableProperty LocationProperty =
            BindableProperty.Create(nameof(Location), typeof(string), typeof(BaseBookingView), default(string));

        public static readonly BindableProperty DateProperty =
            BindableProperty.Create(nameof(Date), typeof(string), typeof(BaseBookingView), default(string));

        public static readonly BindableProperty TimeProperty =
            BindableProperty.Create(nameof(Time), typeof(string), typeof(BaseBookingView), default(string));

        public static readonly BindableProperty SeatsProperty =
            BindableProperty.Create(nameof(Seats), typeof(string), typeof(BaseBookingView), default(string));

        public static readonly BindableProperty NumberOfOccupantsProperty =
            BindableProperty.Create(nameof(NumberOfOccupants), typeof(string), typeof(BaseBookingView), default(string));

        public static readonly BindableProperty BookedByProperty =
            BindableProperty.Create(nameof(BookedBy), typeof(string), typeof(BaseBookingView), default(string));

        /// <summary>
        /// The false defaults here are what keep the bool getters from ever unboxing null.
        /// </summary>
        public static readonly BindableProperty IsRecentBookingProperty =
            BindableProperty.Create(nameof(IsRecentBooking), typeof(bool), typeof(BaseBookingView), false);

        public static readonly BindableProperty IsSeatsVisibleProperty =
            BindableProperty.Create(nameof(IsSeatsVisible), typeof(bool), typeof(BaseBookingView), false);

        /// <summary>
        /// The registered type is the generic IAsyncCommand&lt;BookingItemModel&gt;, so a plain
        /// ICommand cannot be stored in this property.
        /// </summary>
        public static readonly BindableProperty RebookCommandProperty =
            BindableProperty.Create(nameof(RebookCommand), typeof(IAsyncCommand<BookingItemModel>), typeof(BaseBookingView), default(IAsyncCommand<BookingItemModel>));

        public static readonly BindableProperty RebookCommandParameterProperty =
            BindableProperty.Create(nameof(RebookCommandParameter), typeof(BookingItemModel), typeof(BaseBookingView), default(BookingItemModel));


        #endregion


    }
}
