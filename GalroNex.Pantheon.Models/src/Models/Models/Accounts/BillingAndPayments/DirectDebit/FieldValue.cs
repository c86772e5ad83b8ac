/*
 * A selectable value for a field: its id plus a translated name and description for display.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class FieldValue
    {
        #region Public Properties

        public string Id { get; set; }

        public string TranslatedName { get; set; }

        public string TranslatedDescription { get; set; }

        #endregion
    }
}
