/*
 * Defines the bindable properties for a Grid-based row that shows a payment method: its text,
 * holder, bank, image, pill labels, flags and type. Each public property is a thin wrapper over a
 * static BindableProperty registered on this class. Values come in from bindings or XAML setters
 * on the row and are stored in the Xamarin.Forms property store. The inner views then read them
 * from there.
 */
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Accounts.ItemTemplates
{
    public sealed partial class SimplePaymentItemTemplate : Grid
    {
        public SimplePaymentItemTemplate()
        {
            // The inner views bind to this control's properties with source: this, so this Grid keeps
            // the BindingContext inherited from the page or list item; setting BindingContext here
            // would break the bindings set on the row from outside.
            InitializeComponent();
        }

        #region On Bind
        /// <summary>
        /// Every registration passes nameof of the wrapper property, so the registered name stays
        /// the same as the CLR name if the property is renamed. XAML and bindings look properties
        /// up by that name. OneWay default mode means values flow from the source into this control
        /// and are not written back.
        /// </summary>
        public static readonly BindableProperty ImageSourceProperty = BindableProperty
            .Create(nameof(ImageSource), typeof(string), typeof(SimplePaymentItemTemplate), default(string), BindingMode.OneWay);

        public static readonly BindableProperty Line1TextProperty = BindableProperty
            .Create(nameof(Line1Text), typeof(string), typeof(SimplePaymentItemTemplate), default(string), BindingMode.OneWay);

        public static readonly BindableProperty CardHolderProperty = BindableProperty
            .Create(nameof(CardHolder), typeof(string), typeof(SimplePaymentItemTemplate), default(string), BindingMode.OneWay);

        public static readonly BindableProperty BankNameProperty = BindableProperty
            .Create(nameof(BankName), typeof(string), typeof(SimplePaymentItemTemplate), default(string), BindingMode.OneWay);

        public static readonly BindableProperty ExpiredPillTextProperty = BindableProperty
            .Create(nameof(ExpiredPillText), typeof(string), typeof(SimplePaymentItemTemplate), default(string), BindingMode.OneWay);

        public static readonly BindableProperty PersonalPillTextProperty = BindableProperty
            .Create(nameof(PersonalPillText), typeof(string), typeof(SimplePaymentItemTemplate), default(string), BindingMode.OneWay);

        /// <summary>
        /// All string properties default to null. A row whose source leaves a field unbound reads
        /// null for it, not an empty string.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty
            .Create(nameof(Placeholder), typeof(string), typeof(SimplePaymentItemTemplate), default(string), BindingMode.OneWay);

        /// <summary>
        /// The bool properties are registered with a false default. Unboxing them in the wrappers
        /// therefore never sees null, and each flag reads false until something sets it.
        /// </summary>
        public static readonly BindableProperty IsExpiredProperty = BindableProperty
            .Create(nameof(IsExpired), typeof(bool), typeof(SimplePaymentItemTemplate), false, BindingMode.OneWay);

        public static readonly BindableProperty IsPersonalProperty = BindableProperty
            .Create(nameof(IsPersonal), typeof(bool), typeof(SimplePaymentItemTemplate), false, BindingMode.OneWay);

        /// <summary>
        /// Until bound or set, this property holds default(PaymentMethodType), the value passed as
        /// the registration default.
        /// </summary>
        public static readonly BindableProperty PaymentMethodTypeProperty = BindableProperty
            .Create(nameof(PaymentMethodType), typeof(PaymentMethodType), typeof(SimplePaymentItemTemplate), default(PaymentMethodType), BindingMode.OneWay);

        public static readonly BindableProperty IsChevronVisibleProperty = BindableProperty
            .Create(nameof(IsChevronVisible), typeof(bool), typeof(SimplePaymentItemTemplate), false, BindingMode.OneWay);

        public static readonly BindableProperty IsSuccessIconVisibleProperty = BindableProperty
            .Create(nameof(IsSuccessIconVisible), typeof(bool), typeof(SimplePaymentItemTemplate), false, BindingMode.OneWay);
        #endregion

        /// <summary>
        /// The wrappers only forward to GetValue and SetValue. Bindings and XAML write through the
        /// BindableProperty directly, skipping these accessors, so any extra logic added here would
        /// not run on bound updates; use a propertyChanged callback in Create instead.
        /// </summary>
        public string ImageSource { get => (string)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
        public string Line1Text { get => (string)GetValue(Line1TextProperty); set => SetValue(Line1TextProperty, value); }
        public string CardHolder { get => (string)GetValue(CardHolderProperty); set => SetValue(CardHolderProperty, value); }
        public string BankName { get => (string)GetValue(BankNameProperty); set => SetValue(BankNameProperty, value); }
        public string ExpiredPillText { get => (string)GetValue(ExpiredPillTextProperty); set => SetValue(ExpiredPillTextProperty, value); }
        public string PersonalPillText { get => (string)GetValue(PersonalPillTextProperty); set => SetValue(PersonalPillTextProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
        public bool IsExpired { get => (bool)GetValue(IsExpiredProperty); set => SetValue(IsExpiredProperty, value); }
        public bool IsPersonal { get => (bool)GetValue(IsPersonalProperty); set => SetValue(IsPersonalProperty, value); }
        /// <summary>
        /// The cast here matches the type given to Create above, so the stored value is read back
        /// as the same type it was registered with.
        /// </summary>
        public PaymentMethodType PaymentMethodType { get => (PaymentMethodType)GetValue(PaymentMethodTypeProperty); set => SetValue(PaymentMethodTypeProperty, value); }
        public bool IsChevronVisible { get => (bool)GetValue(IsChevronVisibleProperty); set => SetValue(IsChevronVisibleProperty, value); }
        public bool IsSuccessIconVisible { get => (bool)GetValue(IsSuccessIconVisibleProperty); set => SetValue(IsSuccessIconVisibleProperty, value); }
    }
}
