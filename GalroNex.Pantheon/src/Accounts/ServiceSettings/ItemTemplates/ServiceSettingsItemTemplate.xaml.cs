/*
 * A Xamarin.Forms Grid that builds its layout from XAML when constructed and exposes one bindable
 * ICommand property, so a command can be supplied to each item through data binding.
 */
using System.Windows.Input;

using GalroNex.Pantheon.Common.Components;

using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates
{
    public sealed partial class ServiceSettingsItemTemplate : Grid
    {
        public ServiceSettingsItemTemplate()
        {
            InitializeComponent();
        }

        #region Command

        public static readonly BindableProperty OpenDetailsCommandProperty =
            BindableProperty.Create(nameof(OpenDetailsCommand), typeof(ICommand), typeof(ServiceSettingsItemTemplate));

        public ICommand OpenDetailsCommand
        {
            // The "as" cast yields null when no command has been set or the stored value is not an
            // ICommand.
            get { return GetValue(OpenDetailsCommandProperty) as ICommand; }
            set { SetValue(OpenDetailsCommandProperty, value); }
        }

        #endregion
    }
}
