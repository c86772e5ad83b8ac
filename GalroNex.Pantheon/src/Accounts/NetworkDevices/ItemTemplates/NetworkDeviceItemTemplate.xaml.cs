/*
 * A Grid that exposes edit and delete commands and an edit flag as bindable properties, so they
 * can be set through data binding.
 */
using System.Windows.Input;
using Xamarin.Forms;
using GalroNex.Pantheon.Common.Components;

namespace GalroNex.Pantheon.Accounts.NetworkDevices.ItemTemplates
{
    public sealed partial class NetworkDeviceItemTemplate : Grid
    {
        public static readonly BindableProperty EditCommandProperty = BindableProperty.Create(nameof(EditCommand), typeof(ICommand), typeof(NetworkDeviceItemTemplate));
        public static readonly BindableProperty DeleteCommandProperty = BindableProperty.Create(nameof(DeleteCommand), typeof(ICommand), typeof(NetworkDeviceItemTemplate));
        /// <summary>
        /// Defaults to false, so the flag reads false until a value is set or bound.
        /// </summary>
        public static readonly BindableProperty CanEditNetworkDeviceProperty =
           BindableProperty.Create(nameof(CanEditNetworkDevice), typeof(bool), typeof(NetworkDeviceItemTemplate), false);

        public NetworkDeviceItemTemplate()
        {
            // Loads the XAML-declared layout for this Grid.
            InitializeComponent();
        }

        public ICommand EditCommand
        {
            // Reads through the bindable property store, so a bound command is returned; null
            // until one is set.
            get => (ICommand)GetValue(EditCommandProperty);
            set => SetValue(EditCommandProperty, value);
        }

        public ICommand DeleteCommand
        {
            get => (ICommand)GetValue(DeleteCommandProperty);
            set => SetValue(DeleteCommandProperty, value);
        }

        public bool CanEditNetworkDevice
        {
            // The cast is safe because the property's default is false rather than null.
            get => (bool)GetValue(CanEditNetworkDeviceProperty);
            set => SetValue(CanEditNetworkDeviceProperty, value);
        }
    }
}
