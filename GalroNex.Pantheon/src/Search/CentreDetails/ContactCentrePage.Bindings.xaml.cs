/*
 * Connects the contact-centre page's two labels and four input fields to view-model properties
 * through string binding paths, which Xamarin.Forms resolves against each control's BindingContext
 * when the page runs. The labels are passed in as arguments, while the fields are members of this
 * partial class.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre;

using Xamarin.Forms;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    public sealed partial class ContactCentrePage : BaseContentPage<ContactCentrePageViewModel>
    {
        /// <summary>
        /// The paths are plain strings, so a renamed view-model property breaks its binding
        /// silently at runtime instead of failing at compile time.
        /// </summary>
        private void ApplyBindings(Label centreNameLabel, Label locationLabel)
        {
            centreNameLabel.SetBinding(Label.TextProperty, "CentreName");
            locationLabel.SetBinding(Label.TextProperty, "Location");

            // Each name or email field takes its errors, dirty flag, valid flag and value from one
            // view-model sub-object, such as FirstName.
            firstNameTextField.SetBinding(TextField.ErrorsProperty, "FirstName.Errors");
            firstNameTextField.SetBinding(TextField.IsDirtyProperty, "FirstName.IsDirty");
            firstNameTextField.SetBinding(TextField.IsValidProperty, "FirstName.IsValid");
            firstNameTextField.SetBinding(TextField.TextProperty, "FirstName.Value");

            lastNameTextField.SetBinding(TextField.ErrorsProperty, "LastName.Errors");
            lastNameTextField.SetBinding(TextField.IsDirtyProperty, "LastName.IsDirty");
            lastNameTextField.SetBinding(TextField.IsValidProperty, "LastName.IsValid");
            lastNameTextField.SetBinding(TextField.TextProperty, "LastName.Value");

            emailTextField.SetBinding(TextField.ErrorsProperty, "Email.Errors");
            emailTextField.SetBinding(TextField.IsDirtyProperty, "Email.IsDirty");
            emailTextField.SetBinding(TextField.IsValidProperty, "Email.IsValid");
            emailTextField.SetBinding(TextField.TextProperty, "Email.Value");

            // The country picker is bound to a command on the view model itself. The dial code and
            // flag come from the selected primary country, and the errors come from the primary
            // number.
            telephoneNumberTextField.SetBinding(TelephoneNumberField.CountryPickerCommandProperty, "PhoneCountryPickerCommand");
            telephoneNumberTextField.SetBinding(TelephoneNumberField.DialCodeProperty, "PhoneNumberManager.PhonePrimaryCountry.DialCode");
            telephoneNumberTextField.SetBinding(TelephoneNumberField.ErrorsProperty, "PhoneNumberManager.PhonePrimary.Errors");
            telephoneNumberTextField.SetBinding(TelephoneNumberField.FlagImageNameProperty, "PhoneNumberManager.PhonePrimaryCountry.FlagImageName");
        }
    }
}
