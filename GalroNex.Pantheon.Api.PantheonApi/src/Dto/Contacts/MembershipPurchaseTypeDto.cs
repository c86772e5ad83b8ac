/*
 * Membership purchase option for a contact; NotAvailable is the zero default.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;

public enum MembershipPurchaseTypeDto
{
    NotAvailable,
    PurchaseNew,
    BrandNotEligible,
    UpgradeExisting
}
