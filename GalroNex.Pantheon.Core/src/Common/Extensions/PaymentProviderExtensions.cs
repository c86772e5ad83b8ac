/*
 * Maps a nullable payment provider id to the wallet type used by the app, grouping the test and
 * production ids of the same wallet.
 */
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class PaymentProviderExtensions
    {
        /// <summary>
        /// Each enum member is cast to int so the nullable id matches directly; null and any
        /// unlisted id fall through to Undefined, and the connected-account id maps to Other for
        /// saved cards.
        /// </summary>
        public static PaymentProviderType ConvertToPaymentProviderType(this int? paymentProviderId) =>
            paymentProviderId switch
            {
                // Apple pay
                (int)Models.Models.Enums.PaymentProvider.Apple_TestingSimulator or
                (int)Models.Models.Enums.PaymentProvider.ApplePayUS_Qa or
                (int)Models.Models.Enums.PaymentProvider.ApplePayUS_Prod => PaymentProviderType.ApplePay,

                // Google pay
                (int)Models.Models.Enums.PaymentProvider.Google_Test or
                (int)Models.Models.Enums.PaymentProvider.Google_Prod => PaymentProviderType.GooglePay,

                // Samsung pay
                (int)Models.Models.Enums.PaymentProvider.Samsung_QA => PaymentProviderType.SamsungPay,

                // Other <- using saved cards
                (int)Models.Models.Enums.PaymentProvider.Stripe_ConnectedAccount => PaymentProviderType.Other,

                // Undefined
                _ => PaymentProviderType.Undefined
            };
    }
}
