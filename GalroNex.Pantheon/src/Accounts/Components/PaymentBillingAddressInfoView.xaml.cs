/*
 * Exposes a payment card's billing-address text and display flags as properties on a Grid-based
 * view built from XAML. Each property stores its value through the Xamarin.Forms bindable property
 * system rather than a private field, so XAML bindings and styles can set it and the view's markup
 * can react when it changes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
	public partial class PaymentBillingAddressInfoView : Grid
	{
        public PaymentBillingAddressInfoView()
		{
			// Builds the child controls from the paired XAML, so it must run before any named
			// child element is used.
			InitializeComponent();
		}

        public bool CanSelectCardType
        {
            get => (bool)GetValue(CanSelectCardTypeProperty);
            set => SetValue(CanSelectCardTypeProperty, value);
        }

        public bool IsDefaultSectionVisible
        {
            get => (bool)GetValue(IsDefaultSectionVisibleProperty);
            set => SetValue(IsDefaultSectionVisibleProperty, value);
        }

        public bool IsPrimary
        {
            get => (bool)GetValue(IsPrimaryProperty);
            set => SetValue(IsPrimaryProperty, value);
        }

        public bool IsCompanyPaymentMethod
        {
            get => (bool)GetValue(IsCompanyPaymentMethodProperty);
            set => SetValue(IsCompanyPaymentMethodProperty, value);
        }

        /// <summary>
        /// The string properties pass text through unchanged; nothing here formats or validates it.
        /// </summary>
        public string CardBillingAddress
        {
            get => (string)GetValue(CardBillingAddressProperty);
            set => SetValue(CardBillingAddressProperty, value);
        }

        public string CardBillingCountry
        {
            get => (string)GetValue(CardBillingCountryProperty);
            set => SetValue(CardBillingCountryProperty, value);
        }

        public string CardBillingPhoneNumber
        {
            get => (string)GetValue(CardBillingPhoneNumberProperty);
            set => SetValue(CardBillingPhoneNumberProperty, value);
        }

        /// <summary>
        /// Nothing here derives this flag from CardBillingPhoneNumber, so it must be set alongside
        /// the number.
        /// </summary>
        public bool HasPhoneNumber
        {
            get => (bool)GetValue(HasPhoneNumberProperty);
            set => SetValue(HasPhoneNumberProperty, value);
        }
    }
}
