/*
 * Bundles a country code, prices and transaction summaries. LegalProcessNotEnabled is a plain bool
 * that reads false unless set, and either sequence may be null.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Common;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions
{
    public sealed class TransactionsDto
    {
        public string                        CountryIsoCode          { get; set; }

        public IEnumerable<BasePriceDto>     Prices                  { get; set; }

        public IEnumerable<TransactionSummaryDto> TransactionSummaries { get; set; }

        public bool                          LegalProcessNotEnabled  { get; set; }
    }
}
