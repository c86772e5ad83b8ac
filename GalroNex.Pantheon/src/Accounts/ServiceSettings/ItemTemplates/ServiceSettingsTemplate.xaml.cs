/*
 * A Xamarin.Forms Grid item template that loads its XAML layout in the constructor and exposes one
 * bindable command property.
 */
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates
{
    public partial class ServiceSettingsTemplate : Grid
    {
        /// <summary>
        /// Defaults to null and binds one way from source to template, with no validation or change
        /// callback.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create("OpenDetailsCommand", typeof(ICommand), typeof(ServiceSettingsTemplate), null, BindingMode.OneWay, null, null, null, null, null);
        public ServiceSettingsTemplate()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Goes through the bindable property store, so bindings and direct assignments share one
        /// value.
        /// </summary>
        public ICommand OpenDetailsCommand
        {
            get { return (ICommand) GetValue(OpenDetailsCommandProperty); }
            set { SetValue(OpenDetailsCommandProperty, value); }
        }
    }
}
