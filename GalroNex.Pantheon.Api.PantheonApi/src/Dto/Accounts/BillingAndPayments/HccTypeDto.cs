/*
 * Two variants, Token and PreAuth; Token is 0 and so is the default.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public enum HccTypeDto
    {
        Token,
        PreAuth
    }
}
