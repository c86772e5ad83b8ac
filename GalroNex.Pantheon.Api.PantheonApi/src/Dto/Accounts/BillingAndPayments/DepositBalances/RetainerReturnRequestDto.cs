/*
 * Carries a retainer return request: target identifier, optional type, partial and new-request
 * flags, and a centre number.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DepositBalances
{
    public class RetainerReturnRequestDto
    {
        public string Id { get; set; }

        public int? TypeId { get; set; }

        public bool IsPartial { get; set; }

        public bool IsNewRequest { get; set; }

        public string CentreNumber { get; set; }
    }
}
