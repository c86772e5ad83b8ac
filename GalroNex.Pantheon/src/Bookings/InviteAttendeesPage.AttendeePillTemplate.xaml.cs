/*
 * Builds the data template for attendee pills: each pill shows its bound item as text and binds
 * its command to the page view model's ClearCommand, with that item as the parameter. Pill colors
 * are looked up by key in page resources, then application resources.
 */
using FFImageLoading.Svg.Forms;
using GalroNex.Pantheon.Common;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Home;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PopupPage = Rg.Plugins.Popup.Pages.PopupPage;

namespace GalroNex.Pantheon.Bookings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InviteAttendeesPage : BaseContentPage<InviteAttendeesViewModel>
    {
        private DataTemplate CreateAttendeePillTemplate()
        {
            // The factory runs for each item, so each pill and its container lookup are created
            // fresh.
            return new DataTemplate(() =>
            {
                var pill = new ClearablePill
                {
                    Margin = new Thickness(5d),
                    BackgroundColor = GetColorResource("LightBackgroundColor"),
                    BorderColor = GetColorResource("SecondaryColor"),
                    HeightRequest = 25d,
                    IconColor = GetColorResource("SecondaryColor"),
                    TextColor = GetColorResource("DarkTextColor")
                };

                // The pill's binding context is the item, so the command is reached through the
                // named container's BindingContext.
                pill.SetBinding(
                    ClearablePill.CommandProperty,
                    new Binding("BindingContext.ClearCommand", source: this.FindByName<Element>("inviteAttendeePageContainer")));
                // Passing the item itself tells ClearCommand which attendee the pill represents.
                pill.SetBinding(ClearablePill.CommandParameterProperty, new Binding("."));
                pill.SetValue(ClearablePill.FontSizeProperty, 16d);
                pill.SetBinding(ClearablePill.TextProperty, new Binding("."));

                return pill;
            });
        }

        private Color GetColorResource(string key)
        {
            // A key holding a non-Color value is treated as absent here.
            if (Resources != null && Resources.TryGetValue(key, out var value) && value is Color color)
            {
                return color;
            }

            var appResources = global::Xamarin.Forms.Application.Current?.Resources;
            if (appResources != null && appResources.TryGetValue(key, out var appValue) && appValue is Color appColor)
            {
                return appColor;
            }

            // Used when neither dictionary holds a Color under the key.
            return Color.Default;
        }
    }
}
