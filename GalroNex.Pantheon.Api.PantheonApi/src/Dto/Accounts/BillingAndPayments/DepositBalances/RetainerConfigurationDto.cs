using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebitAndRetainers;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DepositBalances
{
    /// <summary>
    /// Which bank fields a country asks for when a retainer is returned, and their rules.
    /// </summary>
    public sealed class RetainerConfigurationDto
    {
        public string CountryIsoCode { get; set; }

        public bool AllowEitherAccountOrIban { get; set; }

        public bool IsIbanSupported { get; set; }

        public bool ShouldValidate { get; set; }

        public IEnumerable<string> MandatoryFields { get; set; }

        public Dictionary<string, FieldDto> FieldRules { get; set; }

        public Dictionary<string, FieldDto> CorrespondentBankFieldRules { get; set; }
    }
}
