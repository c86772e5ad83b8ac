using System;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class PaymentProviderExtensions
    {
        /// <summary>
        /// The provider id is the provider type's value; a null or unknown id gives Unknown.
        /// </summary>
        public static PaymentProviderType ConvertToPaymentProviderType(this int? paymentProviderId) =>
            paymentProviderId is int id && Enum.IsDefined(typeof(PaymentProviderType), id)
                ? (PaymentProviderType)id
                : PaymentProviderType.Unknown;
    }
}
