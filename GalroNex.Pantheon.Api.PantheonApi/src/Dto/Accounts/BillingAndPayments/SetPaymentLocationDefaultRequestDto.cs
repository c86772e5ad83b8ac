namespace GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments
{
    /// <summary>
    /// Request body that pairs an account with the centre and payment method to become its default.
    /// </summary>
    public class SetPaymentLocationDefaultRequestDto
    {
        ///<summary>An object indicating the centre and payment method to be set as default.</summary>
        public SetDefaultCentresPaymentMethodRequestDto PaymentRequest { get; set; }

        /// <summary>The unique ID of the selected account.</summary>
        public string AccountId { get; set; }
    }
}
