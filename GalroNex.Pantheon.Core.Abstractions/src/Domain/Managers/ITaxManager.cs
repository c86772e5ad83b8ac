/*
 * Contract for the tax/VAT number part of an account form: a validatable number, a
 * not-VAT-registered flag, labels and tooltip text, the TaxNumberSetting in force, and flags that
 * compare current values with initial ones. A number can be checked synchronously against a
 * TaxNumberSetting, or asynchronously by country, ISO code, state and fiscal status type.
 */
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Domain.Models.Accounts;
using GalroNex.Pantheon.Core.Domain.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.Managers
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

        string TaxVatNumberTooltip { get; set; }

        void SetTaxVatLabels(string isoThreeLetterCode);

        void SetTaxVatNumberValidation(System.EventHandler taxVatValueChangedHandler);

        /// <summary>
        /// resetTaxVatNumber defaults to true unless the caller passes false.
        /// </summary>
        void PopulateTaxVatNumberData(TaxNumberSetting taxNumberSetting, Account account, bool resetTaxVatNumber = true);

        void ValidateTaxNumberWithExistingRules(TaxNumberSetting taxNumberSetting);

        void ResetIsNotVatRegistered(TaxNumberSetting taxNumberSetting);

        Task ValidateTaxNumberWithoutExistingRules(Country selectedCountry, string countryIsoCodeThreeLetter);

        /// <summary>
        /// stateId and fiscalStatusTypeId are passed along with the ISO code and number, and token
        /// is optional, defaulting to null.
        /// </summary>
        Task ValidateTaxNumber(string countryIsoCode, string vatNumber, string stateId, int? fiscalStatusTypeId, string? token = null);
    }
}
