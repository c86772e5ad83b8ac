/*
 * Builds each invited attendee's view as a clearable pill showing the item itself, whose clear
 * button passes that item to the page container's ClearCommand; colours come from page resources,
 * falling back to application resources.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Booking;

namespace GalroNex.Pantheon.Search.Booking {
    using Application = Xamarin.Forms.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class InviteAttendeesPage : BaseContentPage<InviteAttendeesViewModel> {
        private object LoadDataTemplate() {
            var attendeePill = new ClearablePill {
                Margin          = new Thickness(5),
                BackgroundColor = GetColorResource("LightBackgroundColor"),
                BorderColor     = GetColorResource("SecondaryColor")
            };
            // Binding through the named container's BindingContext reaches the page view model,
            // because inside a template the pill's own BindingContext is the attendee item.
            attendeePill.SetBinding(ClearablePill.CommandProperty,
                                    new Binding("BindingContext.ClearCommand", source: this.FindByName<object>("inviteAttendeePageContainer")));
            // The item itself is the parameter, so ClearCommand receives exactly the attendee
            // being removed.
            attendeePill.SetBinding(ClearablePill.CommandParameterProperty, new Binding("."));
            attendeePill.SetValue(ClearablePill.FontSizeProperty, 16d);
            attendeePill.HeightRequest = 25;
            attendeePill.IconColor     = GetColorResource("SecondaryColor");
            attendeePill.SetBinding(ClearablePill.TextProperty, new Binding("."));
            attendeePill.TextColor     = GetColorResource("DarkTextColor");
            return attendeePill;
        }

        private Color GetColorResource(string key) {
            // Page-level resources take precedence over application ones; a stored value that
            // isn't a Color throws on the cast.
            if (Resources != null && Resources.TryGetValue(key, out var value)) {
                return (Color)value;
            }
            return (Color)Application.Current.Resources[key];
        }
    }
}
