/*
 * Holds the fiscal status and e-invoicing data for an account form as bindable properties, each
 * raising change notifications through SetProperty. LoadFiscalStatus fetches the account's fiscal
 * status remotely, sorts its types, decides whether the country works in e-invoicing mode and
 * builds a read-only list of label/value rows. For editing, UpdateFiscalDataFields or
 * UpdateEInvoicingDataFields rebuild FiscalStatusData as validatable fields with regex and
 * required rules, detaching a caller-supplied change handler from the previous list before
 * attaching it to the new one. SetInitialFiscalData snapshots starting values so the two
 * HasChanged methods can detect edits, while ValidateFiscalStatusTypeForCountry checks the
 * selected type against a separately loaded per-country configuration and raises warning toasts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Managers.Helpers;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.View;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <summary>
    /// Translator, ToastService, ProcessRequest and SetProperty are used here without being
    /// declared in this class; the constructor hands the translator and toast service to the base
    /// class.
    /// </summary>
    public sealed class FiscalDataManager : BaseManager, IFiscalDataManager
    {
        private readonly IAccountFinancialsRemoteService _accountFinancialsRemoteService;

        /// <summary>
        /// Snapshot of the account's extended data values, ordered by key, compared by
        /// InitialFiscalBillingStatusDataHasChanged; it is created once with the manager and values
        /// are only appended to it, in SetInitialFiscalStatusTypeData.
        /// </summary>
        private readonly List<string> _initialfiscalStatusDataList = new List<string>();
        private readonly ICountriesRemoteService _countryRemoteService;
        /// <summary>
        /// Rows currently shown or edited: read-only label/value pairs after
        /// SetupReadonlyAccountFiscalData, or validatable inputs after one of the Update...Fields
        /// methods.
        /// </summary>
        private List<ExtendedData> _fiscalStatusData;
        private FiscalStatusType _fiscalStatusType;
        private bool _isEInvoice;
        private string _fiscalStatusTranslationKey;
        private bool _isFiscalStatus;
        private bool _isFiscalStatusToolTipVisible;
        private string _fiscalStatusTooltipTranslationKey;
        private string _selectedFiscalStatusTypeLabel;
        private string _selectedSuggestOptionLabel;
        private ExtendedDataFieldOption _selectedSuggestOption;
        private ExtendedDataFieldOption _extendedDataFieldOption;
        private FiscalStatus _fiscalStatus;
        /// <summary>
        /// Holds the lists of fiscal type ids that belong inside or outside the country; stays null
        /// until LoadFiscalStatusTypesConfiguration succeeds, and while null the country check
        /// always passes.
        /// </summary>
        private FiscalStatusTypesConfiguration _fiscalStatusTypesConfiguration;
        private string _invoicingOperatorTranslationKey;
        private string _invoicingOperatorTooltipTranslationKey;
        private string _selectedInvoicingOperatorLabel;
        /// <summary>
        /// Starting values recorded by SetInitialFiscalData; they stay null until then, so before a
        /// snapshot any non-null selection counts as a change.
        /// </summary>
        private string _initialsuggestValue;
        private string _initialextendedDataFieldOptionValue;
        private int? _inicialFiscalStatusTypeId;
        /// <summary>
        /// Last warning toast shown by the country check, kept so it can be hidden later, re-shown,
        /// or not repeated with the same message.
        /// </summary>
        private ToastItem _fiscalStatusTypeToast;

        public FiscalDataManager(IAccountFinancialsRemoteService accountFinancialsRemoteService,
            ICountriesRemoteService countryRemoteService, ITranslator translator,
            IToastService toastService) : base(translator, toastService)
        {
            _accountFinancialsRemoteService = accountFinancialsRemoteService;
            _countryRemoteService = countryRemoteService;
        }

        public bool IsFiscalStatus
        {
            get => _isFiscalStatus;
            set => SetProperty(ref _isFiscalStatus, value);
        }

        public List<ExtendedData> FiscalStatusData
        {
            get => _fiscalStatusData;
            set => SetProperty(ref _fiscalStatusData, value);
        }

        public FiscalStatusType SelectedFiscalStatusType
        {
            get => _fiscalStatusType;
            set => SetProperty(ref _fiscalStatusType, value);
        }

        public ExtendedDataFieldOption SelectedExtendedDataSuggestOption
        {
            get => _selectedSuggestOption;
            set
            {
                // The label is recomputed only when SetProperty reports that the value really
                // changed.
                if (SetProperty(ref _selectedSuggestOption, value))
                {
                    SetSelectedSuggestOptionLabel();
                }
            }
        }

        public string FiscalStatusTranslationKey
        {
            get => _fiscalStatusTranslationKey;
            set => SetProperty(ref _fiscalStatusTranslationKey, value);
        }

        public bool IsFiscalStatusToolTipVisible
        {
            get => _isFiscalStatusToolTipVisible;
            set => SetProperty(ref _isFiscalStatusToolTipVisible, value);
        }

        public string FiscalStatusTooltipTranslationKey
        {
            get => _fiscalStatusTooltipTranslationKey;
            set => SetProperty(ref _fiscalStatusTooltipTranslationKey, value);
        }

        public string SelectedFiscalStatusTypeLabel
        {
            get => _selectedFiscalStatusTypeLabel;
            set => SetProperty(ref _selectedFiscalStatusTypeLabel, value);
        }

        public string SelectedSuggestOptionLabel
        {
            get => _selectedSuggestOptionLabel;
            set => SetProperty(ref _selectedSuggestOptionLabel, value);
        }

        public ExtendedDataFieldOption SelectedExtendedDataFieldOption
        {
            get => _extendedDataFieldOption;
            set
            {
                // Unlike the suggest option setter, the operator label is refreshed on every
                // assignment, even when the same option is set again.
                SetProperty(ref _extendedDataFieldOption, value);
                SetSelectedInvoicingOperatorLabel();
            }
        }

        public FiscalStatus FiscalStatus
        {
            get => _fiscalStatus;
            set => SetProperty(ref _fiscalStatus, value);
        }

        public bool IsEInvoicing
        {
            get => _isEInvoice;
            set => SetProperty(ref _isEInvoice, value);
        }


        public string InvoicingOperatorTranslationKey
        {
            get => _invoicingOperatorTranslationKey;
            set => SetProperty(ref _invoicingOperatorTranslationKey, value);
        }

        public string InvoicingOperatorTooltipTranslationKey
        {
            get => _invoicingOperatorTooltipTranslationKey;
            set => SetProperty(ref _invoicingOperatorTooltipTranslationKey, value);
        }

        public string SelectedInvoicingOperatorLabel
        {
            get => _selectedInvoicingOperatorLabel;
            set => SetProperty(ref _selectedInvoicingOperatorLabel, value);
        }

        /// <summary>
        /// Compares the selected suggest and operator option values with the starting values; a
        /// null selection equals a null starting value. Example: starting operator "A" and no
        /// operator now selected gives null != "A", so true.
        /// </summary>
        public bool InitialFiscalStatusDataChangedHasChanged()
        {
            if (SelectedExtendedDataSuggestOption?.OptionValue != _initialsuggestValue)
            {
                return true;
            }

            if (SelectedExtendedDataFieldOption?.OptionValue != _initialextendedDataFieldOptionValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reports a change when the selected type id differs from the starting id, or when the
        /// current field values, sorted by field name, differ in count or order from the snapshot.
        /// Example: snapshot ["1","x"] against current ["1","y"] returns true.
        /// </summary>
        public bool InitialFiscalBillingStatusDataHasChanged()
        {
            if (SelectedFiscalStatusType?.Id != _inicialFiscalStatusTypeId)
            {
                return true;
            }

            if (_initialfiscalStatusDataList == null)
            {
                return true;
            }

            // The stored snapshot is ordered by Key, which holds the FieldName, so this comparison must sort the same
            // way; an empty FiscalStatusData never counts as a change here, even if a snapshot was
            // taken.
            if (FiscalStatusData.Any() &&
                !FiscalStatusData.OrderBy(x => x.FieldName).Select(x => x.ValidatableValue.Value)
                    .SequenceEqual(_initialfiscalStatusDataList))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Null or empty data counts as valid, so a form with no fiscal fields never blocks saving.
        /// </summary>
        public bool IsFiscalStatusDataValid(Validatable<string> taxVatNumber, bool isNotVatRegistered)
        {
            if (FiscalStatusData.IsNullOrEmpty())
            {
                return true;
            }

            // Every field must pass; ValidateFiscalStatusData also accepts some blank fields that
            // fail their own rules.
            if (FiscalStatusData.All(x => ValidateFiscalStatusData(x, taxVatNumber, isNotVatRegistered)))
            {
                return true;
            }

            return false;
        }

        public async Task LoadFiscalStatus(Account account, CancellationToken cancellationToken = default)
        {
            // The request goes through ProcessRequest; on an unsuccessful result nothing here
            // changes, so the previous fiscal status and rows remain.
            var fiscalStatus = await ProcessRequest(() =>
                    _accountFinancialsRemoteService.GetFiscalStatus(account.Id, ResponseStatus.Failed,
                        cancellationToken));

            if (fiscalStatus.IsSuccessful)
            {
                _fiscalStatus = fiscalStatus.Data;

                // Types are sorted by description only when there is more than one to order.
                if (_fiscalStatus?.Types?.Count > 1)
                {
                    _fiscalStatus.Types = _fiscalStatus.Types.OrderBy(x => x.Description).ToList();
                }

                // E-invoicing mode means an empty (not null) type list plus at least one extended
                // field; a null type list makes this false, because null == 0 is false.
                _isEInvoice = _fiscalStatus?.Types?.Count == 0 && _fiscalStatus.ExtendedDataFields?.Count > 0;

                // Rebuilds the read-only rows from the status just loaded.
                SetupReadonlyAccountFiscalData(account);
            }
        }

        public async Task LoadFiscalStatusTypesConfiguration(string countryIsoCode)
        {
            var fiscalStatusTypesConfiguration =
                await ProcessRequest(() => _countryRemoteService.GetFiscalStatusTypesConfiguration(countryIsoCode));

            // A failed or empty response keeps whatever configuration was loaded before, which may
            // still be null.
            if (fiscalStatusTypesConfiguration.IsSuccessful && fiscalStatusTypesConfiguration.Data != null)
            {
                _fiscalStatusTypesConfiguration = fiscalStatusTypesConfiguration.Data;
            }
        }

        /// <summary>
        /// Builds display rows in this order: the fiscal type row (inserted at index 0), the VAT
        /// row, the selected type's fields, then e-invoicing fields. Example: with a VAT number and
        /// a matching type holding two fields, the list is [type, VAT, field1, field2].
        /// </summary>
        public void SetupReadonlyAccountFiscalData(Account account)
        {
            var extendedDataList = new List<ExtendedData>();

            // The VAT row's label uses the country-specific translation key where the helper
            // chooses it, with the generic VAT label as fallback.
            if (!string.IsNullOrWhiteSpace(account.TaxVat.Number))
            {
                extendedDataList.Add(new ExtendedData
                {
                    Key = FiscalStatusTooltipHelper.GetCountrySpecificTranslationOrDefault(
                        "TaxVATCountrySpecific" + _fiscalStatus?.CountryIsoCode,
                        Translator["TaxVATCountrySpecific" + _fiscalStatus?.CountryIsoCode],
                        Translator["TaxVAT"]),
                    Value = account.TaxVat.Number
                });
            }

            // Without a loaded status or account fiscal status, only the VAT row (or nothing) is
            // shown, and the selected options and snapshots are left untouched.
            if (_fiscalStatus == null || account.FiscalStatus == null)
            {
                FiscalStatusData = extendedDataList.Any() ? extendedDataList : new List<ExtendedData>();
                return;
            }

            // Writes the backing field directly, so no change notification is raised for
            // SelectedFiscalStatusType; a null type list or an unknown id leaves it null.
            _fiscalStatusType = _fiscalStatus.Types?.Find(x => x.Id == account.FiscalStatus.FiscalStatusTypeId);

            if (_fiscalStatusType is not null && account.FiscalStatus.ExtendedData is not null)
            {
                // Inserted at index 0 so the type row comes before the VAT row added earlier; the
                // "[PARAM]" placeholder in the translation is replaced with an empty string.
                extendedDataList.Insert(0, new ExtendedData
                {
                    Key = Translator["FiscalStatusTypeChangeLabel" + _fiscalStatus.CountryIsoCode],
                    Value = Translator["FiscalStatusType" + _fiscalStatus.CountryIsoCode + "." +
                                       _fiscalStatusType.Code].Interpolate(
                        new Dictionary<string, string> { ["[PARAM]"] = "" })
                });

                // Only account entries whose key names a field of the selected type are shown;
                // other keys are dropped.
                foreach (var extendedDataElement in account.FiscalStatus.ExtendedData.Where(x =>
                             _fiscalStatusType.ExtendedDataFields.Exists(field => field.FieldName == x.Key)))
                {
                    // The value shown is the translated option label when the stored value matches
                    // one of the field's options, otherwise the raw value.
                    extendedDataList.Add(new ExtendedData
                    {
                        Key = GetExtendedDataKey(extendedDataElement.Key, "FiscalStatusDynamicLabel"),
                        Value = SetFiscalStatusValue(_fiscalStatusType, extendedDataElement)
                    });
                }
            }

            // E-invoicing rows show the raw stored value, labelled by a key built from the country
            // code and the entry key.
            if (_isEInvoice && _fiscalStatus.ExtendedDataFields is not null && account.FiscalStatus.ExtendedData is not null)
            {
                foreach (var extendedDataElement in account.FiscalStatus.ExtendedData.Where(x =>
                             _fiscalStatus.ExtendedDataFields.Exists(field => field.FieldName == x.Key)))
                {
                    extendedDataList.Add(new ExtendedData
                    {
                        Key = Translator["TaxVATCountrySpecific" + _fiscalStatus.CountryIsoCode + "." +
                                         extendedDataElement.Key],
                        Value = extendedDataElement.Value
                    });
                }
            }

            // With false, this only restores the selected suggest and operator options from the
            // account data; the change snapshot is not touched.
            SetupFiscalStatusInitialData(account, false);

            FiscalStatusData = extendedDataList;
        }

        /// <summary>
        /// Records the starting type id and snapshots; since the snapshot list is appended to, each
        /// call adds the account's values again.
        /// </summary>
        public void SetInitialFiscalData(Account account, int? fiscalStatusTypeId)
        {
            _inicialFiscalStatusTypeId = fiscalStatusTypeId;
            SetupFiscalStatusInitialData(account, true);
        }

        public void UpdateFiscalDataVisibility()
        {
            // The fiscal status section is visible only when a status with at least one type is
            // loaded and the country is not in e-invoicing mode.
            IsFiscalStatus = FiscalStatus != null && !FiscalStatus.Types.IsNullOrEmpty() && !IsEInvoicing;
        }

        public void SetInitialSelectedFiscalStatusExtendedData(
            ExtendedDataFieldOption fiscalStatusFieldOpton)
        {
            // Assigning through the property also refreshes the operator label.
            SelectedExtendedDataFieldOption = fiscalStatusFieldOpton;

            if (SelectedExtendedDataFieldOption != null)
            {
                // Only the first status-level extended field's options are searched; a match by
                // option value copies its Id onto the option object just assigned, which is the
                // caller's own instance.
                var id = FiscalStatus?.ExtendedDataFields?.FirstOrDefault()?.FieldOptions
                    ?.Find(ControlSelectedFiscalStatus);

                if (id != null)
                {
                    SelectedExtendedDataFieldOption.Id = id.Id;
                }
            }
        }

        /// <summary>
        /// The label is already computed during this assignment, from a lookup by field name and
        /// value, so filling OptionCode and Id afterwards does not change it.
        /// </summary>
        public void SetInitialSelectedSuggestOption(ExtendedDataFieldOption selectedSuggestOption)
        {
            SelectedExtendedDataSuggestOption = selectedSuggestOption;

            if (selectedSuggestOption != null)
            {
                // Searches only the first suggest or picker field of the selected type for an
                // option with the same value.
                var suggestOption =
                    SelectedFiscalStatusType?.ExtendedDataFields
                        ?.Find(x => x.ExtendedDataControlType == ExtendedDataControlType.Suggest ||
                                    x.ExtendedDataControlType == ExtendedDataControlType.Picker)
                        ?.FieldOptions?.Find(option =>
                            option.OptionValue == selectedSuggestOption.OptionValue);

                if (suggestOption != null)
                {
                    SelectedExtendedDataSuggestOption.OptionCode = suggestOption.OptionCode;
                    SelectedExtendedDataSuggestOption.Id = suggestOption.Id;
                }
            }
        }

        /// <summary>
        /// Builds the key as translation.country.code, for example "Prefix.ESP.01", and blanks the
        /// "[PARAM]" placeholder; with no type selected the label is empty.
        /// </summary>
        public void SetSelectedFiscalStatusTypeLabel(string translation, string countryIsoCode)
        {
            SelectedFiscalStatusTypeLabel = SelectedFiscalStatusType == null
                ? string.Empty
                : Translator[translation + "." + countryIsoCode + "." +
                             SelectedFiscalStatusType.Code].Interpolate(new Dictionary<string, string>
                { ["[PARAM]"] = "" });
        }

        /// <summary>
        /// The operator label is the option's raw value, not a translation.
        /// </summary>
        public void SetSelectedInvoicingOperatorLabel() =>
            SelectedInvoicingOperatorLabel = SelectedExtendedDataFieldOption == null
                ? string.Empty
                : SelectedExtendedDataFieldOption.OptionValue;

        /// <summary>
        /// Resolves the option id by first finding the type field whose name equals the selected
        /// option's field name, then that field's option with the same value; if any step finds
        /// nothing the label is cleared. FiscalStatus must be loaded whenever an id is found.
        /// </summary>
        public void SetSelectedSuggestOptionLabel()
        {
            if (SelectedExtendedDataSuggestOption != null)
            {
                var id = SelectedFiscalStatusType?.ExtendedDataFields
                    ?.Find(ControlSelectedOption)?.FieldOptions
                    ?.Find(ControlForSelectedSuggestOption)?.Id;

                if (id != null)
                {
                    SelectedSuggestOptionLabel = FiscalStatusTooltipHelper.GetExtendedDataFieldOptionLabel(
                        FiscalStatus.CountryIsoCode, id, SelectedFiscalStatusType.ExtendedDataKey,
                        SelectedExtendedDataSuggestOption.OptionValue, Translator);

                    return;
                }
            }

            SelectedSuggestOptionLabel = string.Empty;
        }

        public void SetUpInvoicingOperatorTooltipStaticTranslations(string invoicingOperatorTranslationKey,
            string invoicingOperatorTooltipTranslationKey)
        {
            InvoicingOperatorTranslationKey = invoicingOperatorTranslationKey;
            InvoicingOperatorTooltipTranslationKey = invoicingOperatorTooltipTranslationKey;
        }

        /// <summary>
        /// The helper receives two candidate tooltip keys for the country, fills the chosen
        /// translation into value and returns whether the tooltip should be visible.
        /// </summary>
        public void SetUpFiscalDataStaticProperties(string fiscalStatusCountryIsoCode)
        {
            UpdateFiscalDataTranslationKey(fiscalStatusCountryIsoCode);

            IsFiscalStatusToolTipVisible = FiscalStatusTooltipHelper.UpdateFiscalStatusTooltip(out string value,
                "FiscalStatusToolTipCountry" + fiscalStatusCountryIsoCode + StringTable.CachedString59(),
                "FiscalStatusToolTipCountry" + fiscalStatusCountryIsoCode + ".2",
                Translator);

            FiscalStatusTooltipTranslationKey = value;
        }

        /// <summary>
        /// Puts the selected suggest value into the first picker row when that row's options
        /// contain it, otherwise clears the row, and returns whether it matched. Example: options
        /// ["A","B"] with "B" selected sets "B" and returns true; "C" selected sets "" and returns
        /// false.
        /// </summary>
        public bool UpdateFiscalStatusSuggestOptionValue()
        {
            var suggestOptionData = FiscalStatusData?.Find(x => x.IsPicker);
            bool updateSuggestOptionData = suggestOptionData?.FieldOptions?.Exists(ControlForExtendedDataOption) ?? false;

            if (suggestOptionData != null)
            {
                if (updateSuggestOptionData)
                {
                    FiscalStatusData.Find(x => x.IsPicker).ValidatableValue.Value =
                        SelectedExtendedDataSuggestOption.OptionValue;
                }
                else
                {
                    FiscalStatusData.Find(x => x.IsPicker).ValidatableValue.Value = string.Empty;
                }
            }

            return updateSuggestOptionData;
        }

        public void SetIsOptionalWithVATForFiscalStatusData(Validatable<string> taxNumber,
            bool isNotVatRegistered, object o = null)
        {
            // Reacts only when the sender is the tax number validatable itself, or when called
            // directly with no sender, and only if there are rows to update.
            if (FiscalStatusData != null && FiscalStatusData.Any() && (o == taxNumber || o == null))
            {
                // Once the tax number is empty, each row's optional-with-VAT flag is reapplied
                // from the selected type's field definitions.
                if (string.IsNullOrEmpty(taxNumber.Value))
                {
                    SetIsOptionalWithVATForFiscalStatusData(SelectedFiscalStatusType);
                }
            }
        }

        /// <summary>
        /// Rebuilds the rows for e-invoicing mode from the status-level fields; the same handler
        /// instance must be passed on every rebuild so it can be detached from the old values.
        /// </summary>
        public void UpdateEInvoicingDataFields(Validatable<string> taxVatNumber, bool isNotVatRegistered,
            EventHandler fiscalStatusDataValueChaged, Account account = null)
        {
            var listExtendedData = new List<ExtendedData>();

            // The old list is detached and cleared in place before a new list replaces it.
            if (FiscalStatusData != null)
            {
                FiscalStatusData.Where(x => x.ValidatableValue is not null).ToList()
                    .ForEach(x => x.ValidatableValue.ValueChanged -= fiscalStatusDataValueChaged);
                FiscalStatusData.Clear();
            }

            // Fields with UseOption set to true are skipped; a null UseOption counts as false, so
            // those fields are kept.
            var visibleExtendedData = FiscalStatus.ExtendedDataFields.Where(x => !(x.UseOption ?? false));
            foreach (var extendedDataField in visibleExtendedData)
            {
                var extendedData = new ExtendedData
                {
                    FieldName = extendedDataField.FieldName,
                    Key = Translator[StringTable.CachedString61() + extendedDataField.FieldName],
                    TooltipKey = Translator[StringTable.CachedString62() + extendedDataField.FieldName]
                };
                extendedData.ValidatableValue = GetEInvoicingValidatableValue(extendedDataField, account);

                // A missing pattern falls back to ".*"; the rule is added before the required rule,
                // so both run on every value.
                extendedData.ValidatableValue.AddRule(new RegExValidationRule<string>(extendedDataField.RegExp ?? ".*",
                    RegexOptions.None)
                {
                    ValidationMessage = Translator["TaxVATRegExMessage." + extendedDataField.FieldName]
                });
                extendedData.IsOptionalWithVat = extendedDataField.ExtendedDataIsOptionalWithVAT ?? false;

                if (extendedDataField.IsMandatory ?? false)
                {
                    extendedData.ValidatableValue.AddRule(new RequiredValidationRule<string>
                    {
                        ValidationMessage =
                            Translator[
                                "TaxVATCountrySpecific.2PT.pantheon.tax.vat.message.validation.requiredField"]
                    });
                    // Mandatory fields are marked by appending "*" to their translated label.
                    extendedData.Key = Translator[StringTable.CachedString61() + extendedDataField.FieldName] + "*";
                }

                // Subscribed per value; the next rebuild unsubscribes this handler before clearing
                // the list.
                extendedData.ValidatableValue.ValueChanged += fiscalStatusDataValueChaged;

                listExtendedData.Add(extendedData);
            }

            FiscalStatusData = listExtendedData;
        }

        /// <summary>
        /// Rebuilds the editable rows for the chosen type; a null type or one with no fields leaves
        /// an empty list, after old handlers are still detached.
        /// </summary>
        public void UpdateFiscalDataFields(FiscalStatusType fiscalStatusType, Validatable<string> taxVatNumber,
            bool isNotVatRegistered, EventHandler fiscalStatusDataValueChaged, Account account = null)
        {
            var listExtendedData = new List<ExtendedData>();

            UpdateFiscalDataFieldsEvent(fiscalStatusDataValueChaged);

            if (fiscalStatusType == null || fiscalStatusType.ExtendedDataFields.IsNullOrEmpty())
            {
                FiscalStatusData = listExtendedData;
                return;
            }

            foreach (var extendedDataField in fiscalStatusType.ExtendedDataFields)
            {
                var extendedData = new ExtendedData
                {
                    FieldName = extendedDataField.FieldName,
                    Key = GetExtendedDataKey(extendedDataField.FieldName, "FiscalStatusDynamicMandatoryLabel"),
                    TooltipKey = Translator["FiscalStatusDynamicTootlipLabel." + extendedDataField.FieldName],
                    IsTooltipVisible = FiscalStatusTooltipHelper.ValidateTranslation(
                        "FiscalStatusDynamicTootlipLabel." + extendedDataField.FieldName,
                        Translator["FiscalStatusDynamicTootlipLabel." + extendedDataField.FieldName]),
                    IsMandatory = extendedDataField.IsMandatory ?? false
                };
                // The start value comes from the account's stored entry with the same field name
                // when an account is passed.
                extendedData.ValidatableValue = GetCustomValidatableValue(extendedDataField, account);

                // Suggest and picker fields get the option list and the picker flag but no regex;
                // text fields get a regex rule defaulting to ".*"; any other control type gets
                // neither.
                if (extendedDataField.ExtendedDataControlType == ExtendedDataControlType.Suggest ||
                    extendedDataField.ExtendedDataControlType == ExtendedDataControlType.Picker)
                {
                    extendedData.FieldOptions = extendedDataField.FieldOptions;
                    extendedData.IsPicker = true;
                }
                else if (extendedDataField.ExtendedDataControlType == ExtendedDataControlType.Text)
                {
                    extendedData.ValidatableValue.AddRule(
                        new RegExValidationRule<string>(extendedDataField.RegExp ?? ".*", RegexOptions.None)
                        {
                            ValidationMessage =
                                Translator["FiscalStatusDynamicTootlipLabelRegExCheck." + extendedDataField.FieldName]
                        });
                }

                extendedData.IsOptionalWithVat = extendedDataField.ExtendedDataIsOptionalWithVAT ?? false;

                // IsMandatory, stored above, also stops ValidateFiscalStatusData from exempting a
                // blank optional-with-VAT field.
                if (extendedDataField.IsMandatory ?? false)
                {
                    extendedData.ValidatableValue.AddRule(new RequiredValidationRule<string>
                    {
                        ValidationMessage = Translator[StringTable.CachedString69()]
                    });
                    extendedData.Key = extendedData.Key + "*";
                }

                extendedData.ValidatableValue.ValueChanged += fiscalStatusDataValueChaged;

                listExtendedData.Add(extendedData);
            }

            FiscalStatusData = listExtendedData;
        }

        /// <summary>
        /// Gives the helper the country-specific key (prefix.field.2 plus the ISO code) and the
        /// generic key (prefix.field), both translated, and returns the one it chooses. Example:
        /// prefix "P", field "F", ISO "ESP" gives candidates "P.F.2ESP" and "P.F".
        /// </summary>
        public string GetExtendedDataKey(string fieldName, string translationKeyPrefix)
        {
            return FiscalStatusTooltipHelper.GetCountrySpecificTranslationOrDefault(
                translationKeyPrefix + "." + fieldName + ".2" + FiscalStatus?.CountryIsoCode,
                Translator[translationKeyPrefix + "." + fieldName + ".2" + FiscalStatus?.CountryIsoCode],
                Translator[translationKeyPrefix + "." + fieldName]);
        }

        /// <summary>
        /// Returns false when the selected type conflicts with the chosen country. It passes when
        /// no status or type is set, when there is no booking location or configuration, or when
        /// the booking location differs from the fiscal status country. Example: fiscal and booking
        /// country "ITA", selected country "FRA", type id in the inside-country list: the
        /// outside-country warning applies and the result is false.
        /// </summary>
        public bool ValidateFiscalStatusTypeForCountry(string bookingLocationIsoCode, Country selectedCountry,
            bool showToast = false, bool showToastAgain = true)
        {
            if (FiscalStatus is null || SelectedFiscalStatusType is null)
            {
                return true;
            }

            string fiscalStatusCountryIsoCode = FiscalStatus.CountryIsoCode;

            if (string.IsNullOrEmpty(bookingLocationIsoCode) ||
                _fiscalStatusTypesConfiguration is null ||
                bookingLocationIsoCode != fiscalStatusCountryIsoCode)
            {
                return true;
            }

            // Selected country equals the fiscal country but the type is one meant for outside it.
            if (selectedCountry.IsoCodeThreeLetter == fiscalStatusCountryIsoCode &&
                _fiscalStatusTypesConfiguration.FiscalCodesOutsideCountry.Contains(SelectedFiscalStatusType.Id))
            {
                if (showToast)
                {
                    string toastMessage = Translator["FiscalDataOnChangeWarningMessage." + fiscalStatusCountryIsoCode +
                                                     ".InsideCountry"];
                    // With showToastAgain false, a toast with the same message already stored is
                    // not shown again.
                    if (showToastAgain || _fiscalStatusTypeToast?.Message != toastMessage)
                    {
                        // Any earlier warning is hidden before the new one is stored.
                        UpdateFiscalStatusTypeWarning(true);
                        _fiscalStatusTypeToast = ToastService.Warning(string.Empty, toastMessage);
                    }
                }

                return false;
            }

            // Selected country differs from the fiscal country but the type is one meant for
            // inside it.
            if (selectedCountry.IsoCodeThreeLetter != fiscalStatusCountryIsoCode &&
                _fiscalStatusTypesConfiguration.FiscalCodesInsideCountry.Contains(SelectedFiscalStatusType.Id))
            {
                if (showToast)
                {
                    string toastMessage = Translator["FiscalDataOnChangeWarningMessage." + fiscalStatusCountryIsoCode +
                                                     ".OutsideCountry"];

                    if (showToastAgain || _fiscalStatusTypeToast?.Message != toastMessage)
                    {
                        UpdateFiscalStatusTypeWarning(true);
                        _fiscalStatusTypeToast = ToastService.Warning(string.Empty, toastMessage);
                    }
                }

                return false;
            }

            // A passing check clears any stored warning, but only when toasts are enabled.
            if (showToast)
            {
                UpdateFiscalStatusTypeWarning(true);
            }

            return true;
        }

        /// <summary>
        /// With clearWarning, hides and forgets the stored toast; without it, shows the same
        /// message again as a new toast while keeping the reference to the old one.
        /// </summary>
        public void UpdateFiscalStatusTypeWarning(bool clearWarning = false)
        {
            if (clearWarning && _fiscalStatusTypeToast != null)
            {
                ToastService.HideWarningErrorMessage(_fiscalStatusTypeToast);
                _fiscalStatusTypeToast = null;
            }
            else if (_fiscalStatusTypeToast != null)
            {
                ToastService.Warning(string.Empty, _fiscalStatusTypeToast.Message);
            }
        }

        public bool HasFiscalStatusTypesConfiguration() => _fiscalStatusTypesConfiguration != null;

        /// <summary>
        /// Detaches the handler from every current value and empties the existing list in place.
        /// </summary>
        private void UpdateFiscalDataFieldsEvent(EventHandler fiscalStatusDataValueChaged)
        {
            if (FiscalStatusData != null)
            {
                foreach (var fiscalStatusData in FiscalStatusData.Where(x => x.ValidatableValue is not null))
                {
                    fiscalStatusData.ValidatableValue.ValueChanged -= fiscalStatusDataValueChaged;
                }

                FiscalStatusData.Clear();
            }
        }

        /// <summary>
        /// Picks the suggest entry by any of four keys and the operator entry by the operator
        /// description. With isInitialData it records starting values; otherwise it restores the
        /// current selections.
        /// </summary>
        private void SetupFiscalStatusInitialData(Account account, bool isInitialData)
        {
            if (account == null)
            {
                return;
            }

            if (account.FiscalStatus is null ||
                account.FiscalStatus.ExtendedData is null)
            {
                return;
            }

            var suggestOption = account.FiscalStatus.ExtendedData.Find(x =>
                x.Key == StringTable.CachedString142() || x.Key == StringTable.CachedString143() ||
                x.Key == StringTable.CachedString144() || x.Key == StringTable.CachedString145());
            var extendedDataFieldOption = account.FiscalStatus.ExtendedData.Find(x =>
                x.Key == EInvoiceOperatorType.EInvoiceOperator.GetDescription());

            if (isInitialData)
            {
                SetInitialFiscalStatusTypeData(account, suggestOption, extendedDataFieldOption);
            }
            else
            {
                if (suggestOption != null)
                {
                    // Backing fields are written directly, so no notification fires and neither
                    // label is recomputed here.
                    _selectedSuggestOption = new ExtendedDataFieldOption
                    {
                        FieldName = suggestOption.Key,
                        OptionValue = suggestOption.Value
                    };
                }

                if (extendedDataFieldOption != null)
                {
                    _extendedDataFieldOption = new ExtendedDataFieldOption
                    {
                        FieldName = extendedDataFieldOption.Key,
                        OptionValue = extendedDataFieldOption.Value
                    };
                }
            }
        }

        /// <summary>
        /// First cannot fail for the rows built in SetupReadonlyAccountFiscalData, because they
        /// were filtered to keys present in the type's fields.
        /// </summary>
        private string SetFiscalStatusValue(FiscalStatusType fiscalStatusType, ExtendedData extendedData)
        {
            var extendedDataFieldOption = fiscalStatusType.ExtendedDataFields.First(x => x.FieldName == extendedData.Key)
                ?.FieldOptions?.Find(x => x.OptionValue == extendedData.Value);

            return extendedDataFieldOption != null
                ? FiscalStatusTooltipHelper.GetExtendedDataFieldOptionLabel(FiscalStatus.CountryIsoCode,
                    extendedDataFieldOption.Id, _fiscalStatusType.ExtendedDataKey,
                    extendedDataFieldOption.OptionValue, Translator)
                : extendedData.Value;
        }

        /// <summary>
        /// A missing suggest or operator entry keeps any starting value recorded earlier instead of
        /// resetting it to null.
        /// </summary>
        private void SetInitialFiscalStatusTypeData(Account account, ExtendedData suggestOption,
            ExtendedData extendedDataFieldOption)
        {
            if (suggestOption != null)
            {
                _initialsuggestValue = suggestOption.Value;
            }

            if (extendedDataFieldOption != null)
            {
                _initialextendedDataFieldOptionValue = extendedDataFieldOption.Value;
            }

            // Values are sorted by Key, which holds the FieldName, to match the order used when comparing for changes;
            // null elements are stored as null values.
            foreach (var extendedDataElement in account.FiscalStatus.ExtendedData.OrderBy(x => x.Key))
            {
                _initialfiscalStatusDataList.Add(extendedDataElement?.Value);
            }
        }

        private Validatable<string> GetEInvoicingValidatableValue(ExtendedDataField extendedDataField,
            Account account)
        {
            // With an account, the value is its stored entry for this field or empty; a null
            // account fiscal status short-circuits the whole lookup to empty.
            if (account != null)
            {
                var accountExtendedField =
                    account.FiscalStatus?.ExtendedData.Find(x => x.Key == extendedDataField.FieldName);
                return new Validatable<string>()
                {
                    Value = accountExtendedField != null ? accountExtendedField.Value : string.Empty
                };
            }

            return new Validatable<string>()
            {
                Value = string.Empty
            };
        }

        private Validatable<string> GetCustomValidatableValue(ExtendedDataField extendedDataField,
            Account account)
        {
            // Same lookup as for e-invoicing when an account is given.
            if (account != null)
            {
                var accountExtendedField =
                    account.FiscalStatus?.ExtendedData.Find(x => x.Key == extendedDataField.FieldName);
                return new Validatable<string>()
                {
                    Value = accountExtendedField != null ? accountExtendedField.Value : string.Empty
                };
            }

            // Without an account, the start value is looked up among the status-level fields
            // instead of the account's data.
            var extendedField = FiscalStatus.ExtendedDataFields
                .Find(x => x.Key == extendedDataField.FieldName);
            return new Validatable<string>()
            {
                Value = extendedField != null ? extendedField.FieldName : string.Empty
            };
        }

        private void SetIsOptionalWithVATForFiscalStatusData(FiscalStatusType fiscalStatusType)
        {
            // Only rows present in the current data are updated; type fields without a matching
            // row are skipped.
            if (fiscalStatusType != null && fiscalStatusType.ExtendedDataFields.Any())
            {
                foreach (var extendedDataField in fiscalStatusType.ExtendedDataFields)
                {
                    var extendedData =
                        FiscalStatusData.Find(x => x.FieldName == extendedDataField.FieldName);

                    if (extendedData != null)
                    {
                        extendedData.IsOptionalWithVat =
                            extendedDataField.ExtendedDataIsOptionalWithVAT ?? false;
                    }
                }
            }
        }

        /// <summary>
        /// A field passes when its own rules pass. Otherwise a blank field is still accepted when
        /// it is optional with VAT, not mandatory, the VAT number is valid and the account is VAT
        /// registered. Example: regex "^[0-9]{5}$" rejects a blank value, but with a valid VAT
        /// number this exemption lets it through.
        /// </summary>
        private bool ValidateFiscalStatusData(ExtendedData extendedDataField,
            Validatable<string> taxVatNumber, bool isNotVatRegistered)
        {
            if (extendedDataField.ValidatableValue.IsValid)
            {
                return true;
            }

            if (extendedDataField.IsOptionalWithVat && string.IsNullOrWhiteSpace(extendedDataField.ValidatableValue.Value) && taxVatNumber.IsValid &&
                !isNotVatRegistered && !extendedDataField.IsMandatory)
            {
                return true;
            }

            return false;
        }

        private void UpdateFiscalDataTranslationKey(string fiscalStatusCountryIsoCode)
        {
            // Reassigned on each call before the star is added, so repeated calls never produce
            // "**".
            FiscalStatusTranslationKey = Translator["TaxVATCountrySpecific." + fiscalStatusCountryIsoCode];

            if (FiscalStatus?.IsMandatory == true)
            {
                FiscalStatusTranslationKey += "*";
            }
        }

        /// <summary>
        /// Dereferences the selected operator option without a null check; the caller checks it
        /// first.
        /// </summary>
        private bool ControlSelectedFiscalStatus(ExtendedDataFieldOption x) =>
            x.OptionValue == SelectedExtendedDataFieldOption.OptionValue;

        /// <summary>
        /// Dereferences the selected suggest option; SetSelectedSuggestOptionLabel checks it for
        /// null before using this predicate.
        /// </summary>
        private bool ControlSelectedOption(ExtendedDataField x) =>
            x.FieldName == SelectedExtendedDataSuggestOption.FieldName;

        private bool ControlForSelectedSuggestOption(ExtendedDataFieldOption x) =>
            x.OptionValue == SelectedExtendedDataSuggestOption.OptionValue;

        /// <summary>
        /// Unlike the predicates above, this one tolerates a null selection, comparing option
        /// values against null.
        /// </summary>
        private bool ControlForExtendedDataOption(ExtendedDataFieldOption x) =>
            x.OptionValue == SelectedExtendedDataSuggestOption?.OptionValue;
    }
}
