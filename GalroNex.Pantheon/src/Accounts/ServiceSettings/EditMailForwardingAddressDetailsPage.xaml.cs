/*
 * Xamarin.Forms page with compiled XAML, tied to EditMailForwardingAddressDetailsPageViewModel
 * through the generic BaseContentPage base.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditMailForwardingAddressDetailsPage : BaseContentPage<EditMailForwardingAddressDetailsPageViewModel>
    {
        /// <summary>
        /// InitializeComponent builds the controls declared in the page's XAML; without it the page
        /// stays empty.
        /// </summary>
        public EditMailForwardingAddressDetailsPage() => InitializeComponent();
    }
}
