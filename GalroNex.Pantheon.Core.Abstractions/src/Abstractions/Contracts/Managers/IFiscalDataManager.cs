using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Validation;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    /// <summary>
    /// Fiscal Data Manager
    /// </summary>
    public interface IFiscalDataManager : IManager
    {
        #region - Properties -

        /// <summary>
        /// Recomputed by UpdateFiscalDataVisibility.
        /// </summary>
        bool IsFiscalStatus { get; set; }
        /// <summary>
        /// The field list whose entries SetIsOptionalWithVATForFiscalStatusData updates.
        /// </summary>
        List<ExtendedData> FiscalStatusData { get; set; }
        FiscalStatusType SelectedFiscalStatusType { get; set; }
        /// <summary>
        /// This suggest option is separate from SelectedExtendedDataFieldOption.
        /// </summary>
        ExtendedDataFieldOption SelectedExtendedDataSuggestOption { get; set; }
        /// <summary>
        /// Set together with the tooltip key by SetUpFiscalDataStaticProperties.
        /// </summary>
        string FiscalStatusTranslationKey { get; set; }
        bool IsFiscalStatusToolTipVisible { get; set; }
        string FiscalStatusTooltipTranslationKey { get; set; }
        string SelectedFiscalStatusTypeLabel { get; set; }
        string SelectedSuggestOptionLabel { get; set; }
        /// <summary>
        /// Set through SetInitialSelectedFiscalStatusExtendedData, which also stores the id used
        /// when updating.
        /// </summary>
        ExtendedDataFieldOption SelectedExtendedDataFieldOption { get; set; }
        FiscalStatus FiscalStatus { get; set; }
        /// <summary>
        /// Turns the invoicing operator fields on and off; UpdateEInvoicingDataFields reacts to
        /// changes.
        /// </summary>
        bool IsEInvoicing { get; set; }
        /// <summary>
        /// Set by SetUpInvoicingOperatorTooltipStaticTranslations.
        /// </summary>
        string InvoicingOperatorTranslationKey { get; set; }
        string InvoicingOperatorTooltipTranslationKey { get; set; }
        string SelectedInvoicingOperatorLabel { get; set; }

        #endregion

        #region - Methods -

        /// <summary>
        /// Updates fiscal data property visibility.
        /// </summary>
        void UpdateFiscalDataVisibility();

        /// <summary>
        /// Gets a value indicating if fiscal status data has changed.
        /// </summary>
        /// <returns></returns>
        bool InitialFiscalStatusDataChangedHasChanged();

        /// <summary>
        /// Gets a value indicating whether fiscal billing address status data has changed.
        /// </summary>
        /// <returns></returns>
        bool InitialFiscalBillingStatusDataHasChanged();

        /// <summary>
        /// Checks if fiscal status data is valid.
        /// </summary>
        /// <param name="taxVatNumber">Tax/VAT number to check if needed.</param>
        /// <param name="isNotVatRegistered">Is not VAT registered value, null optional value.</param>
        /// <returns>Indicates whether fiscal status data is valid.</returns>
        bool IsFiscalStatusDataValid(Validatable<string> taxVatNumber, bool isNotVatRegistered);

        #region - Fiscal status -

        /// <summary>
        /// Loads fiscal status.
        /// </summary>
        /// <param name="account">Account</param>
        /// <returns></returns>
        Task LoadFiscalStatus(Account account, CancellationToken cancellationToken = default);
        /// <summary>
        /// Must finish before HasFiscalStatusTypesConfiguration returns a meaningful result.
        /// </summary>
        Task LoadFiscalStatusTypesConfiguration(string countryIsoCode);

        /// <summary>
        /// Setups readonly account fiscal data.
        /// </summary>
        /// <param name="account">Account</param>
        void SetupReadonlyAccountFiscalData(Account account);

        /// <summary>
        /// Sets initial fiscal data.
        /// </summary>
        /// <param name="account">Account</param>
        /// <param name="fiscalStatusTypeId">FiscalStatus id.</param>
        void SetInitialFiscalData(Account account, int? fiscalStatusTypeId);

        /// <summary>
        /// Sets object to SelectedExtendedDataFieldOption and also Guid to FiscalStatusExtendedDataId which is used in updating()
        /// </summary>
        /// <param name="fiscalStatusFieldOpton">object of ExtendedDataFieldOption class</param>
        void SetInitialSelectedFiscalStatusExtendedData(ExtendedDataFieldOption fiscalStatusFieldOpton);

        /// <summary>
        /// Sets the initial suggest option that SetSelectedSuggestOptionLabel works from.
        /// </summary>
        void SetInitialSelectedSuggestOption(ExtendedDataFieldOption selectedSuggestOption);

        /// <summary>
        /// Sets SelectedFiscalStatusTypeLabel by trimming countryIsoCode and checking whether translation has key named translation.
        /// </summary>
        /// <param name="translation">string</param>
        /// <param name="countryIsoCode">string</param>
        void SetSelectedFiscalStatusTypeLabel(string translation, string countryIsoCode);

        /// <summary>
        /// Sets SelectedInvoicingOperatorLabel based on dropdownListOptions' translationKey.
        /// </summary>
        void SetSelectedInvoicingOperatorLabel();

        /// <summary>
        /// Derives the label from SelectedExtendedDataSuggestOption.
        /// </summary>
        void SetSelectedSuggestOptionLabel();

        /// <summary>
        /// Stores the two keys in InvoicingOperatorTranslationKey and
        /// InvoicingOperatorTooltipTranslationKey.
        /// </summary>
        void SetUpInvoicingOperatorTooltipStaticTranslations(string invoicingOperatorTranslationKey, string invoicingOperatorTooltipTranslationKey);

        /// <summary>
        /// Setsups fiscal data static properties, used in registration for company/personal account, and account detail for company account.
        /// </summary>
        /// <param name="fiscalStatusCountryIsoCode"></param>
        void SetUpFiscalDataStaticProperties(string fiscalStatusCountryIsoCode);

        /// <summary>
        /// Updates fiscal status in CompanyEInvoicingDataFieldNamVM suggest option current value.
        /// </summary>
        /// <returns></returns>
        bool UpdateFiscalStatusSuggestOptionValue();

        /// <summary>
        /// Sets IsOptionalWithVAT flag for taxNumber FiscalStatusData item (FiscalStatusDataTaxDataFieldName enum).
        /// </summary>
        /// <param name="taxNumber">Tax/VAT number to validate.</param>
        /// <param name="isNotVatRegistered">Is not VAT registered value.</param>
        /// <param name="o">Account if exist.</param>
        void SetIsOptionalWithVATForFiscalStatusData(Validatable<string> taxNumber, bool isNotVatRegistered, object o = null);

        /// <summary>
        /// Handles validation when EInvoicing adm switch has changed, and when field is visible (taxVatNumber has value or account not null) validates taxVatNumber. 
        /// </summary>
        /// <param name="taxVatNumber">Tax/VAT number to validate.</param>
        /// <param name="isNotVatRegistered">Is not VAT registered value.</param>
        /// <param name="fiscalStatusDataValueChaged">EventHandler when taxVatNumber changed value.</param>
        /// <param name="account">Account uset to update account details view model EInvoicing data.</param>
        void UpdateEInvoicingDataFields(Validatable<string> taxVatNumber, bool isNotVatRegistered, EventHandler fiscalStatusDataValueChaged, Account account = null);

        /// <summary>
        /// Handles validation when fiscal status type switch has changed, and when field is visible (taxVatNumber has value or account not null) validates taxVatNumber.
        /// </summary>
        /// <param name="fiscalStatusType">Fiscal status type.</param>
        /// <param name="taxVatNumber">Tax/VAT number to validate.</param>
        /// <param name="isNotVatRegistered">Is not VAT registered value.</param>
        /// <param name="fiscalStatusDataValueChaged">EventHandler when taxVatNumber changed value.</param>
        /// <param name="account">Account uset to update account details view model EInvoicing data.</param>
        void UpdateFiscalDataFields(FiscalStatusType fiscalStatusType, Validatable<string> taxVatNumber, bool isNotVatRegistered, EventHandler fiscalStatusDataValueChaged, Account account = null);

        /// <summary>
        /// Gets extended data key used in anchorInput view set:replaceCurrentKeyWithValue & InputType used in getExtendedFiscalStatusDataLabel in register view model.
        /// </summary>
        /// <param name="fieldName">FiscalStatus name.</param>
        /// <param name="translationKeyPrefix">Fiscal status type priffix if empty key.</param>
        /// <returns></returns>
        public string GetExtendedDataKey(string fieldName, string translationKeyPrefix);

        /// <summary>
        /// Shows toast when entered VAT/TAX number is registered on different country then selected centre country and sets warning where needed.
        /// </summary>
        /// <param name="bookingLocationIsoCode">ISO code of reservation centre country.</param>
        /// <param name="selectedCountry">Selected country by client.</param>
        /// <param name="showToast">Open dialog toast.</param>
        /// <returns></returns>
        public bool ValidateFiscalStatusTypeForCountry(string bookingLocationIsoCode, Country selectedCountry, bool showToast = false, bool showToastAgain = true);

        /// <summary>
        /// Updates FiscalStatusTypeWarning based on parameters.
        /// </summary>
        /// <param name="clearWarning">If true, removes current warning.</param>
        public void UpdateFiscalStatusTypeWarning(bool clearWarning = false);

        /// <summary>
        /// Returns a value indicating whether the fiscal status types configuration exists.
        /// </summary>
        /// <returns></returns>
        public bool HasFiscalStatusTypesConfiguration();

        #endregion

        #endregion
    }
}
