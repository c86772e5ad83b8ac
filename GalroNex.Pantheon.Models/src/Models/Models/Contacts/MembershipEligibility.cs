/*
 * Wraps the single membership purchase type that applies to a contact, as a read/write enum value
 * that defaults to the enum's zero value.
 */
using System.Diagnostics;
using GalroNex.Pantheon.Models.Models.Enums;

namespace GalroNex.Pantheon.Models.Models.Contacts
{
    public sealed class MembershipEligibility
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private MembershipPurchaseType _membershipPurchaseType;

        public MembershipPurchaseType MembershipPurchaseType
        {
            get => _membershipPurchaseType;
            set => _membershipPurchaseType = value;
        }
    }
}
