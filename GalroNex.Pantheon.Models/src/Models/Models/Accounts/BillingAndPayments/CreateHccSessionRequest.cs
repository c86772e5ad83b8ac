/*
 * Carries the inputs for creating an Hcc session: the provider id and type, three URLs, an
 * optional centre number, billing details, an amount and a captcha token.
 */
using System;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public class CreateHccSessionRequest
    {
        public int PaymentProviderId { get; set; }

        public PaymentProviderType PaymentProviderType { get; set; }

        public string ReturnUrl { get; set; }

        public string ErrorUrl { get; set; }

        public string ExpiryUrl { get; set; }

        public int? CentreNumber { get; set; }

        public CardBillingAddressInfo CardBillingAddressInfo { get; set; }

        public bool IsSingleUseCard { get; set; }

        /// <summary>
        /// Obsolete; per its attribute message, a null Amount means the Token type and a set Amount
        /// means PreAuth.
        /// </summary>
        [Obsolete("Value from 'Amount' property is used to determine if type is 'PreAuth' or 'Token'. If 'Amount' is null then 'Token' type is used.")]
        public HccType? HccType { get; set; }

        public double? Amount { get; set; }

        public string CaptchaToken { get; set; }
    }
}
