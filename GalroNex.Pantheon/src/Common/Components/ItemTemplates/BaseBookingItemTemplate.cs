/*
 * Defines an abstract base for views that show one booking, exposing its text, flags and commands
 * as Xamarin.Forms bindable properties so a derived template's layout can bind to them. Each
 * public property is a thin wrapper that reads and writes its matching static BindableProperty
 * through GetValue and SetValue, so the values live in the bindable object's property store and
 * not in fields. Every property binds one way from the source, and all but the sale status default
 * to null or false until a binding or caller sets them.
 */
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Home;

namespace GalroNex.Pantheon.Common.Components.ItemTemplates
{
    /// <summary>
    /// The class is abstract and draws nothing itself, so a subclass must supply the visual content
    /// that binds to these properties.
    /// </summary>
    public abstract class BaseBookingItemTemplate : ContentView
    {
        /// <summary>
        /// Protected and empty, so only subclasses can create instances, and each subclass builds
        /// its own content.
        /// </summary>
        protected BaseBookingItemTemplate()
        {
        }

        #region Public Properties
        /// <summary>
        /// Plain ICommand for the row's main action, held separately from RebookCommand so the two
        /// actions can be bound independently.
        /// </summary>
        public ICommand Command
        {
            // The getter casts whatever is stored, so a binding that pushes a value of another
            // type fails here when the property is read.
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public SaleStatus BookingSaleStatus
        {
            get { return (SaleStatus)GetValue(BookingSaleStatusProperty); }
            set { SetValue(BookingSaleStatusProperty, value); }
        }

        public string RefNumber
        {
            get { return (string)GetValue(RefNumberProperty); }
            set { SetValue(RefNumberProperty, value); }
        }

        public string Location
        {
            get { return (string)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        /// <summary>
        /// Date, Time, Seats and NumberOfOccupants are strings, so any formatting of dates or
        /// counts happens before the value reaches this view.
        /// </summary>
        public string Date
        {
            get { return (string)GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }

        public string Time
        {
            get { return (string)GetValue(TimeProperty); }
            set { SetValue(TimeProperty, value); }
        }

        public string Seats
        {
            get { return (string)GetValue(SeatsProperty); }
            set { SetValue(SeatsProperty, value); }
        }

        public string NumberOfOccupants
        {
            get { return (string)GetValue(NumberOfOccupantsProperty); }
            set { SetValue(NumberOfOccupantsProperty, value); }
        }

        public string BookedBy
        {
            get { return (string)GetValue(BookedByProperty); }
            set { SetValue(BookedByProperty, value); }
        }

        /// <summary>
        /// Unboxing to bool works on an unbound row because the registered default is false rather
        /// than null.
        /// </summary>
        public bool IsRecentBooking
        {
            get { return (bool)GetValue(IsRecentBookingProperty); }
            set { SetValue(IsRecentBookingProperty, value); }
        }

        public bool IsSeatsVisible
        {
            get { return (bool)GetValue(IsSeatsVisibleProperty); }
            set { SetValue(IsSeatsVisibleProperty, value); }
        }

        /// <summary>
        /// Typed as the Community Toolkit's async command over BookingItemModel, so a bound command
        /// must implement that exact generic interface or the cast in the getter fails.
        /// </summary>
        public IAsyncCommand<BookingItemModel> RebookCommand
        {
            get { return (IAsyncCommand<BookingItemModel>)GetValue(RebookCommandProperty); }
            set { SetValue(RebookCommandProperty, value); }
        }

        /// <summary>
        /// Holds the model to pass to RebookCommand; it is a separate property, so it stays null
        /// unless it is bound as well.
        /// </summary>
        public BookingItemModel RebookCommandParameter
        {
            get { return (BookingItemModel)GetValue(RebookCommandParameterProperty); }
            set { SetValue(RebookCommandParameterProperty, value); }
        }

        /// <summary>
        /// Defaults to false, so a row with no binding for this property reports that it cannot be
        /// modified.
        /// </summary>
        public bool CanBeModified
        {
            get { return (bool)GetValue(CanBeModifiedProperty); }
            set { SetValue(CanBeModifiedProperty, value); }
        }
        #endregion

        #region Bindable Properties
        /// <summary>
        /// Each registration passes the wrapper property's own name and this class as the declaring
        /// type; OneWay means values flow only from the binding source into the view, and setting
        /// the wrapper in code does not write back to that source.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create("Command", typeof(ICommand), typeof(BaseBookingItemTemplate), default(ICommand), BindingMode.OneWay);

        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create("Title", typeof(string), typeof(BaseBookingItemTemplate), default(string), BindingMode.OneWay);

        /// <summary>
        /// The default is SaleStatus.Undefined rather than the enum's zero value, so an unbound row
        /// reports Undefined. The getter casts straight back to SaleStatus, so the stored value must be
        /// of that type.
        /// </summary>
        public static readonly BindableProperty BookingSaleStatusProperty =
            BindableProperty.Create("BookingSaleStatus", typeof(SaleStatus), typeof(BaseBookingItemTemplate), SaleStatus.Undefined, BindingMode.OneWay);

        public static readonly BindableProperty RefNumberProperty =
            BindableProperty.Create("RefNumber", typeof(string), typeof(BaseBookingItemTemplate), default(string), BindingMode.OneWay);

        public static readonly BindableProperty LocationProperty =
            BindableProperty.Create("Location", typeof(string), typeof(BaseBookingItemTemplate), default(string), BindingMode.OneWay);

        public static readonly BindableProperty DateProperty =
            BindableProperty.Create("Date", typeof(string), typeof(BaseBookingItemTemplate), default(string), BindingMode.OneWay);

        public static readonly BindableProperty TimeProperty =
            BindableProperty.Create("Time", typeof(string), typeof(BaseBookingItemTemplate), default(string), BindingMode.OneWay);

        public static readonly BindableProperty SeatsProperty =
            BindableProperty.Create("Seats", typeof(string), typeof(BaseBookingItemTemplate), default(string), BindingMode.OneWay);

        public static readonly BindableProperty NumberOfOccupantsProperty =
            BindableProperty.Create("NumberOfOccupants", typeof(string), typeof(BaseBookingItemTemplate), default(string), BindingMode.OneWay);

        public static readonly BindableProperty BookedByProperty =
            BindableProperty.Create("BookedBy", typeof(string), typeof(BaseBookingItemTemplate), default(string), BindingMode.OneWay);

        /// <summary>
        /// IsRecentBooking defaults to false, so a row is not marked as recent unless the source
        /// sets it.
        /// </summary>
        public static readonly BindableProperty IsRecentBookingProperty =
            BindableProperty.Create("IsRecentBooking", typeof(bool), typeof(BaseBookingItemTemplate), default(bool), BindingMode.OneWay);

        /// <summary>
        /// Defaults to false, so the seats value is reported as hidden unless this flag is bound or
        /// set.
        /// </summary>
        public static readonly BindableProperty IsSeatsVisibleProperty =
            BindableProperty.Create("IsSeatsVisible", typeof(bool), typeof(BaseBookingItemTemplate), default(bool), BindingMode.OneWay);

        public static readonly BindableProperty RebookCommandProperty =
            BindableProperty.Create("RebookCommand", typeof(IAsyncCommand<BookingItemModel>), typeof(BaseBookingItemTemplate), default(IAsyncCommand<BookingItemModel>), BindingMode.OneWay);

        /// <summary>
        /// Default is null, matching the reference-type default of BookingItemModel.
        /// </summary>
        public static readonly BindableProperty RebookCommandParameterProperty =
            BindableProperty.Create("RebookCommandParameter", typeof(BookingItemModel), typeof(BaseBookingItemTemplate), default(BookingItemModel), BindingMode.OneWay);
        
        public static readonly BindableProperty CanBeModifiedProperty =
            BindableProperty.Create("CanBeModified", typeof(bool), typeof(BaseBookingItemTemplate), default(bool), BindingMode.OneWay);
        #endregion
    }
}
