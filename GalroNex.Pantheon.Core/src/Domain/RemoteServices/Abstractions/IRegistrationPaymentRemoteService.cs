/*
 * Declares payment calls for registration, each taking a token string first. They get the card
 * types on offer, list PaymentMethods, get the payment method types for a location type, add a
 * card and open an HCC session for a payment provider.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IRegistrationPaymentRemoteService
    {
        Task<ResponseData<AvailablePaymentInfo>> GetAvailableCardTypes(
            string token,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// billingAddress defaults to null and isSingleUse to false, so a caller can open a session
        /// with only the token and the provider.
        /// </summary>
        Task<ResponseData<HccSession>> CreateHccSession(
            string token,
            PaymentProviderType provider,
            ExtendedAddress billingAddress = null,
            bool isSingleUse = false,
            CancellationToken cancellationToken = default);

        Task<ResponseData<IEnumerable<PaymentMethods>>>
            GetPaymentMethods(string token);

        Task<ResponseData<AddPaymentCardResponse>>
            AddPaymentCard(string token, AddPaymentCardRequest content);

        /// <summary>
        /// The location type comes from the API Dto namespace, while the other calls use Models
        /// types.
        /// </summary>
        Task<ResponseData<IEnumerable<PaymentMethodType>>>
            GetAvailablePaymentMethods(string token, PaymentMethodsLocationTypeDto paymentMethodsLocationType);
    }
}
