/*
 * Builds the home page: the constructor loads the XAML, hides the navigation bar and binds the
 * feedback modal's submit command to the view model. A data template factory creates one booking
 * card per upcoming booking, binding its fields to a BookingItemModel and converting names and
 * dates for display. The tap command on every card comes from the page's binding context rather
 * than the card's item. RefreshData passes on to the base only while the view model reports a
 * refresh in progress, and ScrollToTop writes a trace line on platforms other than Android.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Components.ItemTemplates;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.Effects;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Home;
using System.Diagnostics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Home
{
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class HomePage : BaseContentPage<HomePageViewModel>, IScrollToTopAware
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HomePage"/> class.
        /// </summary>
        public HomePage()
        {
            InitializeComponent();
            SetNavigationNames();

            // Must follow InitializeComponent, which creates the XAML-declared modal; the
            // null-conditional skips the binding when no modal exists.
            BlazeModalView?.SetBinding(BlazeModal.SubmitDataCommandProperty, $"{Constants.BindingContext}.{nameof(HomePageViewModel.SubmitFeedbackCommand)}");
        }

        /// <summary>
        /// Set names for navigation
        /// </summary>
        private void SetNavigationNames()
        {
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void RefreshData()
        {
            // When no refresh is in progress the call returns without running the base refresh.
            if (!ViewModel.PageIsRefreshing)
                return;

            base.RefreshData();
        }

        #region Templates

        /// <summary>
        /// Creates the card shown for each upcoming booking
        /// </summary>
        private DataTemplate CreateUpcomingBookingTemplate()
        {
            // The lambda runs once per created card, so each card gets its own converters; this
            // matters because the time converter binds to that particular card's context.
            return new DataTemplate(() =>
            {
                var item = new BookingCardTemplate();

                item.SetBinding(BaseBookingItemTemplate.TitleProperty, new Binding(nameof(BookingItemModel.Name)));
                item.SetValue(Layout.PaddingProperty, new Thickness(16, 10));
                item.SetValue(Element.AutomationIdProperty, "UpcommingBookingView");

                object personalNameConverter;
                // Looks in the page's resources first and falls back to the application-wide
                // dictionary.
                if (!Resources.TryGetValue("PersonalNameConverter", out personalNameConverter))
                    personalNameConverter = Application.Current.Resources["PersonalNameConverter"];

                // The empty fallback leaves the booked-by text blank when the Contact.PersonalName
                // path cannot be resolved.
                item.SetBinding(BaseBookingItemTemplate.BookedByProperty,
                    new Binding("Contact.PersonalName", converter: (IValueConverter)personalNameConverter, converterParameter: PersonalNameFormat.FullName)
                    {
                        FallbackValue = string.Empty
                    });
                item.SetBinding(BaseBookingItemTemplate.BookingSaleStatusProperty, new Binding(nameof(BookingItemModel.SaleStatus)));
                // Using the page as source makes the path resolve against the page's view model
                // instead of the card's BookingItemModel, so all cards share one command.
                item.SetBinding(BaseBookingItemTemplate.CommandProperty, new Binding("BindingContext.SelectUpcomingBookingCommand", source: this));

                var dateConverter = new DateTimeConverter
                {
                    ShowTodayTomorrowString = true,
                    Date = true,
                    Day = true
                };
                item.SetBinding(BaseBookingItemTemplate.DateProperty, new Binding(nameof(BookingItemModel.StartDate), converter: dateConverter));
                // Fixed rather than bound: cards from this template are never shown as recent
                // bookings.
                item.SetValue(BaseBookingItemTemplate.IsRecentBookingProperty, false);
                item.SetBinding(BaseBookingItemTemplate.IsSeatsVisibleProperty, new Binding(nameof(BookingItemModel.ShowSeats)));
                item.SetBinding(BaseBookingItemTemplate.LocationProperty, new Binding(nameof(BookingItemModel.Location)));
                item.SetBinding(BaseBookingItemTemplate.NumberOfOccupantsProperty, new Binding(nameof(BookingItemModel.NumberOfOccupants)));
                item.SetValue(BookingCardTemplate.PeekAreaPaddingProperty, 32);
                item.SetBinding(BaseBookingItemTemplate.RefNumberProperty, new Binding(nameof(BookingItemModel.ReferenceNumber)));
                item.SetBinding(BaseBookingItemTemplate.SeatsProperty, new Binding(nameof(BookingItemModel.Seats)));

                var timeConverter = new DateTimeConverter();
                // Binding the converter to the card's own EndDate lets the time text show a range
                // from the item's StartDate to its EndDate.
                timeConverter.SetBinding(DateTimeConverter.EndDateProperty, new Binding("BindingContext.EndDate", source: item));
                timeConverter.Date = false;
                timeConverter.SetValue(DateTimeConverter.TimeRangeProperty, true);
                item.SetBinding(BaseBookingItemTemplate.TimeProperty, new Binding(nameof(BookingItemModel.StartDate), converter: timeConverter));

                return item;
            });
        }

        #endregion

        #region Public Methods

        public void ScrollToTop()
        {
            // On Android this method does nothing.
            if (Device.RuntimePlatform != Device.Android)
            {
                Trace.WriteLine("Firing ScrollToTheTopAsync");
            }
        }

        #endregion
    }
}
