/*
 * Builds the card shown for each recent booking on the home page: a BookingCardTemplate whose
 * display properties bind to fields of the booking item, while its select and rebook commands bind
 * to the view model of the element named "homePage". Two lookup helpers walk parentValues in order
 * and return the first name-scope match or the first resource hit. The resource lookup falls back
 * to application-level resources. LoadDataTemplate calls both helpers, so parentValues must
 * already hold the enclosing elements for those bindings to find their targets.
 */
#pragma warning disable

#pragma warning restore

#pragma warning disable 1591

using Xamarin.Forms;
using Xamarin.Forms.Internals;
using GalroNex.Pantheon.Common.Components.ItemTemplates;
using GalroNex.Pantheon.Common.Converters;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Home;
using GalroNex.Pantheon.Models.Models.Common.PersonName;

namespace GalroNex.Pantheon.Home {
    using Application = Xamarin.Forms.Application;

    
    
    public sealed partial class HomePage : BaseContentPage<HomePageViewModel>, IScrollToTopAware {
        
        private sealed partial class RecentBookingTemplateLoader {
            
            /// <summary>
            /// Each call creates a new card with its own name scope, so every row gets separate
            /// bindings and its own registered "item" name.
            /// </summary>
            internal object LoadDataTemplate() {
                var item = new BookingCardTemplate();
                var nameScope = new NameScope();
                NameScope.SetNameScope(item, nameScope);
                ((INameScope)nameScope).RegisterName("item", item);
                if (item.StyleId == null) {
                    item.StyleId = "item";
                }

                // Null when no value in parentValues has a name scope that registers "homePage".
                var homePage = FindNamedElement("homePage");

                item.SetBinding(BaseBookingItemTemplate.TitleProperty, new Binding("Name"));
                item.SetValue(Layout.PaddingProperty, new Thickness(16, 10));
                item.SetValue(Element.AutomationIdProperty, "RecentBookingView");

                // Formats the contact's name with the PersonalNameConverter resource in first-name
                // form. If that resource is missing, the cast yields null and the binding has no
                // converter. While the binding cannot produce a value, "..." is shown instead.
                var bookedByBinding = new Binding(
                    "Contact.PersonalName",
                    converter: FindStaticResource("PersonalNameConverter") as IValueConverter,
                    converterParameter: PersonalNameFormat.FirstName);
                bookedByBinding.FallbackValue = "...";
                item.SetBinding(BaseBookingItemTemplate.BookedByProperty, bookedByBinding);

                item.SetBinding(BaseBookingItemTemplate.BookingSaleStatusProperty, new Binding("SaleStatus"));
                item.SetBinding(BaseBookingItemTemplate.CanBeModifiedProperty, new Binding("CanBeModified"));
                // Commands bind through the page's BindingContext rather than the row's item, so a
                // tap reaches the view model's command. RebookCommandParameter binds "." so the
                // whole booking item is passed as the parameter.
                item.SetBinding(BaseBookingItemTemplate.CommandProperty, new Binding("BindingContext.SelectRecentBookingCommand", source: homePage));

                var dateConverter = new DateTimeConverter();
                dateConverter.ShowTodayTomorrowString = true;
                dateConverter.Date = true;
                dateConverter.Day = true;
                item.SetBinding(BaseBookingItemTemplate.DateProperty, new Binding("StartDate", converter: dateConverter));

                item.SetValue(BaseBookingItemTemplate.IsRecentBookingProperty, true);
                item.SetBinding(BaseBookingItemTemplate.IsSeatsVisibleProperty, new Binding("ShowSeats"));
                item.SetBinding(BaseBookingItemTemplate.LocationProperty, new Binding("Location"));
                item.SetBinding(BaseBookingItemTemplate.NumberOfOccupantsProperty, new Binding("NumberOfOccupants"));
                item.SetValue(BookingCardTemplate.PeekAreaPaddingProperty, 32);
                item.SetBinding(BaseBookingItemTemplate.RebookCommandProperty, new Binding("BindingContext.RebookBookingCommand", source: homePage));
                item.SetBinding(BaseBookingItemTemplate.RebookCommandParameterProperty, new Binding("."));
                item.SetBinding(BaseBookingItemTemplate.RefNumberProperty, new Binding("ReferenceNumber"));
                item.SetBinding(BaseBookingItemTemplate.SeatsProperty, new Binding("Seats"));

                var timeConverter = new DateTimeConverter();
                // This converter also reads EndDate from the card's own BindingContext. With Date
                // off and TimeRange on, StartDate is converted using both dates.
                timeConverter.SetBinding(DateTimeConverter.EndDateProperty, new Binding("BindingContext.EndDate", source: item));
                timeConverter.Date = false;
                timeConverter.SetValue(DateTimeConverter.TimeRangeProperty, true);
                item.SetBinding(BaseBookingItemTemplate.TimeProperty, new Binding("StartDate", converter: timeConverter));

                return item;
            }

            private object FindNamedElement(string name) {
                if (parentValues == null) {
                    return null;
                }
                // Values that are not BindableObjects, or that have no name scope, are skipped.
                // The first scope that knows the name wins.
                foreach (var value in parentValues) {
                    if (value is BindableObject bindable && NameScope.GetNameScope(bindable) is INameScope scope) {
                        var found = scope.FindByName(name);
                        if (found != null) {
                            return found;
                        }
                    }
                }
                return null;
            }

            private object FindStaticResource(string key) {
                if (parentValues != null) {
                    foreach (var value in parentValues) {
                        if (value is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var resource)) {
                            return resource;
                        }
                    }
                }
                // App-wide resources are checked only after every parent misses, so a parent entry
                // overrides an application entry with the same key.
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appResource)) {
                    return appResource;
                }
                return null;
            }
        }
    }
}
