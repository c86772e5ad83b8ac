/*
 * Xamarin.Forms page whose XAML is compiled at build time, typed through its generic base to
 * MailForwardingAddressDetailsPageViewModel.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MailForwardingAddressDetailsPage : BaseContentPage<MailForwardingAddressDetailsPageViewModel>
    {
        public MailForwardingAddressDetailsPage()
        {
            // Loads the page's XAML markup; named elements stay null until this call runs.
            InitializeComponent();
        }
    }
}
