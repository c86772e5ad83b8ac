/*
 * Registers a bindable command property on the item template grid, so a XAML binding can supply
 * it.
 */
#pragma warning disable CS0067 

using GalroNex.Pantheon.Models.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Common.Components;

namespace GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ServiceSettingsItemTemplate : Grid
    {
        /// <summary>
        /// Default is null until bound; OneWay keeps the value flowing only from source to
        /// template.
        /// </summary>
        public static readonly BindableProperty OpenDetailsCommandProperty = BindableProperty.Create(
            "OpenDetailsCommand",
            typeof(System.Windows.Input.ICommand),
            typeof(ServiceSettingsItemTemplate),
            null,
            BindingMode.OneWay);
    }
}
