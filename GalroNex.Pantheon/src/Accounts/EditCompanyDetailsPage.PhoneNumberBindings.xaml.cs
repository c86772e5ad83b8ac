/*
 * Builds the Xamarin.Forms bindings that tie the page's primary and secondary phone fields to the
 * phone-number state and commands on its binding context. Each method returns a fresh Binding
 * whose dotted path is resolved at runtime against the BindingContext of the element it is set on,
 * so a misspelled segment shows no compile error.
 */
using Xamarin.Forms;
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Accounts;

namespace GalroNex.Pantheon.Accounts
{
    public sealed partial class EditCompanyDetailsPage : BaseContentPage<EditCompanyDetailsPageViewModel>
    {
        static Binding CountryPrimaryImageBinding() =>
            new Binding("PhoneNumberManager.PhonePrimaryCountry.FlagImageName");

        static Binding PhonePrimaryIsDirtyBinding() =>
            new Binding("PhoneNumberManager.PhonePrimary.IsDirty");

        /// <summary>
        /// This is the same path as the secondary updating binding, so both phone fields react to
        /// one shared updating flag.
        /// </summary>
        static Binding PhonePrimaryIsUpdatingBinding() =>
            new Binding("PhoneNumberManager.IsPhoneNumberUpdating");

        static Binding PhonePrimaryIsValidBinding() =>
            new Binding("PhoneNumberManager.PhonePrimary.IsValid");

        /// <summary>
        /// No mode is given, so the target property's default mode decides whether edits flow back
        /// into Value.
        /// </summary>
        static Binding PhonePrimaryValueBinding() =>
            new Binding("PhoneNumberManager.PhonePrimary.Value");

        /// <summary>
        /// The command path starts at the binding context root, not under PhoneNumberManager.
        /// </summary>
        static Binding ValidatePrimaryPhoneNumberCommandBinding() =>
            new Binding("ValidatePrimaryPhoneNumberCommand");

        static Binding SecondaryPhoneCountryPickerCommandBinding() =>
            new Binding("SecondaryPhoneCountryPickerCommand");

        static Binding CountrySecondaryDialCodeBinding() =>
            new Binding("PhoneNumberManager.PhoneSecondaryCountry.DialCode");

        static Binding PhoneSecondaryErrorsBinding() =>
            new Binding("PhoneNumberManager.PhoneSecondary.Errors");

        static Binding CountrySecondaryImageBinding() =>
            new Binding("PhoneNumberManager.PhoneSecondaryCountry.FlagImageName");

        static Binding PhoneSecondaryIsDirtyBinding() =>
            new Binding("PhoneNumberManager.PhoneSecondary.IsDirty");

        /// <summary>
        /// This duplicates the primary updating path.
        /// </summary>
        static Binding PhoneSecondaryIsUpdatingBinding() =>
            new Binding("PhoneNumberManager.IsPhoneNumberUpdating");

        static Binding PhoneSecondaryIsValidBinding() =>
            new Binding("PhoneNumberManager.PhoneSecondary.IsValid");

        static Binding PhoneSecondaryValueBinding() =>
            new Binding("PhoneNumberManager.PhoneSecondary.Value");
    }
}
