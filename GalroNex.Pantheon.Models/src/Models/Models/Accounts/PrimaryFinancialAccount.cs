/*
 * Holds the data of a primary financial account; its number, flag, id and date properties are
 * nullable, so each can stay unset when no value is supplied.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Accounts;

public sealed class PrimaryFinancialAccount
{
    public string Id { get; set; }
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
