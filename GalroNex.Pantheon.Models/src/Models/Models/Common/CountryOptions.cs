/*
 * Groups the per-country switches that turn address requirements and account, statement, booking
 * and payment features on or off. Every option is an independent boolean with a public getter and
 * setter. No rule links one flag to another, so any combination can be set. Because bool fields
 * default to false, a newly created instance has every requirement and feature off until a caller
 * sets it.
 */
using System.Diagnostics;

namespace GalroNex.Pantheon.Models.Models.Common
{
    public sealed class CountryOptions
    {
        /// <summary>
        /// The two mandatory flags only record a requirement. Any check of an Address's postcode or
        /// state against them happens outside this class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isPostCodeMandatory;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isStateMandatory;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _canBookOnline;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isStatementOfAccountEnabled;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isCustomerAccountManagementEnabled;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isTransactionHistoryEnabled;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isMandatoryLocalInvoiceLanguage;
        /// <summary>
        /// These two names lack the "Is" prefix used by the others, but they behave the same way:
        /// plain on/off switches that default to false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _statementBalancePaymentEnabled;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _internationalPaymentSupported;

        public bool IsPostCodeMandatory
        {
            get => _isPostCodeMandatory;
            set => _isPostCodeMandatory = value;
        }

        public bool IsStateMandatory
        {
            get => _isStateMandatory;
            set => _isStateMandatory = value;
        }

        public bool CanBookOnline
        {
            get => _canBookOnline;
            set => _canBookOnline = value;
        }

        public bool IsStatementOfAccountEnabled
        {
            get => _isStatementOfAccountEnabled;
            set => _isStatementOfAccountEnabled = value;
        }

        public bool IsCustomerAccountManagementEnabled
        {
            get => _isCustomerAccountManagementEnabled;
            set => _isCustomerAccountManagementEnabled = value;
        }

        public bool IsTransactionHistoryEnabled
        {
            get => _isTransactionHistoryEnabled;
            set => _isTransactionHistoryEnabled = value;
        }

        public bool IsMandatoryLocalInvoiceLanguage
        {
            get => _isMandatoryLocalInvoiceLanguage;
            set => _isMandatoryLocalInvoiceLanguage = value;
        }

        public bool StatementBalancePaymentEnabled
        {
            get => _statementBalancePaymentEnabled;
            set => _statementBalancePaymentEnabled = value;
        }

        public bool InternationalPaymentSupported
        {
            get => _internationalPaymentSupported;
            set => _internationalPaymentSupported = value;
        }
    }
}
