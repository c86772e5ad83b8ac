/*
 * Scope of locations whose payment methods are wanted; DefaultCentre is 0, the default.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public enum PaymentMethodsLocationTypeDto
    {
        DefaultCentre,
        AllLocations,
        ByLocationNumber,
        GoldService
    }
}
