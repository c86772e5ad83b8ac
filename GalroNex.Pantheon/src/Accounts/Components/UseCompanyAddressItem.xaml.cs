/*
 * A StackLayout built from compiled XAML that exposes an Address for display and a toggle flag,
 * both as bindable properties. The CLR properties only wrap GetValue/SetValue on the static
 * fields.
 */
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    using GalroNex.Pantheon.Models.Models.Common;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UseCompanyAddressItem : StackLayout
    {
        #region Bindable properties

        /// <summary>
        /// The default Address is created once, and every instance that never sets its own shares
        /// that same object.
        /// </summary>
        public static readonly BindableProperty CompanyAddressProperty =
            BindableProperty.Create(
                "CompanyAddress",
                typeof(Address),
                typeof(UseCompanyAddressItem),
                new Address(),
                BindingMode.OneWay);

        /// <summary>
        /// The binding defaults to TwoWay, so a toggle change in this control writes back to the
        /// bound source.
        /// </summary>
        public static readonly BindableProperty IsUseCompanyAddressToggledProperty =
            BindableProperty.Create(
                "IsUseCompanyAddressToggled",
                typeof(bool),
                typeof(UseCompanyAddressItem),
                false,
                BindingMode.TwoWay);

        #endregion
        public UseCompanyAddressItem()
        {
            // Builds the child views declared in the XAML.
            InitializeComponent();
        }

        public Address CompanyAddress
        {
            get => (Address)GetValue(CompanyAddressProperty);
            set => SetValue(CompanyAddressProperty, value);
        }

        public bool IsUseCompanyAddressToggled
        {
            get => (bool)GetValue(IsUseCompanyAddressToggledProperty);
            set => SetValue(IsUseCompanyAddressToggledProperty, value);
        }
    }
}
