/*
 * Data holder for one selectable bank account: identifier, display text, bank name and an optional
 * type.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DepositBalances
{
    public class AvailableBankAccountDto
    {
        public string Id { get; set; }

        public string AccountDisplayName { get; set; }

        public string BankName { get; set; }

        public int? TypeId { get; set; }
    }
}
