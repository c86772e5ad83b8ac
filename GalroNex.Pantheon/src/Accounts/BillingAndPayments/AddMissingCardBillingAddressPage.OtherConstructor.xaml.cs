/*
 * Binds the page's own bindable properties to its view model by property path, so the card
 * summary, name and expiry fields, address, country and state pickers, and phone input follow the
 * view model. Each path string is resolved against the page's binding context once it is set.
 */
using GalroNex.Pantheon.Common.Extensions;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts.BillingAndPayments;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.BillingAndPayments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddMissingCardBillingAddressPage : BaseContentPage<AddMissingCardBillingAddressPageViewModel>
    {
        public AddMissingCardBillingAddressPage()
            : base(true)
        {
            // Loads the compiled XAML before any binding is set up.
            InitializeComponent();

            // nameof gives only the last member name, so nested paths are built by joining with a
            // dot: "Card" + "." + "CardImageSource" yields "Card.CardImageSource".
            this.SetBinding(CardImageUrlProperty, nameof(ViewModel.Card) + "." + nameof(ViewModel.Card.CardImageSource));
            this.SetBinding(CardTitleProperty, nameof(ViewModel.Card) + "." + nameof(ViewModel.Card.Title));
            this.SetBinding(NameOnCardVisibilityProperty, nameof(ViewModel.IsNameOnCardProvided));
            this.SetBinding(NameOnCardTextProperty, nameof(ViewModel.NameOnCard));
            this.SetBinding(ExpiryDateVisibilityProperty, nameof(ViewModel.ExpiryDateIsProvided));
            this.SetBinding(ExpiryDateProperty, nameof(ViewModel.Card) + "." + nameof(ViewModel.Card.ExpiredDate));
            // The target name IsUsedCompanyAddressProvided is bound to UseCompanyAddress.
            this.SetBinding(IsUsedCompanyAddressProvided, nameof(ViewModel.UseCompanyAddress));
            this.SetBinding(CompanyAddressProperty, nameof(ViewModel.CompanyAddress));
            this.SetBinding(CanChangeCountryPropertyProperty, nameof(ViewModel.CanChangeCountry));
            this.SetBinding(CountryProperty, nameof(ViewModel.SelectedCountry));
            // CountryCommandProperty takes the address country picker command, while
            // CountryPickerCommandProperty below takes the phone country picker command.
            this.SetBinding(CountryCommandProperty, nameof(ViewModel.CountryPickerCommand));
            this.SetBinding(NewAddressComponentProperty, nameof(ViewModel.NewAddressComponent));
            this.SetBinding(IsStatePickerVisibleProperty, nameof(ViewModel.IsStatePickerVisible));
            this.SetBinding(CountryPickerCommandProperty, nameof(ViewModel.PhoneCountryPickerCommand));
            this.SetBinding(CountryDialCodeProperty, nameof(ViewModel.PhoneCountry) + "." + nameof(ViewModel.PhoneCountry.DialCode));
            this.SetBinding(CountryFlagImageNameProperty, nameof(ViewModel.PhoneCountry) + "." + nameof(ViewModel.PhoneCountry.FlagImageName));
            // These three Phone paths carry the phone field's validation state (errors, dirty,
            // valid) to the page.
            this.SetBinding(PhoneNumberErrorsProperty, nameof(ViewModel.Phone) + "." + nameof(ViewModel.Phone.Errors));
            this.SetBinding(PhoneNumberIsDirtyProperty, nameof(ViewModel.Phone) + "." + nameof(ViewModel.Phone.IsDirty));
            this.SetBinding(PhoneNumberIsValidProperty, nameof(ViewModel.Phone) + "." + nameof(ViewModel.Phone.IsValid));
            this.SetBinding(IsPhoneNumberUpdatingProperty, nameof(ViewModel.IsPhoneNumberUpdating));
        }
    }
}
