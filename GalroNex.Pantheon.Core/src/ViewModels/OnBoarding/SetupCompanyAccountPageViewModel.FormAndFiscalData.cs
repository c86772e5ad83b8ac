/*
 * Builds the account, address, phone and fiscal-status data that the company-setup onboarding page
 * sends on, and decides when its Next command can run. Field and busy events re-check the Next
 * command, or reload fiscal data when a field event comes with no sender and empty arguments.
 * Fiscal data is reloaded by restoring or defaulting the selected fiscal status type on
 * FiscalDataManager and TaxManager, then rebuilding either the ordinary fiscal fields or the
 * e-invoicing fields. The account-building helpers copy those managers' current values into the
 * Account, so they reflect whatever the last reload and user input left there.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using aba;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Accounts.Utils;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Onboarding;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Models.Models.FiscalStatus;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed partial class SetupCompanyAccountPageViewModel : BaseCompanyDetailsViewModel
    {
        private Country GetCountryModel(string profileCountryCode)
        {
            // Returns null for a blank code, an unloaded country list, or no match; the string
            // comparison is exact and case-sensitive, so "gbr" does not match "GBR".
            if (!string.IsNullOrWhiteSpace(profileCountryCode) && CountryManager.HasCountries)
                return CountryManager.Countries.FirstOrDefault(country => country.IsoCodeThreeLetter == profileCountryCode);

            return default;
        }

        private Address ReturnSetupAddressModel()
        {
            // SelectedCountry is read without a null check, so it must be set before calling; when
            // no county is chosen both county fields stay null.
            var address = new Address
            {
                AddressLine1 = BillingAddressManager.BillingAddressLine1.Value,
                AddressLine2 = BillingAddressManager.BillingAddressLine2,
                AddressLine3 = BillingAddressManager.BillingAddressLine3,
                City = BillingAddressManager.City.Value,
                Country = SelectedCountry.Name,
                CountryIsoCode = SelectedCountry.IsoCodeThreeLetter,
                CountyStateProvince = StateManager.County?.StateName,
                CountyStateProvinceId = StateManager.County?.Id.ToString(CultureInfo.InvariantCulture),
                Postcode = BillingAddressManager.Postcode.Value,
            };

            return address;
        }

        private void AddSetupParameters(INavigationParameters parameters)
        {
            // True only when the user picked "yes"; no choice and "no" both send false.
            bool isVatRegistered = VatYesSelection;

            parameters.Add(cpo.eZ(), _account);
            parameters.Add(cpo.NF(), _productPriceLineItems);
            parameters.Add(cpo.hB(), _planPrice);
            parameters.Add(cpo.fe(), _fromCentre);
            parameters.Add(cpo.Hw(), _productPlan);
            parameters.Add(cpo.HZ(), _tcVersion);
            parameters.Add(cpo.HX(), _actualStart);
            parameters.Add(cpo.Hy(), _selectedSession);
            parameters.Add(cpo.uX(), isVatRegistered);
        }

        private void SetSelectedFiscalStatusAndDescription(Account account)
        {
            // Without both a selected type and a loaded status there is nothing to describe, so
            // any earlier fiscal status on the account is cleared.
            if (FiscalDataManager.SelectedFiscalStatusType == null || FiscalDataManager.FiscalStatus == null)
            {
                account.FiscalStatus = null;
                return;
            }

            var extendedData = new List<ExtendedData>();
            account.FiscalStatus = new FiscalStatusInfo
            {
                FiscalStatusTypeId = FiscalDataManager.SelectedFiscalStatusType.Id,
                ExtendedData = new List<ExtendedData>(),
            };

            // The first entry always pairs the status name with the chosen type's description,
            // ahead of the field values.
            extendedData.Add(new ExtendedData
            {
                Key = FiscalDataManager.FiscalStatus.Name,
                Value = FiscalDataManager.SelectedFiscalStatusType.Description,
            });

            foreach (var fiscalData in FiscalDataManager.FiscalStatusData)
            {
                // Only values whose field name is defined on the selected type are copied; with
                // data for fields A and B and a type defining only A, the result is the
                // description entry plus A.
                var extendedDataField = FiscalDataManager.SelectedFiscalStatusType.ExtendedDataFields.Find(field => field.FieldName == fiscalData.FieldName);

                if (extendedDataField != null)
                {
                    extendedData.Add(new ExtendedData
                    {
                        Key = extendedDataField.FieldName,
                        Value = fiscalData.ValidatableValue.Value,
                    });
                }
            }

            // The list built here replaces the empty list set in the initializer above.
            account.FiscalStatus.ExtendedData = extendedData;
        }

        private void SetEInvoicingFiscalStatus(Account account)
        {
            var extendedData = new List<ExtendedData>();
            // No fiscal status type id is set on this path; the status carries only key-value
            // entries.
            account.FiscalStatus = new FiscalStatusInfo
            {
                ExtendedData = new List<ExtendedData>(),
            };

            // The chosen option, when there is one, goes first, ahead of the field values.
            if (FiscalDataManager.SelectedExtendedDataFieldOption != null)
            {
                extendedData.Add(new ExtendedData
                {
                    Key = FiscalDataManager.SelectedExtendedDataFieldOption.FieldName,
                    Value = FiscalDataManager.SelectedExtendedDataFieldOption.OptionValue,
                });
            }

            // Unlike the non-e-invoicing path, every non-null field is copied with no filter
            // against a type's field definitions.
            foreach (var fiscalData in FiscalDataManager.FiscalStatusData)
            {
                if (fiscalData != null)
                {
                    extendedData.Add(new ExtendedData
                    {
                        Key = fiscalData.FieldName,
                        Value = fiscalData.ValidatableValue.Value,
                    });
                }
            }

            account.FiscalStatus.ExtendedData = extendedData;
        }

        private void SetSecondaryPhoneNumber(Account account)
        {
            // An empty secondary number leaves the account with no secondary phone; otherwise the
            // stored number joins the country dial code, the cpo.az() value and the typed digits.
            account.SecondaryPhoneNumber = string.IsNullOrEmpty(PhoneNumberManager.PhoneSecondary.Value)
                ? null
                : new PhoneNumber
                {
                    Type = PhoneNumberType.Secondary,
                    TelephoneNumber = PhoneNumberManager.PhoneSecondaryCountry.DialCode + cpo.az() + PhoneNumberManager.PhoneSecondary.Value,
                    CountryIsoCode = PhoneNumberManager.PhoneSecondaryCountry.IsoCodeThreeLetter,
                };
        }

        private bool IsNextButtonEnabled()
        {
            // On VO and membership journeys a visible VAT section blocks Next until yes or no is
            // chosen.
            if ((IsVOJourney || IsMembershipJourney) && !VatNoSelection && !VatYesSelection && ShouldShowVatSection)
                return false;

            if (IsMembershipJourney && (!FirstName.IsValid || !LastName.IsValid))
                return false;

            if (IsBusy)
                return false;

            // The order matters: the checks above can block Next even when the country is valid.
            if (FieldIsValid(SelectedCountry))
                return true;

            // With no valid country, Next is only possible when linking an existing account by a
            // valid reference number.
            return !CreateNewAccount && ReferenceNumber.IsValid;
        }

        protected override void ExecuteFieldValueChanged(object o, EventArgs args)
        {
            // The optional flag is updated first so the fiscal fields reflect the current VAT
            // number and registration state before anything is re-checked.
            FiscalDataManager.SetIsOptionalWithVATForFiscalStatusData(TaxManager.TaxVatNumber, TaxManager.IsNotVatRegistered, o);

            // A null sender with EventArgs.Empty is the signal to reload fiscal data; the reload
            // runs without being awaited.
            if (o == null && args == EventArgs.Empty)
                UpdateFiscalDataAsync().FireAndForgetSafeAsync(null);
            else
            {
                NextCommand.RaiseCanExecuteChanged();
            }
        }

        private void OnBusyChanged(object sender, EventArgs e)
        {
            // IsBusy is one of the Next rules, so a busy change must re-check the command.
            NextCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// This method is used to Setup Access Request Reference Type in Picker
        /// </summary>
        private void SetupAccountAccessRequestReferenceOptions()
        {
            // Adds one picker entry per enum value, titled by translating its description; entries
            // are appended, so a second call would duplicate them.
            foreach (AccountAccessRequestReferenceType accountAccessRequestReferenceType in Enum.GetValues(typeof(AccountAccessRequestReferenceType)))
            {
                _referenceTypes.Add(new ReferenceTypePickerModel
                {
                    ReferenceType = accountAccessRequestReferenceType,
                    Title = Translator[accountAccessRequestReferenceType.GetDescription()],
                });
            }
        }

        private void VATSelectionChanged(object sender, EventArgs args)
        {
            EnableFiscalValidation(sender);
            IsNextButtonEnabled();
        }

        private void UpdateFiscalData(Account account = default)
        {
            // Static data runs first because it sets the selected fiscal status type that the
            // label, visibility and field updates below read.
            UpdateStaticFiscalData();
            FiscalDataManager.SetSelectedFiscalStatusTypeLabel(FiscalDataConstants.DefaultCompanyFiscalTypeLabel, UpdateFiscalTypeCountry());
            FiscalDataManager.UpdateFiscalDataVisibility();

            // The e-invoicing flag picks which field set is rebuilt and which change handler the
            // fields are wired to.
            if (!FiscalDataManager.IsEInvoicing)
            {
                FiscalDataManager.UpdateFiscalDataFields(
                    FiscalDataManager.SelectedFiscalStatusType,
                    TaxManager.TaxVatNumber,
                    TaxManager.IsNotVatRegistered,
                    FiscalDataFieldValueChanged,
                    account);
            }
            else
            {
                FiscalDataManager.UpdateEInvoicingDataFields(
                    TaxManager.TaxVatNumber,
                    TaxManager.IsNotVatRegistered,
                    EInvoicingFieldValueChanged,
                    account);
            }

            // Raised after the rebuild so bindings read the newly selected status and type.
            OnPropertyChanged(nameof(FiscalStatus));
            OnPropertyChanged(nameof(FiscalStatusType));
        }

        /// <summary>
        /// Applies the default fiscal status type and the static fiscal data for the fiscal type country.
        /// </summary>
        private void UpdateStaticFiscalData()
        {
            RestoreSelectedFiscalStatusType();

            if (_selectedVoCountry != null)
            {
                // The default is the first type marked as the country default; it stays null
                // when the status or its types are missing.
                var defaultFiscalType = FiscalDataManager.FiscalStatus?.Types?.Find(f => f.IsDefaultForCountry);

                // A type restored from earlier state wins over the country default.
                if (FiscalDataManager.SelectedFiscalStatusType == null && defaultFiscalType != null)
                {
                    AssignSelectedFiscalStatusType(defaultFiscalType);
                }

                string leadJourneyCountry = UpdateFiscalTypeCountry();

                if (_selectedVoCountry != null)
                {
                    // The country code is appended to the resource keys, so each country has its
                    // own tooltip translations.
                    FiscalDataManager.SetUpFiscalDataStaticProperties(leadJourneyCountry);

                    FiscalDataManager.SetUpInvoicingOperatorTooltipStaticTranslations(
                        Translator[LocalizationResourceConstants.FiscalTypeInvoicingOperatorEligibility + leadJourneyCountry],
                        Translator[LocalizationResourceConstants.EInvoicingOperatorEligibility + leadJourneyCountry]);
                }
            }
        }

        private void RestoreSelectedFiscalStatusType()
        {
            // The stored type is looked up only on the first load; later reloads reuse the cached
            // _fiscalStatusType, so a selection made on the page survives a reload.
            if (_isInitialLoad)
            {
                _fiscalStatusType = FiscalDataManager.FiscalStatus?.Types?.Find(MatchesStoredFiscalStatusType);
            }

            if (_fiscalStatusType != null)
            {
                AssignSelectedFiscalStatusType(_fiscalStatusType);
            }
        }

        private void AssignSelectedFiscalStatusType(FiscalStatusType selectedFiscalStatusType)
        {
            // The manager and the cached field are kept in step so a later restore reapplies the
            // same type.
            FiscalDataManager.SelectedFiscalStatusType = selectedFiscalStatusType;

            _fiscalStatusType = selectedFiscalStatusType;

            TaxManager.TaxNumberSetting = selectedFiscalStatusType.TaxNumberSettingOverrideId;
            TaxManager.SkipTaxNumberValidation = selectedFiscalStatusType.SkipTaxNumberValidation;
            // TaxNumberSetting is assigned first because the reset and the validation both read
            // it.
            TaxManager.ResetIsNotVatRegistered(TaxManager.TaxNumberSetting);
            TaxManager.ValidateTaxNumberWithExistingRules(TaxManager.TaxNumberSetting);
        }

        /// <summary>
        /// Returns the ISO code of the country whose fiscal data applies to the current journey.
        /// </summary>
        private string UpdateFiscalTypeCountry()
        {
            if (IsVOJourney || IsMembershipJourney)
                return _minStartDate;

            // Registration journeys and companies whose setup is not complete use the phone
            // country, falling back to the profile country; otherwise the selected country is
            // used, giving null if none is selected.
            return IsRegistrationJourney ||
                            !UserContext.IsCompanySetupCompleted
                                ? (_selectedPhoneCountry?.IsoCodeThreeLetter ?? ProfileCountryIsoCode)
                                : SelectedCountry?.IsoCodeThreeLetter;
        }
    }
}
