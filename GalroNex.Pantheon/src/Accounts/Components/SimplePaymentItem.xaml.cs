/*
 * A reusable payment-list row built on a Grid that exposes twelve bindable properties: text for
 * the image source, first line, card holder, bank, two pill labels and a placeholder; flags for
 * expired, personal, chevron and success-icon states; and a payment method type. A page sets or
 * binds these properties, and each wrapper stores its value in the Xamarin.Forms bindable-property
 * system through GetValue and SetValue. No property has a change callback or validator, so
 * assigning a value only stores it and raises the usual property-changed notification. The
 * constructor loads the compiled XAML layout, which is where the stored values are meant to be
 * consumed through bindings.
 */
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SimplePaymentItem : Grid
    {
        #region Bindable Properties

        /// <summary>
        ///     ImageSource bindable property
        /// </summary>
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(
            nameof(ImageSource),
            typeof(string),
            typeof(SimplePaymentItem),
            null);

        /// <summary>
        ///     Line1Text bindable property
        /// </summary>
        public static readonly BindableProperty Line1TextProperty
            = BindableProperty.Create(
                nameof(Line1Text),
                typeof(string),
                typeof(SimplePaymentItem),
                null);

        /// <summary>
        ///     CardHolder bindable property
        /// </summary>
        public static readonly BindableProperty CardHolderProperty
            = BindableProperty.Create(
                nameof(CardHolder),
                typeof(string),
                typeof(SimplePaymentItem),
                null);

        /// <summary>
        ///     BankName bindable property
        /// </summary>
        public static readonly BindableProperty BankNameProperty = BindableProperty.Create(
            nameof(BankName),
            typeof(string),
            typeof(SimplePaymentItem),
            null);

        /// <summary>
        ///     ExpiredPillText bindable property
        /// </summary>
        public static readonly BindableProperty ExpiredPillTextProperty = BindableProperty.Create(
            nameof(ExpiredPillText),
            typeof(string),
            typeof(SimplePaymentItem),
            null);

        /// <summary>
        ///     PersonalPillText bindable property
        /// </summary>
        public static readonly BindableProperty PersonalPillTextProperty = BindableProperty.Create(
            nameof(PersonalPillText),
            typeof(string),
            typeof(SimplePaymentItem),
            null);

        /// <summary>
        ///     Placeholder bindable property
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(
            nameof(Placeholder),
            typeof(string),
            typeof(SimplePaymentItem),
            null);

        /// <summary>
        ///     IsExpired bindable property
        /// </summary>
        public static readonly BindableProperty IsExpiredProperty = BindableProperty.Create(
            nameof(IsExpired),
            typeof(bool),
            typeof(SimplePaymentItem),
            false);

        /// <summary>
        ///     IsPersonal bindable property
        /// </summary>
        public static readonly BindableProperty IsPersonalProperty = BindableProperty.Create(
            nameof(IsPersonal),
            typeof(bool),
            typeof(SimplePaymentItem),
            false);

        /// <summary>
        ///     PaymentMethodType bindable property
        /// </summary>
        public static readonly BindableProperty PaymentMethodTypeProperty = BindableProperty.Create(
            nameof(PaymentMethodType),
            typeof(PaymentMethodType),
            typeof(SimplePaymentItem),
            PaymentMethodType.undefined);

        /// <summary>
        ///     IsChevronVisible bindable property
        /// </summary>
        public static readonly BindableProperty IsChevronVisibleProperty = BindableProperty.Create(
            nameof(IsChevronVisible),
            typeof(bool),
            typeof(SimplePaymentItem),
            false);

        /// <summary>
        /// Like the other flags, it defaults to false and uses the default one-way binding mode
        /// because no mode argument is passed to Create.
        /// </summary>
        public static readonly BindableProperty IsSuccessIconVisibleProperty =
            BindableProperty.Create(
                nameof(IsSuccessIconVisible),
                typeof(bool),
                typeof(SimplePaymentItem),
                false);
        #endregion

        #region properties

        /// <summary>
        ///     The ImageSource
        /// </summary>
        public string ImageSource
        {
            // GetValue returns object, so the cast yields null when nothing has been set, because
            // the registered default is null.
            get => (string)GetValue(ImageSourceProperty);
            // Setting the same value again does not raise a second change notification, because
            // the bindable-property system compares against the stored value.
            set => SetValue(ImageSourceProperty, value);
        }

        /// <summary>
        ///     The Line1Text
        /// </summary>
        public string Line1Text
        {
            // Returns null until a value is assigned or bound, matching the null default in its
            // registration.
            get => (string)GetValue(Line1TextProperty);
            set => SetValue(Line1TextProperty, value);
        }

        /// <summary>
        ///     The CardHolder
        /// </summary>
        public string CardHolder
        {
            // Returns null until set, like every string property registered here.
            get => (string)GetValue(CardHolderProperty);
            set => SetValue(CardHolderProperty, value);
        }

        /// <summary>
        ///     The BankName
        /// </summary>
        public string BankName
        {
            // Returns null until set; nothing here substitutes a fallback value.
            get => (string)GetValue(BankNameProperty);
            set => SetValue(BankNameProperty, value);
        }

        /// <summary>
        ///     The ExpiredPillText
        /// </summary>
        public string ExpiredPillText
        {
            // Returns null until set; the stored text is independent of IsExpired, so a caller
            // must set both.
            get => (string)GetValue(ExpiredPillTextProperty);
            set => SetValue(ExpiredPillTextProperty, value);
        }

        /// <summary>
        ///     The PersonalPillText
        /// </summary>
        public string PersonalPillText
        {
            // Returns null until set; the stored text is independent of IsPersonal, so both must
            // be set separately.
            get => (string)GetValue(PersonalPillTextProperty);
            set => SetValue(PersonalPillTextProperty, value);
        }

        /// <summary>
        ///     The Placeholder
        /// </summary>
        public string Placeholder
        {
            // Returns null until set, like the other string properties.
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        /// <summary>
        ///     The IsExpired
        /// </summary>
        public bool IsExpired
        {
            // Unboxing to bool works on an unset property because the registered default is false
            // rather than null.
            get => (bool)GetValue(IsExpiredProperty);
            set => SetValue(IsExpiredProperty, value);
        }

        /// <summary>
        ///     The IsPersonal
        /// </summary>
        public bool IsPersonal
        {
            // Defaults to false through the same boxed default as IsExpired.
            get => (bool)GetValue(IsPersonalProperty);
            set => SetValue(IsPersonalProperty, value);
        }

        /// <summary>
        ///     The PaymentMethodType
        /// </summary>
        public PaymentMethodType PaymentMethodType
        {
            // The property shares its name with its enum type; in the registration above, C#
            // resolves PaymentMethodType.undefined to the enum member, so the default is undefined
            // rather than the enum's zero value.
            get => (PaymentMethodType)GetValue(PaymentMethodTypeProperty);
            set => SetValue(PaymentMethodTypeProperty, value);
        }

        /// <summary>
        ///     The IsChevronVisible
        /// </summary>
        public bool IsChevronVisible
        {
            // Defaults to false, so the flag is off until a caller sets it to true.
            get => (bool)GetValue(IsChevronVisibleProperty);
            set => SetValue(IsChevronVisibleProperty, value);
        }

        /// <summary>
        /// CLR wrapper for the success-icon flag; unlike the others, it carries no summary comment.
        /// </summary>
        public bool IsSuccessIconVisible
        {
            // Unboxes the stored flag; returns false when it has never been set.
            get => (bool)GetValue(IsSuccessIconVisibleProperty);
            // Stores the flag with no coercion, so any bool is accepted as given.
            set => SetValue(IsSuccessIconVisibleProperty, value);
        }
        #endregion
        /// <summary>
        /// Because of the XamlCompilation attribute on the class, the paired markup is compiled at
        /// build time rather than parsed when the view is constructed.
        /// </summary>
        public SimplePaymentItem()
        {
            // Builds the child elements declared in the markup; named elements are usable only
            // after this call, while the bindable properties can be set at any time.
            InitializeComponent();
        }
    }
}
