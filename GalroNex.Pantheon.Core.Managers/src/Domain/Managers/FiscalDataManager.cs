/*
 * Keeps the fiscal-status state behind an account's fiscal data and e-invoicing fields. It loads
 * the country's FiscalStatus from the remote service and builds FiscalStatusData as a list of
 * ExtendedData rows. The list is either a read-only set of label/value pairs for display, or an
 * editable set of Validatable fields with regex and required rules. LoadFiscalStatus sets the
 * status and the e-invoicing flag and then builds the read-only rows. SetInitialFiscalData records
 * the baseline that the change checks compare against. UpdateFiscalDataFields or
 * UpdateEInvoicingDataFields rebuild the editable rows, and
 * SetIsOptionalWithVATForFiscalStatusData re-evaluates which rows are required when the tax number
 * or VAT registration changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.Resources;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Core.Domain.Managers
{
    /// <inheritdoc cref="IFiscalDataManager"/>
    public class FiscalDataManager : BaseManager, IFiscalDataManager
    {
        #region Properties

        /// <inheritdoc cref="IFiscalDataManager.IsFiscalStatus"/>
        public bool IsFiscalStatus
        {
            get => isFiscalStatus;
            set => SetProperty(ref isFiscalStatus, value);
        }

        /// <inheritdoc cref="IFiscalDataManager.FiscalStatusData"/>
        public List<ExtendedData> FiscalStatusData
        {
            get => FiscalStatusDataField;
            set => SetProperty(ref FiscalStatusDataField, value);
        }

        /// <inheritdoc cref="IFiscalDataManager.SelectedFiscalStatusType"/>
        public FiscalStatusType SelectedFiscalStatusType
        {
            get => selectedFiscalStatusType;
            set => SetProperty(ref selectedFiscalStatusType, value);
        }

        /// <inheritdoc cref="IFiscalDataManager.SelectedExtendedDataSuggestOption"/>
        public ExtendedDataFieldOption SelectedExtendedDataSuggestOption
        {
            get => selectedExtendedDataSuggestOption;
            set
            {
                // The suggest-option label is recomputed only when SetProperty returns true, so
                // assigning the same option again leaves SelectedSuggestOptionLabel untouched.
                if (SetProperty(ref selectedExtendedDataSuggestOption, value)) SetupUseOptionDataPropertiesToCompare();
            }
        }

        /// <inheritdoc cref="IFiscalDataManager.FiscalStatusTranslationKey"/>
        public string FiscalStatusTranslationKey
        {
            get => fiscalStatusTranslationKey;
            set => SetProperty(ref fiscalStatusTranslationKey, value);
        }

        /// <inheritdoc cref="IFiscalDataManager.IsFiscalStatusToolTipVisible"/>
        public bool IsFiscalStatusToolTipVisible
        {
            get => isFiscalStatusToolTipVisible;
            set => SetProperty(ref isFiscalStatusToolTipVisible, value);
        }

        /// <inheritdoc cref="IFiscalDataManager.FiscalStatusTooltipTranslationKey"/>
        public string FiscalStatusTooltipTranslationKey
        {
            get => fiscalStatusTooltipTranslationKey;
            set => SetProperty(ref fiscalStatusTooltipTranslationKey, value);
        }

        /// <inheritdoc cref="IFiscalDataManager.SelectedFiscalStatusTypeLabel"/>
        public string SelectedFiscalStatusTypeLabel
        {
            get => selectedFiscalStatusTypeLabel;
            set => SetProperty(ref selectedFiscalStatusTypeLabel, value);
        }

        /// <inheritdoc cref="IFiscalDataManager.SelectedSuggestOptionLabel"/>
        public string SelectedSuggestOptionLabel
        {
            get => selectedSuggestOptionLabel;
            set => SetProperty(ref selectedSuggestOptionLabel, value);
        }

        /// <inheritdoc cref="IFiscalDataManager.SelectedExtendedDataFieldOption"/>
        public ExtendedDataFieldOption SelectedExtendedDataFieldOption
        {
            get => selectedExtendedDataFieldOption;
            set
            {
                SetProperty(ref selectedExtendedDataFieldOption, value);
                // Unlike the suggest-option setter, the operator label is refreshed on every
                // assignment, even when SetProperty reports no change.
                SetSelecetedInvoicingOperatorLabel();
            }
        }

        /// <inheritdoc cref="IFiscalDataManager.FiscalStatus"/>
        public FiscalStatus FiscalStatus
        {
            get => fiscalStatus;
            set => SetProperty(ref fiscalStatus, value);
        }

        /// <inheritdoc cref="IFiscalDataManager.IsEInvoicing"/>
        public bool IsEInvoicing
        {
            get => isEInvoicing;
            set => SetProperty(ref isEInvoicing, value);
        }

        /// <inheritdoc cref="IFiscalDataManager.InvoicingOperatorTranslationKey"/>
        public string InvoicingOperatorTranslationKey
        {
            get => invoicingOperatorTranslationKey;
            set => SetProperty(ref invoicingOperatorTranslationKey, value);
        }

        /// <inheritdoc cref="IFiscalDataManager.InvoicingOperatorTooltipTranslationKey"/>
        public string InvoicingOperatorTooltipTranslationKey
        {
            get => invoicingOperatorTooltipTranslationKey;
            set => SetProperty(ref invoicingOperatorTooltipTranslationKey, value);
        }

        /// <inheritdoc cref="IFiscalDataManager.SelectedInvoicingOperatorLabel"/>
        public string SelectedInvoicingOperatorLabel
        {
            get => selectedInvoicingOperatorLabel;
            set => SetProperty(ref selectedInvoicingOperatorLabel, value);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Source of the country's fiscal status definition, read once per LoadFiscalStatus call.
        /// </summary>
        private readonly IAccountFinancialsRemoteService accountFinancialsRemoteService;
        /// <summary>
        /// Baseline of stored extended data values, sorted by Key, compared in order against the
        /// current rows. It is appended to only by SetUpInitialExtendedData.
        /// </summary>
        private readonly List<string> initialExtendedData = new List<string>();

        /// <summary>
        /// Backing field for FiscalStatusData. SetupReadonlyAccountFiscalData assigns it directly
        /// in its empty case, which bypasses the SetProperty call in the property setter.
        /// </summary>
        private List<ExtendedData> FiscalStatusDataField;
        private string fiscalStatusTranslationKey;
        private bool isFiscalStatusToolTipVisible;
        private string fiscalStatusTooltipTranslationKey;
        private string selectedSuggestOptionLabel;
        private string selectedFiscalStatusTypeLabel;
        private ExtendedDataFieldOption selectedExtendedDataSuggestOption;
        private ExtendedDataFieldOption selectedExtendedDataFieldOption;
        private FiscalStatusType selectedFiscalStatusType;
        private FiscalStatus fiscalStatus;
        private bool isFiscalStatus;
        private bool isEInvoicing;
        private string invoicingOperatorTranslationKey;
        private string invoicingOperatorTooltipTranslationKey;
        private string selectedInvoicingOperatorLabel;
        /// <summary>
        /// Baselines for the change checks: the stored use-option value, the stored invoicing
        /// operator value and the fiscal status type id. All stay null until
        /// SetInitialFiscalData(account, typeId) captures them.
        /// </summary>
        private string initialFiscalStatus;
        private string initialInvoicingOperator;
        private int? initialFiscalStatusTypeId;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FiscalDataManager"/> class.
        /// </summary>
        /// <param name="accountFinancialsRemoteService">An implementation of an <see cref="IAccountFinancialsRemoteService"/> contract.</param>
        /// <param name="translator">An implementation of an <see cref="ITranslator"/> contract.</param>
        /// <param name="toastService">An implementation of an <see cref="IToastService"/> contract.</param>
        public FiscalDataManager(
            IAccountFinancialsRemoteService accountFinancialsRemoteService,
            ITranslator translator, IToastService toastService)
            : base(translator, toastService)
            => this.accountFinancialsRemoteService = accountFinancialsRemoteService;

        #endregion

        #region Methods

        /// <inheritdoc cref="IFiscalDataManager.InitialFiscalStatusDataChangedHasChanged"/>
        public bool InitialFiscalStatusDataChangedHasChanged()
            => SelectedExtendedDataSuggestOption?.OptionValue != initialFiscalStatus || SelectedExtendedDataFieldOption?.OptionValue != initialInvoicingOperator;

        /// <inheritdoc cref="IFiscalDataManager.InitialFiscalBillingStatusDataHasChanged"/>
        public bool InitialFiscalBillingStatusDataHasChanged()
        {
            // Compare Fiscal Status properties
            if (SelectedFiscalStatusType?.Id != initialFiscalStatusTypeId)
                return true;

            // Compare Extended Data properties
            return initialExtendedData is null ||
                   !FiscalStatusData.OrderBy(x => x.FieldName).Select(s => s.ValidatableValue.Value).SequenceEqual(initialExtendedData);
        }

        /// <inheritdoc cref="IFiscalDataManager.IsFiscalStatusDataValid"/>
        public bool IsFiscalStatusDataValid(Validatable<string> taxVatNumber, bool isNotVatRegistered) => FiscalStatusData.IsNullOrEmpty() || FiscalStatusData.All(x => ValidateExtendedData(x, taxVatNumber, isNotVatRegistered));

        /// <inheritdoc cref="IFiscalDataManager.LoadFiscalStatus(Account, CancellationToken)"/>
        public async Task LoadFiscalStatus(Account account, CancellationToken cancellationToken = default)
        {
            // ResponseStatus.Loading is passed through to the remote call. On an unsuccessful
            // response nothing below runs, so the previous status, flag and rows are kept.
            var response = await ProcessRequest(() => accountFinancialsRemoteService.GetFiscalStatus(account.Id, ResponseStatus.Loading, cancellationToken));
            if (response.IsSuccessful)
            {
                fiscalStatus = response.Data;
                // Types are sorted by Description only when there are at least two. A null Types
                // list makes the lifted comparison false, so it is left alone.
                if (FiscalStatus?.Types?.Count > 1)
                {
                    FiscalStatus.Types = FiscalStatus.Types.OrderBy(x => x.Description)
                                                           .ToList();
                }

                // E-invoicing mode means the status has no types but does have extended data
                // fields. For example, Types.Count 0 and ExtendedDataFields.Count 2 gives true. A
                // null Types list gives null == 0, which is false.
                isEInvoicing = FiscalStatus?.Types?.Count == 0 && FiscalStatus?.ExtendedDataFields?.Count > 0;
                // The read-only rows are rebuilt immediately, so they reflect the status and flag
                // that were just loaded.
                SetupReadonlyAccountFiscalData(account);
            }
        }

        /// <inheritdoc cref="IFiscalDataManager.SetupReadonlyAccountFiscalData"/>
        public void SetupReadonlyAccountFiscalData(Account account)
        {
            // Without a country status or an account status there is nothing to display, so the
            // rows become an empty list.
            if (FiscalStatus is null || account.FiscalStatus is null)
            {
                FiscalStatusDataField = new List<ExtendedData>();
            }
            else
            {
                // Matches the account's stored type id against the loaded types. The result is
                // null when Types is null or no id matches, and that skips the type block below.
                selectedFiscalStatusType = FiscalStatus?.Types?.FirstOrDefault(x => x.Id == account.FiscalStatus.FiscalStatusTypeId);
                var extendedData = new List<ExtendedData>();

                // The tax/VAT row is added only for a non-blank number. Its label comes from the
                // helper, which picks the country-specific key and falls back to the unregistered
                // text.
                if (!string.IsNullOrWhiteSpace(account.TaxVatNumber))
                {
                    extendedData.Add(new ExtendedData
                    {
                        Key = FiscalStatusTooltipHelper.GetCountrySpecificTranslationOrDefault(TranslationKeyConstants.FiscalStatusTaxVatNumberText + FiscalStatus.CountryIsoCode, Translator[TranslationKeyConstants.FiscalStatusTaxVatNumberText + FiscalStatus.CountryIsoCode], Translator[TranslationKeyConstants.FiscalStatusTaxVatUnregisteredText]),
                        Value = account.TaxVatNumber
                    });
                }

                // The type row is inserted at index 0, so the final order is: type row, tax/VAT
                // row, type fields, then e-invoicing entries.
                if (!(selectedFiscalStatusType is null) && account.FiscalStatus.ExtendedData != null)
                {
                    extendedData.Insert(
                        0,
                        new ExtendedData
                        {
                            Key = Translator[TranslationKeyConstants.FiscalStatusTypeLabel + FiscalStatus.CountryIsoCode],
                            Value = Translator[TranslationKeyConstants.FiscalStatusTypeDescriptionText + FiscalStatus.CountryIsoCode + TranslationKeyConstants.UnderscoreSeparator + selectedFiscalStatusType.Code]
                        });

                    // Walks the type's field definitions in their defined order and looks up the
                    // stored entry whose Key equals the field name. Definitions with no stored
                    // entry produce no row.
                    foreach (var extendedDataEntry in selectedFiscalStatusType.ExtendedDataFields.Select(x => x.FieldName))
                    {
                        var detail = account.FiscalStatus.ExtendedData.FirstOrDefault(x => x.Key == extendedDataEntry);
                        if (detail != null)
                            extendedData.Add(new ExtendedData
                            {
                                Key = Translator[TranslationKeyConstants.FiscalStatusExtendedDataFieldText + extendedDataEntry.ToUpperInvariant()],
                                Value = GetFieldDataValue(selectedFiscalStatusType, detail)
                            });
                    }
                }

                // IsEInvoicing reads the flag set in LoadFiscalStatus, so a status with types
                // never reaches this block.
                if (IsEInvoicing && account.FiscalStatus.ExtendedData != null)
                {
                    // Every stored entry is shown here, unfiltered, with no check against the
                    // field definitions.
                    foreach (var detail in account.FiscalStatus.ExtendedData)
                    {
                        extendedData.Add(new ExtendedData
                        {
                            Key = Translator[TranslationKeyConstants.EinvoicingFieldPrefixText + FiscalStatus.CountryIsoCode + TranslationKeyConstants.UnderscoreSeparator + detail.Key.ToUpperInvariant()],
                            Value = detail.Value
                        });
                    }
                }

                // Passing false selects the bool overload. It fills only the selected suggest and
                // operator options and leaves every change-detection baseline untouched.
                SetInitialFiscalData(account, false);

                // The finished list is assigned through the property in one step, so the rows are
                // replaced as a whole rather than built up in place.
                FiscalStatusData = extendedData;
            }
        }

        /// <inheritdoc cref="IFiscalDataManager.SetInitialFiscalData"/>
        public void SetInitialFiscalData(Account account, int? fiscalStatusTypeId)
        {
            // The type id baseline is stored first. The bool overload then captures the
            // use-option, operator and extended-data baselines from the same account.
            initialFiscalStatusTypeId = fiscalStatusTypeId;

            // The literal true cannot convert to int?, so this call binds to the private (Account,
            // bool) overload and does not recurse.
            SetInitialFiscalData(account, true);
        }
     
        /// <inheritdoc cref="IFiscalDataManager.UpdateFiscalDataVisibility"/>
        public void UpdateFiscalDataVisibility()
            => IsFiscalStatus = FiscalStatus is not null && !FiscalStatus.Types.IsNullOrEmpty() && !IsEInvoicing;

        /// <inheritdoc cref="IFiscalDataManager.SetSelecetedInvoicingOperatorLabel"/>
        public void SetSelecetedInvoicingOperatorLabel()
            => SelectedInvoicingOperatorLabel = SelectedExtendedDataFieldOption is null ? string.Empty : SelectedExtendedDataFieldOption.OptionValue;

        /// <inheritdoc cref="IFiscalDataManager.SetUpInvoicingOperatorTooltipStaticTranslations"/>
        public void SetUpInvoicingOperatorTooltipStaticTranslations(string invoicingOperatorTranslationKey, string invoicingOperatorTooltipTranslationKey)
        {
            InvoicingOperatorTranslationKey = invoicingOperatorTranslationKey;

            InvoicingOperatorTooltipTranslationKey = invoicingOperatorTooltipTranslationKey;
        }

        /// <inheritdoc cref="IFiscalDataManager.SetUpFiscalDataStaticProperties(string)"/>
        public void SetUpFiscalDataStaticProperties(string fiscalStatusCountryIsoCode)
        {
            // Sets the fiscal status label key first, adding the required indicator when the
            // status is mandatory.
            SetUpFiscalStatusTranslationKey(fiscalStatusCountryIsoCode);

            // The helper receives the national-id and tax/VAT disclaimer keys built for this
            // country, together with the translator. It returns whether a tooltip should be shown
            // and outputs the key to use.
            IsFiscalStatusToolTipVisible = FiscalStatusTooltipHelper.UpdateFiscalStatusTooltip(out var tooltipTranslationKey, TranslationKeyConstants.FiscalStatusDisclaimerText + fiscalStatusCountryIsoCode + TranslationKeyConstants.FiscalStatusDisclaimerNationalIdText, TranslationKeyConstants.FiscalStatusDisclaimerText + fiscalStatusCountryIsoCode + TranslationKeyConstants.FiscalStatusDisclaimerTaxVatText, Translator);

            FiscalStatusTooltipTranslationKey = tooltipTranslationKey;
        }

        /// <inheritdoc cref="IFiscalDataManager.UpdateFiscalStatusSuggestOptionValue"/>
        public bool UpdateFiscalStatusSuggestOptionValue()
        {
            // Only the first picker row is considered. Pickers come from suggest or entry fields
            // in UpdateFiscalDataFields.
            var extendedData = FiscalStatusData?.FirstOrDefault(x => x.IsPicker);
            // True when any option's OptionValue equals the selected suggest option's value. With
            // no selection, the comparison is against null, so only an option with a null
            // OptionValue would match.
            var containsValue = extendedData?.FieldOptions?.Any(onFieldOption => OnFieldOptionSelected(onFieldOption)) ?? false;

            if (extendedData != null)
            {
                if (containsValue)
                {
                    // Find locates the same first picker row again and copies the selected option
                    // value into it.
                    FiscalStatusData.Find(x => x.IsPicker).ValidatableValue.Value = SelectedExtendedDataSuggestOption.OptionValue;
                }
                else
                {
                    // No matching option clears the picker's value, so a stale selection from
                    // another type does not stay in the row.
                    FiscalStatusData.Find(x => x.IsPicker).ValidatableValue.Value = string.Empty;
                }
            }

            return containsValue;
        }

        /// <inheritdoc cref="IFiscalDataManager.SetIsOptionalWithVATForFiscalStatusData"/>
        public void SetIsOptionalWithVATForFiscalStatusData(Validatable<string> taxNumber, bool isNotVatRegistered, object o = null)
        {
            // The sender filter proceeds when no sender is given or the sender is the same
            // taxNumber instance. object == compares references here.
            if (FiscalStatusData != null
                && FiscalStatusData.Any()
                && (o == taxNumber || o is null))
            {
                // With an empty tax number, each row's IsOptionalWithVat flag is first reset from
                // the selected type's field definitions.
                if (string.IsNullOrEmpty(taxNumber.Value))
                {
                    ClearExtendedDataRules(SelectedFiscalStatusType);
                }

                // Required rules are then rebuilt for every optional-with-VAT row, using the
                // current tax number and registration state.
                SetupRequiredFiscalDataFields(taxNumber, isNotVatRegistered);
            }
        }

        /// <inheritdoc cref="IFiscalDataManager.UpdateEInvoicingDataFields"/>
        public void UpdateEInvoicingDataFields(Validatable<string> taxVatNumber, bool isNotVatRegistered, EventHandler fiscalStatusDataValueChaged, Account account = null)
        {
            var extendedData = new List<ExtendedData>();

            if (FiscalStatusData != null)
            {
                // The handler is detached from the old rows before they are dropped, so their
                // Validatables stop calling it. ToList is needed to use List.ForEach on the
                // filtered sequence.
                FiscalStatusData.Where(x => x.ValidatableValue != null).ToList().ForEach(x => x.ValidatableValue.ValueChanged -= fiscalStatusDataValueChaged);
                // Clear empties the old list instance in place, so any other holder of that
                // reference also sees no rows.
                FiscalStatusData.Clear();
            }

            // Fields whose UseOption is true are skipped. A null UseOption passes the != true test
            // and is included.
            var extendedDataFields = FiscalStatus.ExtendedDataFields.Where(x => x.UseOption != true);
            foreach (var field in extendedDataFields)
            {
                var fieldSettings = new ExtendedData
                {
                    FieldName = field.FieldName,
                    Key = Translator[TranslationKeyConstants.EinvoicingFieldText + field.FieldName.ToUpperInvariant()],
                    TooltipKey = Translator[TranslationKeyConstants.EinvoicingFieldTooltipText + field.FieldName.ToUpperInvariant()]
                };

                // The value comes from the account's stored entry with the same key. It is an
                // empty string when there is no account or no such entry.
                fieldSettings.ValidatableValue = SetupEInvoicingFieldValue(field, account);
                // Every e-invoicing field gets a regex rule. When the definition has no RegExp,
                // the RegexNotApplicable constant is used as the pattern.
                fieldSettings.ValidatableValue.AddRule(new RegExValidationRule<string>(field.RegExp ?? TranslationKeyConstants.RegexNotApplicable, System.Text.RegularExpressions.RegexOptions.None) { ValidationMessage = Translator[TranslationKeyConstants.EinvoicingFieldRegexValidationText + field.FieldName.ToUpperInvariant()] });

                fieldSettings.IsOptionalWithVat = field.ExtendedDataIsOptionalWithVAT == true;
                // A field is required when it is mandatory, or when it is optional with VAT and
                // the customer is not VAT registered or has a blank tax number. For example,
                // mandatory false, optional-with-VAT true and a tax number of "" gives a required
                // field.
                if (field.IsMandatory == true || (fieldSettings.IsOptionalWithVat && (isNotVatRegistered || string.IsNullOrWhiteSpace(taxVatNumber.Value))))
                {
                    fieldSettings.ValidatableValue.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[TranslationKeyConstants.EinvoicingFieldRequiredValidationText] });
                    // The label is rebuilt from the translation plus the required indicator.
                    // SetupRequiredFiscalDataFields later removes that indicator with a Replace.
                    fieldSettings.Key = Translator[TranslationKeyConstants.EinvoicingFieldText + field.FieldName.ToUpperInvariant()] + TranslationKeyConstants.RequiredFieldIndicator;
                }

                // The handler is attached after all rules are added, so the rule setup itself does
                // not happen with the handler attached.
                fieldSettings.ValidatableValue.ValueChanged += fiscalStatusDataValueChaged;

                extendedData.Add(fieldSettings);
            }

            // Assigned even when no field qualifies, which leaves FiscalStatusData as an empty
            // list rather than null.
            FiscalStatusData = extendedData;
        }

        /// <inheritdoc cref="IFiscalDataManager.UpdateFiscalDataFields"/>
        public void UpdateFiscalDataFields(FiscalStatusType fiscalStatusType, Validatable<string> taxVatNumber, bool isNotVatRegistered, EventHandler fiscalStatusDataValueChaged, Account account = null)
        {
            var extendedData = new List<ExtendedData>();

            if (FiscalStatusData != null)
            {
                FiscalStatusData.Where(x => x.ValidatableValue != null).ToList().ForEach(x => x.ValidatableValue.ValueChanged -= fiscalStatusDataValueChaged);
                FiscalStatusData.Clear();
            }

            // A missing type or a type without field definitions leaves an empty, non-null list.
            if (fiscalStatusType is null || fiscalStatusType.ExtendedDataFields is null)
                FiscalStatusData = extendedData;
            else
            {
                foreach (var field in fiscalStatusType.ExtendedDataFields)
                {
                    var fieldSettings = new ExtendedData
                    {
                        FieldName = field.FieldName,
                        Key = Translator[TranslationKeyConstants.FiscalStatusExtendedDataFieldText + field.FieldName.ToUpperInvariant()],
                        TooltipKey = Translator[TranslationKeyConstants.FiscalStatusExtendedDataFieldTooltipText + field.FieldName.ToUpperInvariant()],
                        IsTooltipVisible = FiscalStatusTooltipHelper.ValidateTranslation(
                                TranslationKeyConstants.FiscalStatusExtendedDataFieldTooltipText + field.FieldName.ToUpperInvariant(),
                            Translator[TranslationKeyConstants.FiscalStatusExtendedDataFieldTooltipText + field.FieldName.ToUpperInvariant()]),
                        IsMandatory = field.IsMandatory == true
                    };

                    // The value is taken from the account's stored entry when an account is given.
                    // Otherwise it comes from the country status definitions; see
                    // SetupFiscalFieldValue.
                    fieldSettings.ValidatableValue = SetupFiscalFieldValue(field, account);

                    // Suggest and entry controls become pickers that carry the definition's
                    // options and get no regex rule. Text controls get only the regex rule. Any
                    // other control type gets neither.
                    if (field.ExtendedDataControlType == ExtendedDataControlType.SuggestField || field.ExtendedDataControlType == ExtendedDataControlType.EntryField)
                    {
                        fieldSettings.FieldOptions = field.FieldOptions;
                        fieldSettings.IsPicker = true;
                    }
                    else if (field.ExtendedDataControlType == ExtendedDataControlType.Text)
                    {
                        fieldSettings.ValidatableValue.AddRule(new RegExValidationRule<string>(field.RegExp ?? TranslationKeyConstants.RegexNotApplicable, System.Text.RegularExpressions.RegexOptions.None) { ValidationMessage = Translator[TranslationKeyConstants.FiscalStatusExtendedDataFieldRegexValidationText + field.FieldName.ToUpperInvariant()] });
                    }

                    fieldSettings.IsOptionalWithVat = field.ExtendedDataIsOptionalWithVAT == true;
                    // This is the same required rule as for e-invoicing fields. The result is also
                    // reflected in the label with the required indicator.
                    if (field.IsMandatory == true || (fieldSettings.IsOptionalWithVat && (isNotVatRegistered || string.IsNullOrWhiteSpace(taxVatNumber.Value))))
                    {
                        fieldSettings.ValidatableValue.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[TranslationKeyConstants.FiscalStatusExtendedDataFieldRequiredValidationText] });
                        fieldSettings.Key = Translator[TranslationKeyConstants.FiscalStatusExtendedDataFieldText + field.FieldName.ToUpperInvariant()] + TranslationKeyConstants.RequiredFieldIndicator;
                    }

                    fieldSettings.ValidatableValue.ValueChanged += fiscalStatusDataValueChaged;

                    extendedData.Add(fieldSettings);
                }
                FiscalStatusData = extendedData;
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The bool selects the mode. true captures change-detection baselines; false only fills
        /// the selected suggest and operator options for display.
        /// </summary>
        private void SetInitialFiscalData(Account account, bool setUpInitialExtendedData)
        {
            // An account without stored extended data leaves all baselines and selections as they
            // were.
            if (account?.FiscalStatus?.ExtendedData is null)
                return;

            // The use-option entry may be stored under either of two keys. The first entry
            // matching either key wins.
            var detailUseOption = account.FiscalStatus?.ExtendedData.FirstOrDefault(x => x.Key == TranslationKeyConstants.BtnUseOptionText || x.Key == TranslationKeyConstants.BtnUseOptionAlternativeText);
            // The invoicing operator entry is the one keyed by the description of
            // EInvoiceOperatorType.OFS.
            var detailInvoicingOperator = account.FiscalStatus?.ExtendedData.FirstOrDefault(x => x.Key == EnumExtensions.GetDescription(EInvoiceOperatorType.OFS));

            if (setUpInitialExtendedData)
                SetUpInitialExtendedData(account, detailUseOption, detailInvoicingOperator);
            else
            {
                if (detailUseOption != null)
                    selectedExtendedDataSuggestOption = new ExtendedDataFieldOption { FieldName = detailUseOption.Key, OptionValue = detailUseOption.Value };

                if (detailInvoicingOperator != null)
                    selectedExtendedDataFieldOption = new ExtendedDataFieldOption { FieldName = detailInvoicingOperator.Key, OptionValue = detailInvoicingOperator.Value };
            }
        }

        private string GetFieldDataValue(FiscalStatusType accountFiscalStatusType, ExtendedData detail)
        {
            // A field marked UseOption shows a translated option label instead of its raw stored
            // value.
            var optionSelected = accountFiscalStatusType.ExtendedDataFields.FirstOrDefault(x => x.FieldName == detail.Key).UseOption == true;
            if (optionSelected)
            {
                // The option Id is null when no option has the stored value. string.Format renders
                // a null argument as an empty string.
                var fieldOption = accountFiscalStatusType.ExtendedDataFields.FirstOrDefault(x => x.FieldName == detail.Key)
                    .FieldOptions.FirstOrDefault(x => x.OptionValue == detail.Value)?.Id;

                // Format for country specific translation
                return Translator[string.Format(TranslationKeyConstants.FiscalStatusYesNoExtendedDataText,
                    FiscalStatus.CountryIsoCode,
                    accountFiscalStatusType.ExtendedDataKey.ToUpperInvariant(),
                    fieldOption)];
            }

            // Non-option fields display the stored value unchanged.
            return detail.Value;
        }

        private void SetUpInitialExtendedData(Account account, ExtendedData detailUseOption, ExtendedData detailInvoicingOperator)
        {
            if (detailUseOption != null)
            {
                // Each baseline is set only when the entry exists, so a missing entry leaves the
                // earlier baseline in place.
                initialFiscalStatus = detailUseOption.Value;
            }

            if (detailInvoicingOperator != null)
            {
                initialInvoicingOperator = detailInvoicingOperator.Value;
            }

            // The baseline is ordered by Key, which holds the FieldName, matching the comparison in
            // InitialFiscalBillingStatusDataHasChanged. Null entries add a null value, so the
            // number of items is kept.
            foreach (var extendedData in account.FiscalStatus.ExtendedData.OrderBy(x => x.Key))
            {
                // Null entries add a null value, as the comment above says. The baseline therefore
                // has one element per stored entry.
                initialExtendedData.Add(extendedData?.Value);
            }
        }

        /// <summary>
        /// Produces a fresh Validatable for an e-invoicing field: the account's stored value for
        /// the matching key, or an empty string when there is no account or no match.
        /// </summary>
        private Validatable<string> SetupEInvoicingFieldValue(ExtendedDataField field, Account account)
        {
            if (account is not null)
            {
                // When the account has no FiscalStatus, the null-conditional gives null and the
                // value becomes empty.
                var accountField = account.FiscalStatus?.ExtendedData.Find(x => x.Key == field.FieldName);

                return new Validatable<string>
                {
                    Value = accountField is null ? string.Empty : accountField.Value
                };
            }
            else
            {
                return new Validatable<string>()
                {
                    Value = string.Empty
                };
            }
        }

        /// <summary>
        /// Like SetupEInvoicingFieldValue, but without an account it searches the country status
        /// definitions. The value is then the FieldName of the definition whose Key equals this
        /// field's name, or empty.
        /// </summary>
        private Validatable<string> SetupFiscalFieldValue(ExtendedDataField field, Account account)
        {
            if (account is not null)
            {
                var accountField = account.FiscalStatus?.ExtendedData.FirstOrDefault(x => x.Key == field.FieldName);

                return new Validatable<string>
                {
                    Value = accountField is null ? string.Empty : accountField.Value
                };
            }
            else
            {
                var accountField = FiscalStatus.ExtendedDataFields.FirstOrDefault(x => x.Key == field.FieldName);

                return new Validatable<string>()
                {
                    Value = accountField is null ? string.Empty : accountField.FieldName
                };
            }
        }

        /// <summary>
        /// Restores each row's IsOptionalWithVat flag from the type definition with the same
        /// FieldName. Rows with no matching definition keep their flag.
        /// </summary>
        private void ClearExtendedDataRules(FiscalStatusType fiscalStatusType)
        {
            if (!(fiscalStatusType is null) && fiscalStatusType.ExtendedDataFields != null)
            {
                foreach (var fieldSettings in fiscalStatusType.ExtendedDataFields)
                {
                    var extendedDataLine = FiscalStatusData.FirstOrDefault(x => x.FieldName == fieldSettings.FieldName);
                    if (extendedDataLine != null)
                    {
                        extendedDataLine.IsOptionalWithVat = fieldSettings.ExtendedDataIsOptionalWithVAT == true;
                    }
                }
            }
        }

        /// <summary>
        /// A row passes when its Validatable is valid. It also passes when all of these hold:
        /// optional with VAT, blank value, valid tax number, VAT registered and not mandatory. For
        /// example, a blank optional-with-VAT row with a valid tax number and isNotVatRegistered
        /// false passes despite a failing rule.
        /// </summary>
        private bool ValidateExtendedData(ExtendedData fieldValue, Validatable<string> taxVatNumber, bool isNotVatRegistered)
            => fieldValue.ValidatableValue.IsValid || fieldValue.IsOptionalWithVat && string.IsNullOrWhiteSpace(fieldValue.ValidatableValue.Value) && taxVatNumber.IsValid && !isNotVatRegistered && !fieldValue.IsMandatory;

        /// <summary>
        /// Derives the suggest-option label from the selected type. It finds the field by the
        /// selection's FieldName, then the option by OptionValue, and uses that option's Id in the
        /// formatted key.
        /// </summary>
        private void SetupUseOptionDataPropertiesToCompare()
        {
            if (SelectedExtendedDataSuggestOption != null)
            {
                var value = SelectedFiscalStatusType?.ExtendedDataFields?.FirstOrDefault(OnExtendedDataFieldSelected)?.FieldOptions?.FirstOrDefault(OnFieldOptionSelectedMatch)?.Id;

                // When no field or option matches, the label keeps its previous value. Only a null
                // selection clears it.
                if (value.HasValue)
                    SelectedSuggestOptionLabel = Translator[string.Format(TranslationKeyConstants.BtnUseOptionText, FiscalStatus.CountryIsoCode, SelectedFiscalStatusType.ExtendedDataKey.ToUpperInvariant(), value)];
            }
            else
            {
                SelectedSuggestOptionLabel = string.Empty;
            }
        }

        private void SetUpFiscalStatusTranslationKey(string fiscalStatusCountryIsoCode)
        {
            FiscalStatusTranslationKey = Translator[TranslationKeyConstants.BtnFiscalStatusPrefixText + fiscalStatusCountryIsoCode];

            // Only an explicit true adds the required indicator. A null status or a null
            // IsMandatory leaves the plain label.
            if (FiscalStatus?.IsMandatory == true)
            {
                FiscalStatusTranslationKey += TranslationKeyConstants.RequiredFieldIndicator;
            }
        }

        private bool OnFieldOptionSelected(ExtendedDataFieldOption onFieldOption) => onFieldOption.OptionValue == SelectedExtendedDataSuggestOption?.OptionValue;

        private bool OnExtendedDataFieldSelected(ExtendedDataField onFieldOption) => onFieldOption.FieldName == SelectedExtendedDataSuggestOption.FieldName;

        private bool OnFieldOptionSelectedMatch(ExtendedDataFieldOption onFieldOption) => onFieldOption.OptionValue == SelectedExtendedDataSuggestOption.OptionValue;

        /// <summary>
        /// For each optional-with-VAT row, the first Required rule and the indicator are removed.
        /// The rule and indicator are added back when the row is mandatory, the tax number is blank
        /// or the customer is not VAT registered.
        /// </summary>
        private void SetupRequiredFiscalDataFields(Validatable<string> taxNumber, bool isNotVatRegistered)
        {
            foreach (var extendedData in FiscalStatusData.Where(x => x.IsOptionalWithVat))
            {
                var extendedDataRequiredRule = extendedData.ValidatableValue.ValidationRules.FirstOrDefault(x => x is RequiredValidationRule<string>);

                if (extendedDataRequiredRule != null)
                {
                    extendedData.ValidatableValue.RemoveRule(extendedDataRequiredRule);
                    // Replace strips every occurrence of the indicator from the label. The
                    // indicator is then appended once if the row is still required.
                    extendedData.Key = extendedData.Key.Replace(TranslationKeyConstants.RequiredFieldIndicator, string.Empty);
                }

                if (extendedData.IsMandatory
                    || string.IsNullOrWhiteSpace(taxNumber.Value)
                    || isNotVatRegistered)
                {
                    // This uses the e-invoicing required message for both e-invoicing and
                    // fiscal-type rows.
                    extendedData.ValidatableValue.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[TranslationKeyConstants.EinvoicingFieldRequiredValidationText] });
                    extendedData.Key = extendedData.Key + TranslationKeyConstants.RequiredFieldIndicator;
                }
            }
        }

        #endregion
    }
}
