/*
 * Adds a name to the inherited field data, for use as a ValidationRequest field.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class Field : BaseField
    {
        #region Public Properties

        public string Name { get; set; }

        #endregion
    }
}
