/*
 * Names which kind of reference identifies an account in an access request.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts
{
    public enum AccountAccessRequestReferenceTypeDto
    {
        AccountNumber,
        BookingReference,
        AgreementReference,
        MembershipId
    }
}
