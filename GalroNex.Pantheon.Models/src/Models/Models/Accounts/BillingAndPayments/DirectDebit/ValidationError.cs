/*
 * One validation failure; Code is nullable, so an error may carry only a message.
 */
namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class ValidationError
    {
        #region Public Properties

        public int? Code { get; set; }

        public string Message { get; set; }

        #endregion
    }
}
