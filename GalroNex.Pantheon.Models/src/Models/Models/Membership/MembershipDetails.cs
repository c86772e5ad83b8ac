/*
 * Extends MembershipModel with pricing, dates, contract terms and termination flags, all plain
 * settable properties with no logic.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Membership;

public sealed class MembershipDetails : MembershipModel
{
    public Common.BasePrice MonthlyPrice { get; set; }
    public string CurrencyId { get; set; }
    /// <summary>
    /// Non-nullable, so an unset date reads as DateTime.MinValue rather than null.
    /// </summary>
    public System.DateTime NotificationDueDate { get; set; }
    public System.DateTime CreateDate { get; set; }
    public string AssignedTo { get; set; }
    public int CentreNumber { get; set; }
    public string PurchasedFrom { get; set; }
    public List<string> AgreementTerms { get; set; }
    public string EntitlementsTotal { get; set; }
    public string MembershipContractTerm { get; set; }
    public string RenewalOptionDescription { get; set; }
    public bool CanBeTerminated { get; set; }
    /// <summary>
    /// Nullable, so null is a third state distinct from false.
    /// </summary>
    public bool? IsTerminationInProgress { get; set; }
    public string FormattedPrice { get; set; }
}
