/*
 * Reports the outcome of one payment request: its status, failure text, the invoice involved, a
 * response code, redirect URLs and provider identifiers. Each is an independent settable property.
 */
namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions
{
    public sealed class PaymentResponseDto
    {
        public int?                      PaymentRequestStatusId        { get; set; }

        public string                    FailureMessage              { get; set; }

        public int?                      InvoiceId                     { get; set; }

        public string                    InvoiceNumber                 { get; set; }

        public PaymentResponseCodeDto    ResponseCode                  { get; set; }

        /// <summary>
        /// Like HccUrl and ConfirmationUrl, this may be null, and the class does not mark which URL
        /// applies to a given response.
        /// </summary>
        public string                    ThreeDsChallengeUrl           { get; set; }

        public string                    HccUrl                        { get; set; }

        public string                    MerchantReference             { get; set; }

        /// <summary>
        /// This is the only non-nullable int here, so a response that never sets it reads as 0
        /// rather than null.
        /// </summary>
        public int                       PaymentRequestTypeId          { get; set; }

        public string                    PaymentProviderTransactionIdentifier { get; set; }

        public string                    PaymentProviderIdentifier    { get; set; }

        public string                    PaymentProviderReferenceResult { get; set; }

        public string                    ConfirmationUrl               { get; set; }

        public int?                      PaymentRequestId              { get; set; }
    }
}
