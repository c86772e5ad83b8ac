using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Models.Models.Permissions;

namespace GalroNex.Pantheon.Models.Models.Profile;

/// <summary>
/// The CurrentProfileContext type.
/// </summary>
public sealed class CurrentProfileContext
{
    /// <summary>
    /// Gets or sets the AccountId.
    /// </summary>
    public string AccountId { get; set; } = default!;

    /// <summary>
    /// Gets or sets the ProfileId.
    /// </summary>
    public string ProfileId { get; set; } = default!;

    /// <summary>
    /// Gets or sets the AccountName.
    /// </summary>
    public string AccountName { get; set; } = default!;

    /// <summary>
    /// Gets or sets the EmailAddress.
    /// </summary>
    public string EmailAddress { get; set; } = default!;

    /// <summary>
    /// Gets or sets the ContactId.
    /// </summary>
    public string ContactId { get; set; } = default!;

    /// <summary>
    /// Gets or sets the FirstName.
    /// </summary>
    public string FirstName { get; set; } = default!;

    /// <summary>
    /// Gets or sets the LastName.
    /// </summary>
    public string LastName { get; set; } = default!;

    /// <summary>
    /// Gets or sets the Title.
    /// </summary>
    public string Title { get; set; } = default!;

    /// <summary>
    /// Gets or sets the HomeCenter.
    /// </summary>
    public int HomeCenter { get; set; }

    /// <summary>
    /// Gets or sets the Permissions.
    /// </summary>
    public IEnumerable<Permission> Permissions { get; set; } = default!;

    /// <summary>
    /// Gets or sets the PrimaryFinancialAccountNumber.
    /// </summary>
    public string PrimaryFinancialAccountNumber { get; set; } = default!;

    /// <summary>
    /// Gets or sets the CustomerTypeId.
    /// </summary>
    public int? CustomerTypeId { get; set; }

    /// <summary>
    /// Gets or sets the AccountCreateDate.
    /// </summary>
    public DateTime? AccountCreateDate { get; set; } = default!;

    /// <summary>
    /// Gets or sets the ContextOptions.
    /// </summary>
    public Dictionary<string, bool> ContextOptions { get; set; } = default!;

    /// <summary>
    /// Gets or sets the CountryIsoCode.
    /// </summary>
    public string CountryIsoCode { get; set; } = default!;
}
