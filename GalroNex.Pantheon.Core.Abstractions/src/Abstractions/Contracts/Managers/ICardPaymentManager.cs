/*
 * Extends the base card-payment contract with the steps of a card payment. These run from creating
 * an HCC session, through extracting a provider reference from a URL, to adding the card or paying
 * invoices. The three CreateHccSession overloads cover three cases: a general payment with an
 * optional centre, HCC type and amount; a captcha-only session; and a session for given invoices
 * of a centre. Card billing details are exposed as read-only strings and set through
 * SetCardBillingAddress.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Transactions;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.Managers
{
    public interface ICardPaymentManager : IBaseCardPaymentManager
    {
        #region - Properties -

        string HccUrl { get; set; }

        PaymentCard PaymentCard { get; set; }

        /// <summary>
        /// Gets a reference that is sent to the payment provider to make tracing of a payment easier.
        /// </summary>
        string MerchantReference { get; }

        int TransactionId { get; }

        bool HasCardBillingInfo { get; }

        bool HasCardBillingPhoneNumber { get; }

        string CardBillingAddress { get; }
        string CardBillingCountry { get; }
        string CardBillingPhoneNumber { get; }

        bool ShouldShowiFrame { get; }

        bool CanSelectCardType { get; }

        #endregion

        #region - Methods -

        /// <summary>
        /// Creates the HCC session.
        /// </summary>
        /// <param name="hccType">The HCC type.</param>
        /// <param name="amount">The amount to pay.</param>
        /// <returns></returns>
        /// <exception cref="T:GalroNex.Pantheon.Core.Managers.CreatePaymentException"></exception>
        Task<bool> CreateHccSession(
            int? centreNumber,
            HccType? hccType = null,
            double amount = default,
            string captchaToken = default,
            System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// A call with no arguments or with only a captcha string binds here. CreateHccSession(5)
        /// binds to the first overload instead, because its centre number comes first.
        /// </summary>
        Task<bool> CreateHccSession(
            string captchaToken = default,
            System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Takes the same centre, invoice ids, invoice numbers and nullable financial account id as
        /// PayInvoices. Here the centre is required and non-nullable.
        /// </summary>
        Task<bool> CreateHccSession(
            int centreNumber, IEnumerable<int> invoiceIds, IEnumerable<string> invoiceNumbers, int? financialAccountId,
            System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Adds a new payment card.
        /// </summary>
        /// <param name="isRegistration"></param>
        /// <param name="paymentProviderReference"></param>
        /// <param name="centreNumber"></param>
        /// <returns>Whether the card was added.</returns>
        Task<bool> AddPaymentCard(
            bool isRegistration, string paymentProviderReference, int? centreNumber);

        string GetPaymentProviderReferenceFromUrl(string url);

        /// <summary>
        /// The parameter is spelled paymentSucessfull as declared, so named arguments must use that
        /// spelling.
        /// </summary>
        Task TryCancelPayInvoices(bool paymentSucessfull);

        /// <summary>
        /// The named tuple elements let callers deconstruct the result as
        /// (hasOutstandingInitialInvoices, outstandingInvoice).
        /// </summary>
        Task<(bool hasOutstandingInitialInvoices, OutstandingInvoice outstandingInvoice)> CheckForOutstandingInitialInvoices();

        Task<PaymentResponseCode> PayInvoices(int centreNumber, IEnumerable<int> invoiceIds, IEnumerable<string> invoiceNumbers, int? financialAccountId);

        void SetCardBillingAddress(ExtendedAddress address);

        void SetCanAccessCompanyPaymentMethods(bool canAccess);

        /// <summary>
        /// The result is nullable, so callers must handle a null code apart from every
        /// PaymentResponseCode value.
        /// </summary>
        Task<PaymentResponseCode?> ValidateInvoicePaymentStatus();

        #endregion
    }
}
