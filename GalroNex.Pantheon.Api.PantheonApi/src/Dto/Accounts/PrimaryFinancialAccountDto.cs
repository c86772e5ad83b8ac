/*
 * Summary of a primary financial account: id, centre details, customer type and classification,
 * primary contact and opening date.
 */
using System;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;

public sealed class PrimaryFinancialAccountDto
{
    public string Id { get; set; }

    /// <summary>
    /// Each value-type field here is nullable, so a response may leave any of them empty.
    /// </summary>
    public int? CentreNumber { get; set; }

    public string CentreName { get; set; }

    public bool? IsOpsCentre { get; set; }

    public string CountryIsoCode { get; set; }

    public int? CustomerTypeId { get; set; }

    public int? ClassificationId { get; set; }

    public string CustomerType { get; set; }

    public string PrimaryContact { get; set; }

    public DateTime? AccountOpenedDate { get; set; }
}
