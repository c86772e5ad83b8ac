/*
 * Selects which subset of payment methods a list holds, from All (0) to Online (7).
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public enum PaymentMethodsListTypeDto
    {
        All,
        Company,
        Personal,
        Defaults,
        Transaction,
        Booking,
        AvailableUserPaymentMethods,
        Online
    }
}
