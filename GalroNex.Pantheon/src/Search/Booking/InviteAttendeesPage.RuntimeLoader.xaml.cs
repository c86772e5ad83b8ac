/*
 * Loads the page's XAML markup at runtime, then assigns three named elements from it to fields so
 * other code can reach the container, the suggestion search control and the email field.
 */
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.ViewModels.Booking;
using GalroNex.Pantheon.Common.Components.SearchWithSuggestions;

namespace GalroNex.Pantheon.Search.Booking
{
    public sealed partial class InviteAttendeesPage :
        BaseContentPage<GalroNex.Pantheon.Core.ViewModels.Booking.InviteAttendeesViewModel>
    {
        void __InitComponentRuntime()
        {
            // This must run before the lookups below, because loading the markup is what creates
            // and names the elements they look for.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::GalroNex.Pantheon.Search.Booking.InviteAttendeesPage));
            inviteAttendeePageContainer = this.FindByName<BaseContentPage<GalroNex.Pantheon.Core.ViewModels.Booking.InviteAttendeesViewModel>>("inviteAttendeePageContainer");
            searchWithSuggestions = this.FindByName<SearchWithSuggestions>("searchWithSuggestions");
            EmailTextField = this.FindByName<GalroNex.Pantheon.Common.Components.TextField>("EmailTextField");
        }
    }
}
