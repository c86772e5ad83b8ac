/*
 * Extends BaseField with a Name; its other members come from BaseField.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebitAndRetainers;

namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitFieldDto : BaseField
    {
        public string Name { get; set; }
    }
}
