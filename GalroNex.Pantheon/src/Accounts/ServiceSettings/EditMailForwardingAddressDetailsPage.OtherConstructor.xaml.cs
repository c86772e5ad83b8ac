/*
 * Builds the mail forwarding address edit page from its compiled XAML and binds it to its view
 * model type through the generic base page.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditMailForwardingAddressDetailsPage : BaseContentPage<EditMailForwardingAddressDetailsPageViewModel>
    {
        public EditMailForwardingAddressDetailsPage()
        {
            // Loads the XAML layout; elements named in XAML stay null until this runs.
            InitializeComponent();
        }
    }
}
