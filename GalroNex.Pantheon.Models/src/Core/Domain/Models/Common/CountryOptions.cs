/*
 * Groups nine per-country yes/no switches covering required address parts, online booking, account
 * and statement features, invoice language and payment support. Country exposes one instance
 * through its Options property. Each switch is a plain bool with a direct getter and setter, so an
 * instance nobody has filled in reports false for all nine. Changing a value raises no
 * notification.
 */
using GalroNex.Pantheon.Models;
using System.Diagnostics;

namespace GalroNex.Pantheon.Core.Domain.Models.Common
{
    public class CountryOptions
    {
        /// <summary>
        /// The postcode and state switches describe whether those address parts are required.
        /// False, their default, reads as not required.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isPostCodeMandatory;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private bool isStateMandatory;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private bool canBookOnline;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private bool isStatementOfAccountEnabled;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private bool isCustomerAccountManagementEnabled;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private bool isTransactionHistoryEnabled;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private bool isMandatoryLocalInvoiceLanguage;
        /// <summary>
        /// The last two switches lack the Is prefix the others use, but they behave the same way:
        /// plain bools, false by default.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private bool statementBalancePaymentEnabled;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool internationalPaymentSupported;

        public bool IsPostCodeMandatory
        {
            get => this.isPostCodeMandatory;
            set => this.isPostCodeMandatory = value;
        }

        public bool IsStateMandatory
        {
            get => this.isStateMandatory;
            set => this.isStateMandatory = value;
        }

        public bool CanBookOnline
        {
            get => this.canBookOnline;
            set => this.canBookOnline = value;
        }

        public bool IsStatementOfAccountEnabled
        {
            get => this.isStatementOfAccountEnabled;
            set => this.isStatementOfAccountEnabled = value;
        }

        public bool IsCustomerAccountManagementEnabled
        {
            get => this.isCustomerAccountManagementEnabled;
            set => this.isCustomerAccountManagementEnabled = value;
        }

        public bool IsTransactionHistoryEnabled
        {
            get => this.isTransactionHistoryEnabled;
            set => this.isTransactionHistoryEnabled = value;
        }

        /// <summary>
        /// This is only a flag. It names no language and is not linked to the Language type.
        /// </summary>
        public bool IsMandatoryLocalInvoiceLanguage
        {
            get => this.isMandatoryLocalInvoiceLanguage;
            set => this.isMandatoryLocalInvoiceLanguage = value;
        }

        public bool StatementBalancePaymentEnabled
        {
            get => this.statementBalancePaymentEnabled;
            set => this.statementBalancePaymentEnabled = value;
        }

        public bool InternationalPaymentSupported
        { 
            get => this.internationalPaymentSupported; 
            set => this.internationalPaymentSupported = value; 
        
        }
    }
}
