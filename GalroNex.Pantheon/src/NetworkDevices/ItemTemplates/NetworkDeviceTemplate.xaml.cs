/*
 * Grid-based item template that exposes an edit command and an edit flag as bindable properties,
 * so the hosting view can bind both onto each item.
 */
using System.Windows.Input;
using GalroNex.Pantheon.Models.Models.NetworkDevice;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Diagnostics;

namespace GalroNex.Pantheon.NetworkDevices.ItemTemplates
{
    public partial class NetworkDeviceTemplate : Grid
    {
        /// <summary>
        /// Defaults to null and binds one way, so the template only receives the command from its
        /// source.
        /// </summary>
        public static readonly BindableProperty EditCommandProperty = BindableProperty.Create(
            "EditCommand", typeof(ICommand), typeof(NetworkDeviceTemplate), null, BindingMode.OneWay);

        /// <summary>
        /// Defaults to false, so the flag reads false until a binding supplies true.
        /// </summary>
        public static readonly BindableProperty CanEditNetworkDeviceProperty = BindableProperty.Create(
            "CanEditNetworkDevice", typeof(bool), typeof(NetworkDeviceTemplate), false, BindingMode.OneWay);

        public NetworkDeviceTemplate()
        {
            InitializeComponent();
        }

        public ICommand EditCommand
        {
            get => (ICommand) GetValue(EditCommandProperty);
            set => SetValue(EditCommandProperty, value);
        }

        public bool CanEditNetworkDevice
        {
            // Unboxing holds because the property is registered as bool with a non-null default.
            get => (bool) GetValue(CanEditNetworkDeviceProperty);
            set => SetValue(CanEditNetworkDeviceProperty, value);
        }
    }
}
