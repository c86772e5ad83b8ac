/*
 * Code-behind for a Xamarin.Forms page whose layout is declared in XAML and compiled at build
 * time.
 */
using GalroNex.Pantheon.Core.ViewModels.NetworkDevices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.NetworkDevices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class AddNetworkDevicePage
    {
        public AddNetworkDevicePage()
        {
            // Builds the XAML-declared controls; none of them exist before this call.
            InitializeComponent();
        }
    }
}
