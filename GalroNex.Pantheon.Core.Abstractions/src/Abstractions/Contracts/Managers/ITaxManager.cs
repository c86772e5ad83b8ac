/*
 * Contract for a manager of a tax or VAT number being edited for an account.
 * SetInitialTaxNumberValues takes the account and a not-VAT-registered flag, and get-only flags
 * report validity and change. Labels and a tooltip are set per country code. Validation runs
 * either against existing rules from a TaxNumberSetting or, asynchronously, without them for a
 * selected country.
 */
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Validation;
using System;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    public interface ITaxManager : IManager
    {
        void SetInitialTaxNumberValues(Account account, bool isNotVatRegistered);

        bool IsTaxVatNumberValid { get; }

        bool InitialIsTaxVatNumberValidHasChanged { get; }

        bool InitialTaxVatNumberHasChanged { get; }

        bool InitialTaxVatValuesHasChanged { get; }

        string TaxVatNumberValidValue { get; }

        TaxNumberSetting TaxNumberSetting { get; set; }

        bool SkipTaxNumberValidation { get; set; }

        Validatable<string> TaxVatNumber { get; set; }

        bool IsNotVatRegistered { get; set; }

        string TaxVatRegistredLabel { get; set; }

        string TaxVatNumberLabel { get; set; }

        string TaxVatNumberTooltip { set; get; }

        void SetTaxVatLabels(string isoThreeLetterCode);

        void SetTaxVatNumberValidation(EventHandler taxVatValueChangedHandler);

        /// <summary>
        /// resetTaxVatNumber defaults to true, so callers must pass false to keep the current
        /// number.
        /// </summary>
        void PopulateTaxVatNumberData(TaxNumberSetting taxNumberSetting, Account account, bool resetTaxVatNumber = true);
        
        void ValidateTaxNumberWithExistingRules(TaxNumberSetting taxNumberSetting);

        void ResetIsNotVatRegistered(TaxNumberSetting taxNumberSetting);

        Task ValidateTaxNumberWithoutExistingRules(Country selectedCountry, string countryIsoCodeThreeLetter);

        /// <summary>
        /// The entry point with raw inputs: country code, number, state id, an optional fiscal
        /// status type id, and a token that defaults to null.
        /// </summary>
        Task ValidateTaxNumber(string countryIsoCode, string vatNumber, string stateId, int? fiscalStatusTypeId, string token = null);
    }
}
