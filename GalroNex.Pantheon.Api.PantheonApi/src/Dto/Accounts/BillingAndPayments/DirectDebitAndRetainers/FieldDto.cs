/*
 * Adds a Name to BaseField so that each field in a ValidationRequestDto can be told apart.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebitAndRetainers
{
    public sealed class FieldDto : BaseField
    {

        public string Name { get; set; }

    }
}
