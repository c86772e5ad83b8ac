/*
 * Reports the membership purchase type that applies as one enum value.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;

public sealed class MembershipEligibilityDto
{
    public MembershipPurchaseTypeDto MembershipPurchaseType { get; set; }
}
