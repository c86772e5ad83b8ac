/*
 * Registers the data-binding properties of a Grid-based billing-address view: five bool flags and
 * three strings. Using nameof ties each registered name to its instance property, so renaming the
 * property also changes the name that bindings use.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.Components
{
    public partial class PaymentBillingAddressInfoView : Grid
    {
        #region - Bindable Properties -

        /// <summary>
        /// No default value or change callback is passed, so each bool starts false, binds one-way
        /// by default, and a new value is only stored, with no handler run on change.
        /// </summary>
        public static readonly BindableProperty CanSelectCardTypeProperty =
            BindableProperty.Create(nameof(CanSelectCardType), typeof(bool), typeof(PaymentBillingAddressInfoView));
        public static readonly BindableProperty IsDefaultSectionVisibleProperty =
            BindableProperty.Create(nameof(IsDefaultSectionVisible), typeof(bool), typeof(PaymentBillingAddressInfoView));
        public static readonly BindableProperty IsPrimaryProperty =
            BindableProperty.Create(nameof(IsPrimary), typeof(bool), typeof(PaymentBillingAddressInfoView));
        public static readonly BindableProperty IsCompanyPaymentMethodProperty =
            BindableProperty.Create(nameof(IsCompanyPaymentMethod), typeof(bool), typeof(PaymentBillingAddressInfoView));
        /// <summary>
        /// The string properties likewise default to null until a bound value arrives.
        /// </summary>
        public static readonly BindableProperty CardBillingAddressProperty =
            BindableProperty.Create(nameof(CardBillingAddress), typeof(string), typeof(PaymentBillingAddressInfoView));
        public static readonly BindableProperty CardBillingCountryProperty =
            BindableProperty.Create(nameof(CardBillingCountry), typeof(string), typeof(PaymentBillingAddressInfoView));
        public static readonly BindableProperty CardBillingPhoneNumberProperty =
            BindableProperty.Create(nameof(CardBillingPhoneNumber), typeof(string), typeof(PaymentBillingAddressInfoView));
        public static readonly BindableProperty HasPhoneNumberProperty =
            BindableProperty.Create(nameof(HasPhoneNumber), typeof(bool), typeof(PaymentBillingAddressInfoView));

        #endregion - Bindable Properties -
    }
}
