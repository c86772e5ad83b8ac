/*
 * Builds in code the card shown for each upcoming booking on the centre management page. It is a
 * BookingCardTemplate whose display properties are bound to fields of the booking item set as its
 * binding context. Tapping a card runs the page view model's SelectUpcomingBookingCommand.
 * Converters are looked up in the page's resources first, then the application's.
 */
using Xamarin.Forms;
using GalroNex.Pantheon.Common.Components.ItemTemplates;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    using Application = Xamarin.Forms.Application;

    public sealed partial class ManageCentrePage : BaseContentPage<ManageCentrePageViewModel>
    {
        /// <summary>
        /// Each call creates a new card with its own date and time converters, so no card shares
        /// converter state with another.
        /// </summary>
        private object LoadDataTemplate()
        {
            var item = new BookingCardTemplate();
            if (item.StyleId == null)
            {
                item.StyleId = "item";
            }

            item.SetBinding(BaseBookingItemTemplate.TitleProperty, new Binding("Name"));
            item.Padding = new Thickness(16d, 10d);
            item.AutomationId = "UpcommingBookingView";

            item.SetBinding(BaseBookingItemTemplate.BookedByProperty, new Binding("Contact.PersonalName")
            {
                FallbackValue = "",
                Converter = GetConverterResource("PersonalNameConverter"),
                ConverterParameter = PersonalNameFormat.FullName
            });

            item.SetBinding(BaseBookingItemTemplate.BookingSaleStatusProperty, new Binding("SaleStatus"));
            // The source is the page, so the path resolves against the page's view model rather
            // than the booking item the card is bound to.
            item.SetBinding(BaseBookingItemTemplate.CommandProperty, new Binding("BindingContext.SelectUpcomingBookingCommand", source: this));

            var dateConverter = new DateTimeConverter
            {
                ShowTodayTomorrowString = true,
                Date = true,
                Day = true
            };
            item.SetBinding(BaseBookingItemTemplate.DateProperty, new Binding("StartDate", converter: dateConverter));

            item.SetValue(BaseBookingItemTemplate.IsRecentBookingProperty, false);
            item.SetBinding(BaseBookingItemTemplate.IsSeatsVisibleProperty, new Binding("ShowSeats"));
            item.SetBinding(BaseBookingItemTemplate.LocationProperty, new Binding("Location"));
            item.SetBinding(BaseBookingItemTemplate.NumberOfOccupantsProperty, new Binding("NumberOfOccupants"));
            item.SetValue(BookingCardTemplate.PeekAreaPaddingProperty, 32);
            item.SetBinding(BaseBookingItemTemplate.RefNumberProperty, new Binding("ReferenceNumber"));
            item.SetBinding(BaseBookingItemTemplate.SeatsProperty, new Binding("Seats"));

            var timeConverter = new DateTimeConverter();
            // A time range needs the end as well as the start, so EndDate is bound to the card's
            // own binding context and follows whichever booking the card shows.
            timeConverter.SetBinding(DateTimeConverter.EndDateProperty, new Binding("BindingContext.EndDate", source: item));
            timeConverter.Date = false;
            timeConverter.SetValue(DateTimeConverter.TimeRangeProperty, true);
            item.SetBinding(BaseBookingItemTemplate.TimeProperty, new Binding("StartDate", converter: timeConverter));

            return item;
        }

        /// <summary>
        /// Page resources take precedence over application resources with the same key; if neither
        /// has the key, null is returned and the binding runs without a converter.
        /// </summary>
        private IValueConverter GetConverterResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (IValueConverter)value;
            }

            object appValue = null;
            // The null-conditional operators leave appValue null when there is no current
            // application or resource dictionary.
            Application.Current?.Resources?.TryGetValue(key, out appValue);
            return (IValueConverter)appValue;
        }
    }
}
