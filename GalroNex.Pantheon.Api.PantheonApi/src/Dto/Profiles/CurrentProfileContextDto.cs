/*
 * Gathers account, profile, contact and name details for one profile, along with its home centre,
 * permissions, financial account number, customer type, account creation date, option flags and
 * country code.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Permission;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Profiles;

public sealed class CurrentProfileContextDto
{
    public string? AccountId { get; set; }

    public string? ProfileId { get; set; }

    public string? AccountName { get; set; }

    public string? EmailAddress { get; set; }

    public string? ContactId { get; set; }

    public string? FirstName { get; set; }

    public string? LastName { get; set; }

    public string? Title { get; set; }

    /// <summary>
    /// Unlike the other fields here, this is a non-nullable int, so an absent value reads as 0.
    /// </summary>
    public int HomeCenter { get; set; }

    public IEnumerable<PermissionDto>? Permissions { get; set; }

    public string? PrimaryFinancialAccountNumber { get; set; }

    public int? CustomerTypeId { get; set; }

    public DateTime? AccountCreateDate { get; set; }

    /// <summary>
    /// Maps option names to on/off flags and stays null when no options are supplied.
    /// </summary>
    public Dictionary<string, bool>? ContextOptions { get; set; }

    public string? CountryIsoCode { get; set; }
}
