/*
 * Payment providers a method can be tied to; Unknown is the zero default.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public enum PaymentProviderTypeDto
    {
        Unknown,
        DataCash,
        Ingenico,
        WorldPay,
        IngenicoConnect
    }
}
