/*
 * Wires the contact form's controls to the page's view model in code. The first-name, last-name
 * and email fields each bind to a view-model entry's errors, dirty and valid flags and value. The
 * telephone field instead binds to its country picker command, dial code, flag image and errors.
 */
namespace GalroNex.Pantheon.Search.ContactCentre;

using Core.ViewModels.Search.ContactCentre;

using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.Pages;

using Xamarin.CommunityToolkit.Behaviors;
using Xamarin.CommunityToolkit.Behaviors.Internals;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

public partial class ContactCentrePage : BaseContentPage<ContactCentrePageViewModel>
{
    #region Methods

    /// <summary>
    /// Bindings resolve their string paths against the page's BindingContext, so a misspelled path
    /// or renamed view-model property compiles fine and leaves the field unbound at runtime.
    /// </summary>
    private void ApplyFieldBindings()
    {
        // The ?. skips a null field, leaving it without bindings instead of throwing.
        firstNameTextField?.SetBinding(TextField.ErrorsProperty, "FirstName.Errors");
        firstNameTextField?.SetBinding(TextField.IsDirtyProperty, "FirstName.IsDirty");
        firstNameTextField?.SetBinding(TextField.IsValidProperty, "FirstName.IsValid");
        firstNameTextField?.SetBinding(TextField.TextProperty, "FirstName.Value");

        lastNameTextField?.SetBinding(TextField.ErrorsProperty, "LastName.Errors");
        lastNameTextField?.SetBinding(TextField.IsDirtyProperty, "LastName.IsDirty");
        lastNameTextField?.SetBinding(TextField.IsValidProperty, "LastName.IsValid");
        lastNameTextField?.SetBinding(TextField.TextProperty, "LastName.Value");

        emailTextField?.SetBinding(TextField.ErrorsProperty, "Email.Errors");
        emailTextField?.SetBinding(TextField.IsDirtyProperty, "Email.IsDirty");
        emailTextField?.SetBinding(TextField.IsValidProperty, "Email.IsValid");
        emailTextField?.SetBinding(TextField.TextProperty, "Email.Value");

        telephoneNumberTextField?.SetBinding(TelephoneNumberField.CountryPickerCommandProperty, "PhoneCountryPickerCommand");
        // Dial code and flag come from the selected country object, while errors come from the
        // primary number entry.
        telephoneNumberTextField?.SetBinding(TelephoneNumberField.DialCodeProperty, "PhoneNumberManager.PhonePrimaryCountry.DialCode");
        telephoneNumberTextField?.SetBinding(TelephoneNumberField.ErrorsProperty, "PhoneNumberManager.PhonePrimary.Errors");
        telephoneNumberTextField?.SetBinding(TelephoneNumberField.FlagImageNameProperty, "PhoneNumberManager.PhonePrimaryCountry.FlagImageName");
    }

    #endregion
}
