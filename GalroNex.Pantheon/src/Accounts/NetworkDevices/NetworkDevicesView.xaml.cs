/*
 * A Xamarin.Forms content view whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.NetworkDevices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class NetworkDevicesView : ContentView
    {
        public NetworkDevicesView()
        {
            // Builds the elements declared in the XAML; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
