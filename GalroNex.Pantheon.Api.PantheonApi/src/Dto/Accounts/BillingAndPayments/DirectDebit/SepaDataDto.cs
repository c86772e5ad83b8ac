/*
 * Holds five string properties with no defaults, so each one is null until it is set.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class SepaDataDto
    {

        public string Sct { get; set; }

        public string Sdd { get; set; }

        public string CoR1 { get; set; }

        public string B2B { get; set; }

        public string Scc { get; set; }
    }
}
