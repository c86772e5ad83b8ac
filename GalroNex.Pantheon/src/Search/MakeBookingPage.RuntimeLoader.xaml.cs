/*
 * Builds the booking page from its XAML at run time, then fills the two fields below by looking up
 * named elements in the loaded tree.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search
{
    public sealed partial class MakeBookingPage : BaseContentPage<MakeBookingPageViewModel>
    {
        private global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.Search.MakeBookingPageViewModel> makeBookingPage;
        private global::GalroNex.Pantheon.Common.Components.SearchForCentresComponent searchField;

        /// <summary>
        /// XAML must be loaded before the lookups, since names only exist once the markup is
        /// parsed; calling FindByName first would leave both fields null.
        /// </summary>
        private void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::GalroNex.Pantheon.Search.MakeBookingPage));
            // FindByName yields null when no element carries this name, so later uses of the field
            // depend on the XAML declaring it.
            makeBookingPage = this.FindByName<global::GalroNex.Pantheon.Common.Pages.BaseContentPage<global::GalroNex.Pantheon.Core.ViewModels.Search.MakeBookingPageViewModel>>("makeBookingPage");
            searchField = this.FindByName<global::GalroNex.Pantheon.Common.Components.SearchForCentresComponent>("searchField");
        }
    }
}
