/*
 * Plain data shapes for card payments: two request types inherit the account, contact, start date,
 * centre, agreement type and usage days from a shared base, and each adds its own fields.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Products
{
    public class LtoPaymentBase
    {
        public string AccountId { get; set; }

        public string ContactId { get; set; }

        public DateTime StartDate { get; set; }

        public int CentreNumber { get; set; }

        public AgreementTypeRange AgreementType { get; set; }

        public int ProductUsageDays { get; set; }
    }

    /// <summary>
    /// Carries a CentreNumber of its own, separate from the one on the request's base; nothing in
    /// these types keeps the two equal.
    /// </summary>
    public class LtoPaymentCard
    {
        public string PaymentProviderReference { get; set; }

        public int CentreNumber { get; set; }
    }

    public class LtoPaymentPreauthorizationRequest : LtoPaymentBase
    {
        public LtoPaymentCard PaymentCard { get; set; }
    }

    public class LtoPaymentPreauthorizationResponse
    {
        public string PaymentPreauthorizationId { get; set; }
    }

    public class LtoPaymentPurchaseRequest : LtoPaymentBase
    {
        public string PreAuthorizationId { get; set; }

        public bool RecoverVat { get; set; }
    }
}
