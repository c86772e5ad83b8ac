/*
 * Input state for one direct debit field as shown in a view, built on Validatable<string>. Three
 * display flags raise change notifications through SetProperty, while IsBankCodePicker is a plain
 * property that does not notify.
 */
using GalroNex.Pantheon.Models.Validation;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments.DirectDebit
{
    public sealed class FieldInputModel : Validatable<string>
    {
        #region Private Members

        private bool isPrepopulated;
        private bool showInputBankCode;
        private bool showBankCodePicker;

        #endregion

        #region Public Properties

        public bool IsPrepopulated
        {
            get => isPrepopulated;
            set => SetProperty(ref isPrepopulated, value);
        }

        public bool ShowInputBankCode
        {
            get => showInputBankCode;
            set => SetProperty(ref showInputBankCode, value);
        }

        public bool ShowBankCodePicker
        {
            get => showBankCodePicker;
            set => SetProperty(ref showBankCodePicker, value);
        }

        /// <summary>
        /// Unlike the flags above, changing this raises no notification, so a bound view only sees
        /// the value when it next reads it.
        /// </summary>
        public bool IsBankCodePicker { get; set; }

        #endregion
    }
}
