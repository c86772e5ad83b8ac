using GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings;
using GalroNex.Pantheon.Common.Pages;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditMailForwardingAddressDetailsPage : BaseContentPage<EditMailForwardingAddressDetailsPageViewModel>
    {
    }
}
