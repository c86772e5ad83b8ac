/*
 * Code-behind for a Xamarin.Forms page typed to NetworkDevicesPageViewModel through its generic
 * base class; its XAML is compiled ahead of time.
 */
using GalroNex.Pantheon.Accounts.NetworkDevices.ItemTemplates;
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.NetworkDevices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.NetworkDevices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NetworkDevicesPage : BaseContentPage<NetworkDevicesPageViewModel>
    {

        public NetworkDevicesPage()
        {
            // Builds the page's XAML-defined elements, so code must not touch them before this
            // call.
            InitializeComponent();
        }
    }
}
