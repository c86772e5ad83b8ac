/*
 * Holds the editable company-details fields of an account as Validatable<string> values, attaches
 * their required-field rules and raises one ValueChanged event when any of these values changes.
 * That event also fires for the VAT-registration flag and for any fiscal-status field.
 * InitialiteFields loads an Account and takes the tax setting first, because it applies the tax
 * rules before deriving IsNotVatRegistered and then builds FiscalStatusData through
 * HandleFiscalData. Setting SelectedCountry switches the postcode rule, and
 * UpdateFiscalStatusDataValidationRules works out again which fiscal fields are required.
 * ValidateFields combines all of this into one page-level result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using ExtendedDataField = GalroNex.Pantheon.Core.Domain.Models.Common.ExtendedData;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.Utils
{
    /// <summary>
    /// Handles edit fields and validates
    /// </summary>
    public class EditCompanyValidationFields : BindableBase, IDisposable
    {
        /// <summary>
        /// Backing field for IsNotVatRegistered; UpdateFiscalStatusDataValidationRules reads it
        /// directly rather than through the property.
        /// </summary>
        private bool _isNotVatRegistered;
        private List<ExtendedDataField> _fiscalStatusData;
        private readonly ITranslator _translator;
        private Country _selectedCountry;
        private TaxNumberSetting _taxNumberSetting;

        /// <summary>
        /// Raised when one of the tax fields is changed / Raised when one of the informations that makes the page to refresh
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Every field is created before any handler is attached, since the subscriptions below
        /// bind to these exact instances. TaxVatNumber and PhoneSecondary get no rule here; the tax
        /// rule is applied later by ValidateTaxNumber.
        /// </summary>
        public EditCompanyValidationFields(ITranslator translator)
        {
            _translator = translator;
            FiscalStatusData = new List<ExtendedDataField>();
            CompanyName = new Validatable<string>();
            TaxVatNumber = new Validatable<string>();
            BillingAddressLine1 = new Validatable<string>();
            City = new Validatable<string>();
            Postcode = new Validatable<string>();
            PhonePrimary = new Validatable<string>();
            PhoneSecondary = new Validatable<string>();
            CompanyName.AddRule(new RequiredValidationRule<string>() { ValidationMessage = translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.COMPANY_NAME_REQUIRED"] });
            BillingAddressLine1.AddRule(new RequiredValidationRule<string>() { ValidationMessage = translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.ADDRESS_1_REQUIRED"] });
            City.AddRule(new RequiredValidationRule<string>() { ValidationMessage = translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.CITY_REQUIRED"] });
            // Postcode starts out required even before a country is chosen;
            // UpdatePostcodeValidationRules may later clear this rule.
            Postcode.AddRule(new RequiredValidationRule<string>() { ValidationMessage = translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.POSTCODE_REQUIRED"] });
            PhonePrimary.AddRule(new RequiredValidationRule<string>() { ValidationMessage = translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.PHONE_PRIMARY_REQUIRED"] });

            // Each fixed field's change is re-raised through this class's ValueChanged, with the
            // field itself as sender.
            CompanyName.ValueChanged += OnValueChanged;
            TaxVatNumber.ValueChanged += OnValueChanged;
            BillingAddressLine1.ValueChanged += OnValueChanged;
            City.ValueChanged += OnValueChanged;
            Postcode.ValueChanged += OnValueChanged;
            PhonePrimary.ValueChanged += OnValueChanged;
            PhoneSecondary.ValueChanged += OnValueChanged;
        }

        public bool IsNotVatRegistered
        {
            get => _isNotVatRegistered;
            set
            {
                // ValueChanged is raised only when SetProperty reports an actual change, so
                // assigning the same flag again does not refresh the page.
                if (SetProperty(ref _isNotVatRegistered, value))
                {
                    OnValueChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Assigning this does not change the tax rules by itself; ValidateTaxNumber must run to
        /// apply it.
        /// </summary>
        public TaxNumberSetting TaxNumberSetting
        {
            get => _taxNumberSetting;
            set => SetProperty(ref _taxNumberSetting, value);
        }

        public Validatable<string> CompanyName { get; set; }
        public Validatable<string> TaxVatNumber { get; set; }
        public Validatable<string> BillingAddressLine1 { get; set; }
        public Validatable<string> City { get; set; }
        public Validatable<string> PhonePrimary { get; set; }
        public Validatable<string> PhoneSecondary { get; set; }
        public Validatable<string> Postcode { get; set; }
        public State State { get; set; }
        public Country SelectedCountry
        {
            get => _selectedCountry;
            set
            {
                // The country is stored without change notification, and then it decides whether
                // the postcode is required.
                _selectedCountry = value;
                UpdatePostcodeValidationRules();
            }
        }
        /// <summary>
        /// When non-null, ValidateFields applies the tax-number rules again before checking
        /// validity.
        /// </summary>
        public AccountUpdateRules AccountUpdateRules { get; set; }
        /// <summary>
        /// Field that is updated when the selected value in country is updated
        /// Field is updated as a duplicated list ot the FiscalStatusType list.
        /// </summary>
        public List<ExtendedDataField> FiscalStatusData
        {
            get => _fiscalStatusData;
            set => SetProperty(ref _fiscalStatusData, value);
        }
        /// <summary>
        /// Flag that check if the fiscal data variables should be populated on the PopulateFromModel method
        /// </summary>
        public bool ShouldPopulateExtendFiscalData { get; set; } = false;

        /// <summary>
        /// Sets the fields values
        /// </summary>
        /// <param name="account">Account details</param>
        /// <param name="taxNumberSetting">TaxNumberSetting from the country</param>
        public void InitialiteFields(Account account, TaxNumberSetting taxNumberSetting, FiscalStatusType fiscalStatusType)
        {
            // Stored before the tax value is validated, because ValidateTaxNumber picks its rules
            // from this setting.
            TaxNumberSetting = taxNumberSetting;

            TaxVatNumber.Value = account.TaxVatNumber;
            // Validating here makes TaxVatNumber.IsValid current for the flag computed next.
            ValidateTaxNumber();
            // Starts as not VAT-registered only for the optional settings when no tax number is
            // present; under the mandatory settings the tax number stays required.
            IsNotVatRegistered = (taxNumberSetting == TaxNumberSetting.OptionalVATRegistration || taxNumberSetting == TaxNumberSetting.OptionalBUSINumber) && !TaxVatNumber.IsValid;

            CompanyName.Value = account.Name;
            BillingAddressLine1.Value = account.BillingAddress.AddressLine1;
            City.Value = account.BillingAddress.City;
            Postcode.Value = account.BillingAddress.Postcode;
            // Drops everything up to and including the first space, then removes all remaining
            // spaces. For "+44 7700 900123" the first space is at index 3, so four characters go
            // and the result is "7700900123". With no space, IndexOf gives -1, nothing is removed
            // and only spaces are stripped.
            PhonePrimary.Value = account.PrimaryPhoneNumber.TelephoneNumber.Remove(0, account.PrimaryPhoneNumber.TelephoneNumber.IndexOf(' ') + 1).Replace(" ", "");
            // A null secondary number stays null through the null-conditional chain;
            // ValidateFields later hands that value to CheckSecondPhoneNumberValidity.
            PhoneSecondary.Value = account.SecondaryPhoneNumber.TelephoneNumber?.Remove(0, account.SecondaryPhoneNumber.TelephoneNumber.IndexOf(' ') + 1).Replace(" ", "");

            // Runs last because each fiscal field's IsOptionalWithVat reads IsNotVatRegistered and
            // TaxVatNumber, which are set above.
            HandleFiscalData(account, fiscalStatusType);
        }

        /// <summary>
        /// Updates the post code validation rules depending on what is the values that were set for this field data
        /// </summary>
        private void UpdatePostcodeValidationRules()
        {
            // With no country, or a country without options, the postcode rules are left as they
            // are.
            if (SelectedCountry?.Options != null)
            {
                if (SelectedCountry.Options.IsPostCodeMandatory)
                {
                    // The rule is added only when the list is empty, so repeated country changes
                    // do not stack duplicate required rules.
                    if (!Postcode.ValidationRules.Any())
                    {
                        Postcode.AddRule(new RequiredValidationRule<string> { ValidationMessage = _translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.POSTCODE_REQUIRED"] });
                    }
                }
                else
                {
                    // A country with an optional postcode removes every postcode rule, so an empty
                    // postcode then passes. Choosing a mandatory country afterwards adds the
                    // required rule back.
                    Postcode.ValidationRules.Clear();
                }
            }
        }

        /// <summary>
        /// Inicialite the data for the fiscal status data
        /// </summary>
        /// <param name="account">The account</param>
        /// <param name="fiscalStatusType">fiscal data type</param>
        public void HandleFiscalData(Account account, FiscalStatusType fiscalStatusType)
        {
            List<ExtendedDataField> accountExtendedData = new List<ExtendedDataField>();
            // Handlers on the previous items are detached before the list is emptied, so the old
            // fields stop raising ValueChanged.
            FiscalStatusData.ForEach(x => x.ValidatableValue.ValueChanged -= ValidatableValue_ValueChanged);
            FiscalStatusData.Clear();

            // The list was already cleared above, so a missing type or field list leaves
            // FiscalStatusData empty.
            if (fiscalStatusType == null || fiscalStatusType.ExtendedDataFields == null)
            {
                return;
            }

            foreach (var field in fiscalStatusType.ExtendedDataFields)
            {
                // Finds the account's stored entry whose Key matches the field name. Without a
                // fiscal status or a match, the field's value starts as an empty string.
                ExtendedDataField selectedData = account.FiscalStatus?.ExtendedData.FirstOrDefault(f => f.Key == field.FieldName);

                // Key here holds the translated label shown to the user, not the lookup key
                // matched above.
                ExtendedDataField fiscalData = new ExtendedDataField
                {
                    FieldName = field.FieldName,
                    Key = _translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.LABELS." + field.FieldName.ToUpperInvariant()],
                    TooltipKey = _translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.TOOLTIPS." + field.FieldName.ToUpperInvariant()],
                    ValidatableValue = new Validatable<string>() { Value = selectedData != null ? selectedData.Value : string.Empty },
                    IsTooltipVisible = FiscalStatusTooltipHelper.ValidateTranslation("ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.TOOLTIPS." + field.FieldName.ToUpperInvariant(), _translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.TOOLTIPS." + field.FieldName.ToUpperInvariant()]),
                    IsMandatory = field.IsMandatory.GetValueOrDefault()
                };

                // Pickers get their options and no pattern rule, while text inputs get a pattern
                // rule with a field-specific message. Any other control type gets neither.
                if (field.ExtendedDataControlType == ExtendedDataControlType.PickerSelector)
                {
                    fiscalData.FieldOptions = field.FieldOptions;
                    fiscalData.IsPicker = true;
                }
                else if (field.ExtendedDataControlType == ExtendedDataControlType.TextFieldInput)
                {
                    // A null pattern is passed on as an empty string.
                    fiscalData.ValidatableValue.AddRule(new RegExValidationRule<string>(field.RegExp ?? "", RegexOptions.None) { ValidationMessage = _translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.VALIDATORS." + field.FieldName.ToUpperInvariant()] });
                }

                // Can be true only for fields flagged optional-with-VAT, and only while the
                // company is marked not VAT-registered or its tax number is blank.
                fiscalData.IsOptionalWithVat = field.ExtendedDataIsOptionalWithVAT.GetValueOrDefault() && (IsNotVatRegistered || string.IsNullOrWhiteSpace(TaxVatNumber.Value));
                // A required field gets one required rule and an asterisk after its label;
                // UpdateFiscalStatusDataValidationRules strips that asterisk and adds it back.
                if (field.IsMandatory.GetValueOrDefault() || fiscalData.IsOptionalWithVat)
                {
                    fiscalData.ValidatableValue.AddRule(new RequiredValidationRule<string> { ValidationMessage = _translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.TAX_VAT_REQUIRED"] });
                    fiscalData.Key = _translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.LABELS." + field.FieldName.ToUpperInvariant()] + "*";
                }

                fiscalData.ValidatableValue.ValueChanged += ValidatableValue_ValueChanged;
                accountExtendedData.Add(fiscalData);
            }

            // A new list is assigned through SetProperty, so bindings see the rebuilt collection.
            FiscalStatusData = accountExtendedData;
        }

        /// <summary>
        /// Validates all the fields in the page, ignores the country since it does not need validation
        /// </summary>
        /// <returns>Field true when all fields are valid</returns>
        public bool ValidateFields()
        {
            // Tax rules are applied and checked again only when update rules are present;
            // otherwise the last TaxVatNumber.IsValid result is used.
            if (AccountUpdateRules != null)
            {
                ValidateTaxNumber();
            }

            // Being marked not VAT-registered lets an empty or invalid tax number pass. State is
            // checked only when the country's options require it, and a missing country or missing
            // options skip that check. With ShouldPopulateExtendFiscalData set, an empty fiscal
            // list fails even though All over it returns true.
            return CompanyName.IsValid
                && (IsNotVatRegistered || TaxVatNumber.IsValid)
                && BillingAddressLine1.IsValid
                && City.IsValid && PhonePrimary.IsValid
                && PhoneSecondary.Value.CheckSecondPhoneNumberValidity(PhoneSecondary.IsValid)
                && Postcode.IsValid
                && (SelectedCountry?.Options?.IsStateMandatory ?? false ? State != null : true)
                && FiscalStatusData.All(x => x.ValidatableValue.IsValid)
                && (!ShouldPopulateExtendFiscalData || FiscalStatusData.Count > 0);
        }

        /// <summary>
        /// Update validation based on selected country
        /// </summary>
        public void ValidateTaxNumber()
        {
            // Each handled branch clears the rules first, so repeated calls leave at most one
            // required rule. A setting not listed keeps whatever rules are already present.
            switch (TaxNumberSetting)
            {
                // This setting clears all tax-number rules, so any value, including empty, is
                // valid.
                case TaxNumberSetting.None:
                    TaxVatNumber.ValidationRules.Clear();
                    break;

                case TaxNumberSetting.MandatoryVATRegistration:
                case TaxNumberSetting.MandatoryBUSINumber:
                // The optional settings still get the required rule; IsNotVatRegistered decides in
                // ValidateFields whether a failure counts.
                case TaxNumberSetting.OptionalVATRegistration:
                case TaxNumberSetting.OptionalBUSINumber:
                    TaxVatNumber.ValidationRules.Clear();
                    TaxVatNumber.AddRule(new RequiredValidationRule<string> { ValidationMessage = _translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.TAX_VAT_REQUIRED"] });
                    break;
            }

            // Validation runs in every case, so IsValid reflects the rules just set.
            TaxVatNumber.Validate();
        }

        /// <summary>
        /// Sets the initial value for the FiscalData.IsOptionalWithVat since the InitialiteFields does not update this values
        /// </summary>
        public void SetInitialIsOptionalWithVATOption(FiscalStatusType fiscalStatusType)
        {
            if (fiscalStatusType != null && fiscalStatusType.ExtendedDataFields != null)
            {
                foreach (var field in fiscalStatusType.ExtendedDataFields)
                {
                    // Takes the flag straight from the field definition, without the VAT-state
                    // condition used in HandleFiscalData, and matches items by FieldName.
                    FiscalStatusData.Find(x => x.FieldName == field.FieldName).IsOptionalWithVat = field.ExtendedDataIsOptionalWithVAT.GetValueOrDefault();
                }
            }
        }

        /// <summary>
        /// Updates the validation rules for optionalWithVat fields F1 - F5
        /// </summary>
        public void UpdateFiscalStatusDataValidationRules()
        {
            // Only items already flagged optional-with-VAT are touched; plain mandatory fields
            // keep the rule set in HandleFiscalData.
            foreach (ExtendedDataField fiscalData in FiscalStatusData.Where(x => x.IsOptionalWithVat))
            {
                var rule = fiscalData.ValidatableValue.ValidationRules.FirstOrDefault(x => x is RequiredValidationRule<string>);

                // The old rule and asterisk are removed first, so repeated runs leave a single
                // rule and a single asterisk.
                if (rule != null)
                {
                    fiscalData.ValidatableValue.RemoveRule(rule);
                    // Every asterisk in the label is removed, not only a trailing one.
                    fiscalData.Key = fiscalData.Key.Replace("*", string.Empty);
                }

                // Example: with a tax number entered and the flag off, a non-mandatory field loses
                // its required rule. Clearing the tax number and running this again restores the
                // rule.
                if (fiscalData.IsMandatory || string.IsNullOrWhiteSpace(TaxVatNumber.Value) || _isNotVatRegistered)
                {
                    fiscalData.ValidatableValue.AddRule(new RequiredValidationRule<string> { ValidationMessage = _translator["ACCOUNT.EDIT_COMPANY_DETAILS_PAGE.TAX_VAT_REQUIRED"] });
                    fiscalData.Key += "*";
                }
            }
        }

        /// <summary>
        /// Fiscal field changes are forwarded with this object as sender, unlike the fixed fields,
        /// which pass the field itself.
        /// </summary>
        private void ValidatableValue_ValueChanged(object sender, EventArgs e)
        {
            OnValueChanged(this, e);
        }

        private void OnValueChanged(object o, EventArgs args)
        {
            ValueChanged?.Invoke(o, args);
        }

        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unsubscribes the seven fixed fields from OnValueChanged; a call with disposing false
        /// does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CompanyName.ValueChanged -= OnValueChanged;
                TaxVatNumber.ValueChanged -= OnValueChanged;
                BillingAddressLine1.ValueChanged -= OnValueChanged;
                City.ValueChanged -= OnValueChanged;
                Postcode.ValueChanged -= OnValueChanged;
                PhonePrimary.ValueChanged -= OnValueChanged;
                PhoneSecondary.ValueChanged -= OnValueChanged;
            }
        }
        #endregion
    }
}
