/*
 * Code-behind for a compiled XAML page whose generic base class is parameterized with the
 * network-device edit view model.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.NetworkDevices;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.NetworkDevices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class EditNetworkDevicePage : BaseContentPage<EditNetworkDevicePageViewModel> 
    {
        public EditNetworkDevicePage()
        {
            // Builds the elements declared in the page's XAML, so the page shows no markup-defined
            // content without this call.
            InitializeComponent();
        }
    }
}
