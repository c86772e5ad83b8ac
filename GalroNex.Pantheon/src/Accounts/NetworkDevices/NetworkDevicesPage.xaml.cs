namespace GalroNex.Pantheon.Accounts.NetworkDevices
{
    using global::System.Diagnostics.CodeAnalysis;
    using GalroNex.Pantheon.Common.Pages;
    using GalroNex.Pantheon.Core.ViewModels.NetworkDevices;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// The network devices page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class NetworkDevicesPage : BaseContentPage<NetworkDevicesPageViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkDevicesPage"/> class
        /// </summary>
        public NetworkDevicesPage()
        {
            // Builds the XAML tree, where the tab bar's index is bound two-way to the switcher,
            // whose index is bound to SelectedIndex.
            this.InitializeComponent();
        }
    }
}
