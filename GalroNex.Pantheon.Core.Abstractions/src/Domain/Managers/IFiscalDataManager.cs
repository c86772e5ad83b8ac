/*
 * Contract for the fiscal status and e-invoicing section of an account. It keeps the chosen
 * FiscalStatusType, its ExtendedData entries and selected options, and the translation keys and
 * labels a view binds to. Its methods load, set up, validate and compare this data against initial
 * values. Validation takes the tax/VAT number as a Validatable<string> together with a
 * not-VAT-registered flag, so that tax state is held outside this manager and passed in on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;

namespace GalroNex.Pantheon.Core.Domain.Managers
{
    public interface IFiscalDataManager : IManager
    {
        bool IsFiscalStatus { get; set; }

        List<ExtendedData> FiscalStatusData { get; set; }

        FiscalStatusType SelectedFiscalStatusType { get; set; }

        ExtendedDataFieldOption SelectedExtendedDataSuggestOption { get; set; }

        string FiscalStatusTranslationKey { get; set; }

        bool IsFiscalStatusToolTipVisible { get; set; }

        string FiscalStatusTooltipTranslationKey { get; set; }

        string SelectedFiscalStatusTypeLabel { get; set; }

        string SelectedSuggestOptionLabel { get; set; }

        ExtendedDataFieldOption SelectedExtendedDataFieldOption { get; set; }

        FiscalStatus FiscalStatus { get; set; }

        bool IsEInvoicing { get; set; }

        string InvoicingOperatorTranslationKey { get; set; }

        string InvoicingOperatorTooltipTranslationKey { get; set; }

        string SelectedInvoicingOperatorLabel { get; set; }


        void UpdateFiscalDataVisibility();

        bool InitialFiscalStatusDataChangedHasChanged();

        bool InitialFiscalBillingStatusDataHasChanged();

        bool IsFiscalStatusDataValid(Validatable<string> taxVatNumber, bool isNotVatRegistered);

        /// <summary>
        /// LoadFiscalStatus is the only asynchronous member; all the setup, update and validation
        /// methods are synchronous.
        /// </summary>
        Task LoadFiscalStatus(Account account, CancellationToken cancellationToken = default);

        void SetupReadonlyAccountFiscalData(Account account);

        void SetInitialFiscalData(Account account, int? fiscalStatusTypeId);

        void SetSelecetedInvoicingOperatorLabel();

        void SetUpInvoicingOperatorTooltipStaticTranslations(string invoicingOperatorTranslationKey, string invoicingOperatorTooltipTranslationKey);

        void SetUpFiscalDataStaticProperties(string fiscalStatusCountryIsoCode);

        bool UpdateFiscalStatusSuggestOptionValue();

        /// <summary>
        /// The third parameter is an untyped object that defaults to null, so what it receives is
        /// not checked at compile time.
        /// </summary>
        void SetIsOptionalWithVATForFiscalStatusData(Validatable<string> taxNumber, bool isNotVatRegistered, object o = null!);

        /// <summary>
        /// Both update methods take a handler for field value changes and an optional Account that
        /// defaults to null, and UpdateFiscalDataFields also takes the FiscalStatusType to apply.
        /// </summary>
        void UpdateEInvoicingDataFields(Validatable<string> taxVatNumber, bool isNotVatRegistered, EventHandler fiscalStatusDataValueChaged, Account? account = null);

        void UpdateFiscalDataFields(FiscalStatusType fiscalStatusType, Validatable<string> taxVatNumber, bool isNotVatRegistered, EventHandler fiscalStatusDataValueChaged, Account? account = null);
    }
}
