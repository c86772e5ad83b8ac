/*
 * Carries a country's ISO code and name, an optional first agreement date, and a list of
 * CentreSummary entries.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;

public sealed class AgreementSummaryResponse
{
    public string CountryISOCode { get; set; }
    public string CountryName { get; set; }
    public DateTime? FirstAgreementDate { get; set; }
    public List<CentreSummary> CentreSummary { get; set; }
}
