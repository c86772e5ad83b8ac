/*
 * Monthly membership entitlement kinds. EnumMember gives each member serialized text equal to its
 * own name, for serializers that honour the attribute.
 */
using System.Runtime.Serialization;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Membership;

public enum MembershipEntitlementPerMonthTypeDto
{
    [EnumMember(Value = "Unknown")]
    Unknown,

    [EnumMember(Value = "Limited")]
    Limited,

    [EnumMember(Value = "LimitedPerLocation")]
    LimitedPerLocation,

    [EnumMember(Value = "Unlimited")]
    Unlimited
}
