/*
 * Plain data record for the current profile, holding account and contact identifiers, names, home
 * center, permissions and financial account number.
 */
using System.Collections.Generic;
using GalroNex.Pantheon.Core.Domain.Models.Permissions;

namespace GalroNex.Pantheon.Core.Domain.Models.Profile
{
  public class CurrentProfileContext
  {
    public string AccountId { get; set; }

    public string AccountName { get; set; }

    public string ContactId { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    public string Title { get; set; }

    /// <summary>
    /// A non-nullable int, so it reads 0 when unset, unlike CustomerTypeId.
    /// </summary>
    public int HomeCenter { get; set; }
    /// <summary>
    /// No default value, so it stays null until assigned.
    /// </summary>
    public IEnumerable<Permission> Permissions { get; set; }

    public string PrimaryFinancialAccountNumber { get; set; }

    public int? CustomerTypeId { get; set; }
  }
}
