/*
 * Invoice preferences grouped per centre: the centre's number, name, country code and ops flag,
 * then a mutable List of InvoicePreferenceDto entries.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences;

public sealed class CentreInvoicePreferenceDto
{
    public int CentreNumber { get; set; }

    public string CentreName { get; set; }

    public string CountryIsoCode { get; set; }

    public bool IsOpsCentre { get; set; }

    public List<InvoicePreferenceDto> InvoicePreferences { get; set; }
}
