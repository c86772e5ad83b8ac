/*
 * Id and display name for one card type offered.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    public sealed class AvailableCardTypeDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
