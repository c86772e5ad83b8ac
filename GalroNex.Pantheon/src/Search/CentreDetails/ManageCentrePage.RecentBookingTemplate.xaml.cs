/*
 * Builds the data template that shows each recent booking as a booking card on the centre
 * management page. Card properties bind to the booking item, while commands bind to the page's
 * view model. Resources are looked up on the page first, then on the application.
 */
using GalroNex.Pantheon.Common.Components.ItemTemplates;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    using Application = Xamarin.Forms.Application;

	public sealed partial class ManageCentrePage : BaseContentPage<ManageCentrePageViewModel>
	{
		/// <summary>
		/// The factory lambda runs once per rendered booking, so each card gets its own converters
		/// and bindings.
		/// </summary>
		private DataTemplate CreateRecentBookingTemplate()
		{
			return new DataTemplate(() =>
			{
				var item = new BookingCardTemplate();

				item.SetBinding(BaseBookingItemTemplate.TitleProperty, new Binding("Name"));
				item.SetValue(Layout.PaddingProperty, new Thickness(16d, 10d));
				item.AutomationId = "RecentBookingView";
				// The empty fallback is shown when the path can't resolve, for example when
				// Contact is null.
				item.SetBinding(BaseBookingItemTemplate.BookedByProperty, new Binding("Contact.PersonalName")
				{
					Converter = FindResource<IValueConverter>("PersonalNameConverter"),
					ConverterParameter = PersonalNameFormat.FullName,
					FallbackValue = ""
				});
				item.SetBinding(BaseBookingItemTemplate.BookingSaleStatusProperty, new Binding("SaleStatus"));
				item.SetBinding(BaseBookingItemTemplate.CanBeModifiedProperty, new Binding("CanBeModified"));
				// The source is the page, so the command comes from the page's view model rather
				// than from the booking item, which is the card's own context.
				item.SetBinding(BaseBookingItemTemplate.CommandProperty, new Binding("BindingContext.SelectRecentBookingCommand", source: this));
				item.SetBinding(BaseBookingItemTemplate.DateProperty, new Binding("StartDate")
				{
					Converter = new DateTimeConverter
					{
						ShowTodayTomorrowString = true,
						Date = true,
						Day = true
					}
				});
				item.SetValue(BaseBookingItemTemplate.IsRecentBookingProperty, true);
				item.SetBinding(BaseBookingItemTemplate.IsSeatsVisibleProperty, new Binding("ShowSeats"));
				item.SetBinding(BaseBookingItemTemplate.LocationProperty, new Binding("Location"));
				item.SetBinding(BaseBookingItemTemplate.NumberOfOccupantsProperty, new Binding("NumberOfOccupants"));
				item.SetValue(BookingCardTemplate.PeekAreaPaddingProperty, 32);
				item.SetBinding(BaseBookingItemTemplate.RebookCommandProperty, new Binding("BindingContext.RebookBookingCommand", source: this));
				// The "." path passes the whole booking item as the rebook parameter.
				item.SetBinding(BaseBookingItemTemplate.RebookCommandParameterProperty, new Binding("."));
				item.SetBinding(BaseBookingItemTemplate.RefNumberProperty, new Binding("ReferenceNumber"));
				item.SetBinding(BaseBookingItemTemplate.SeatsProperty, new Binding("Seats"));

				// Each card needs its own converter because EndDate is bound to that card's
				// booking; a shared one would carry a single end date across all cards.
				var timeConverter = new DateTimeConverter();
				timeConverter.SetBinding(DateTimeConverter.EndDateProperty, new Binding("BindingContext.EndDate", source: item));
				timeConverter.Date = false;
				timeConverter.SetValue(DateTimeConverter.TimeRangeProperty, true);
				item.SetBinding(BaseBookingItemTemplate.TimeProperty, new Binding("StartDate")
				{
					Converter = timeConverter
				});

				return item;
			});
		}

		/// <summary>
		/// Page resources win over application resources. The application lookup has no missing-key
		/// check, and a value of the wrong type fails the cast.
		/// </summary>
		private T FindResource<T>(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
			{
				return (T)value;
			}

			return (T)Application.Current.Resources[key];
		}
	}
}
