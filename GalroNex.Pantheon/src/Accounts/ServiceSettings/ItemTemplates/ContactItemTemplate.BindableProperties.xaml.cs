namespace GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates
{
    using System.Windows.Input;
    using Xamarin.Forms;

    public sealed partial class ContactItemTemplate : StackLayout
    {
        /// <summary>
        /// Identifies the <see cref="SelectCallHandlingCommand"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SelectCallHandlingCommandProperty = BindableProperty.Create(
            nameof(SelectCallHandlingCommand),
            typeof(ICommand),
            typeof(ContactItemTemplate),
            null,
            BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="PhoneCountryPickerCommand"/> bindable property.
        /// </summary>
        public static readonly BindableProperty PhoneCountryPickerCommandProperty = BindableProperty.Create(
            nameof(PhoneCountryPickerCommand),
            typeof(ICommand),
            typeof(ContactItemTemplate),
            null,
            BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="ValidatePhoneNumberCommand"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ValidatePhoneNumberCommandProperty = BindableProperty.Create(
            nameof(ValidatePhoneNumberCommand),
            typeof(ICommand),
            typeof(ContactItemTemplate),
            null,
            BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="IsPhoneNumberUpdating"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsPhoneNumberUpdatingProperty = BindableProperty.Create(
            nameof(IsPhoneNumberUpdating),
            typeof(bool),
            typeof(ContactItemTemplate),
            false,
            BindingMode.TwoWay);

        /// <summary>
        /// Identifies the <see cref="IsPremiumPlan"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsPremiumPlanProperty = BindableProperty.Create(
            nameof(IsPremiumPlan),
            typeof(bool),
            typeof(ContactItemTemplate),
            false,
            BindingMode.TwoWay,
            propertyChanged: IsPremiumPlanChanged);

        /// <summary>
        /// Identifies the <see cref="IsTopBorderVisible"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsTopBorderVisibleProperty = BindableProperty.Create(
            nameof(IsTopBorderVisible),
            typeof(bool),
            typeof(ContactItemTemplate),
            true,
            BindingMode.TwoWay);
    }
}
