/*
 * Carries an Id together with its translated name and description, one entry for a direct debit
 * field.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class DirectDebitFieldValueDto
    {
        public string Id { get; set; }

        public string TranslatedName { get; set; }

        public string TranslatedDescription { get; set; }
    }
}
