/*
 * Groups the available card types with payment provider details and flags, all as plain settable
 * properties.
 */
using System.Collections.Generic;

namespace GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments
{
    public sealed class AvailablePaymentInfo
    { 
        public IList<AvailableCardType> AvailableCardTypes { get; set; }

        public PaymentProviderType PaymentProvider { get; set; }

        public bool IsBillingAddressInfoRequired { get; set; }

        public string AuthorizationDescription { get; set; }

        /// <summary>
        /// Nullable, unlike the provider type, so the id can be absent.
        /// </summary>
        public int? PaymentProviderId { get; set; }

        public bool IsCaptchaRequired { get; set; }
    }
}
