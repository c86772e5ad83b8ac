using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for Account Payment remote service
    /// </summary>
    public interface IPaymentRemoteService
    {
        /// <summary>
        /// Get available payment card types async
        /// </summary>
        /// <param name="locationNumber">Location number</param>
        /// <param name="cancellationToken">Cancelation token</param>
        /// <returns>Response data with <see cref="AvailablePaymentInfo"/></returns>
        Task<ResponseData<AvailablePaymentInfo>> GetAvailableCardTypes(int? locationNumber = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// Create Hosted Card Capture Session
        /// </summary>
        /// <param name="provider">Payment provider type</param>
        /// <param name="locationNumber">Location number</param>
        /// <param name="billingAddress">Billing address</param>
        /// <param name="isSingleUse">Is single use</param>
        /// <param name="cancellationToken">Cancelation token</param>
        /// <returns>Response data with <see cref="HccSession"/></returns>
        Task<ResponseData<HccSession>> CreateHccSession(
            PaymentProviderType provider,
            int? locationNumber = default,
            ExtendedAddress billingAddress = default,
            bool isSingleUse = false,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Add payment card async
        /// </summary>
        /// <param name="content"><see cref="AddPaymentCardRequest"/>Add payment card request</param>
        /// <returns><see cref="AddPaymentCardResponse"/>Add payment card response</returns>
        Task<ResponseData<AddPaymentCardResponse>> AddPaymentCard(AddPaymentCardRequest content);

        /// <summary>
        /// Edit a payment card asynchronously
        /// </summary>
        /// <param name="editPaymentCardRequest">Edit payment card request</param>
        /// <returns>Response data with payment card</returns>
        Task<ResponseData<PaymentCard>> EditPaymentCard(EditPaymentCardRequest editPaymentCardRequest);

        /// <summary>
        /// Get default payment methods for centres async
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>A collection of <see cref="CentreDefaultPaymentMethods"/></returns>
        Task<ResponseData<IEnumerable<CentreDefaultPaymentMethods>>> GetDefaultCentresPaymentMethods(
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Set default payment methods for centres async
        /// </summary>
        /// <param name="request"> A collection of <see cref="SetDefaultCentresPaymentMethodRequest"/> </param>
        /// <returns>Response data</returns>
        Task<ResponseData> SetDefaultCentresPaymentMethods(IEnumerable<SetDefaultCentresPaymentMethodRequest> request);

        /// <summary>
        /// Get available personal payment methods async
        /// </summary>
        /// <param name="paymentMethodsLocationType">Location type <see cref="PaymentMethodsLocationTypeDto"/></param>
        /// <param name="centreNumber">Centre number</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Response data with collection of <see cref="PaymentMethodType"/></returns>
        Task<ResponseData<IEnumerable<PaymentMethodType>>> GetAvailablePersonalPaymentMethods(
            PaymentMethodsLocationTypeDto paymentMethodsLocationType,
            int? centreNumber = default,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Get available company payment methods async
        /// </summary>
        /// <param name="paymentMethodsLocationType">Location type <see cref="PaymentMethodsLocationTypeDto"/></param>
        /// <param name="centreNumber">Centre number</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Response data with collection of <see cref="PaymentMethodType"/></returns>
        Task<ResponseData<IEnumerable<PaymentMethodType>>> GetAvailableCompanyPaymentMethods(
            PaymentMethodsLocationTypeDto paymentMethodsLocationType,
            int? centreNumber = default,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Set primary payment card method async
        /// </summary>
        /// <param name="content">Primary payment request<see cref="SetPrimaryPayment"/></param>
        /// <returns>Response data</returns>
        Task<ResponseData> SetPrimaryPaymentCard(SetPrimaryPayment content);

        /// <summary>
        /// Get payment methods asynchronously
        /// </summary>
        /// <param name="request">Request object <see cref="GetPaymentMethodsRequest"/></param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>A collection of <see cref="GetPaymentMethodResponse"/></returns>
        Task<ResponseData<IEnumerable<GetPaymentMethodResponse>>> GetPaymentMethods(
            GetPaymentMethodsRequest request,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Get payment method asynchronously
        /// </summary>
        /// <param name="type">Payment method type <see cref="PaymentMethodTypeDto"/></param>
        /// <param name="id">Id</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns><see cref="GetPaymentMethodResponse"/></returns>
        Task<ResponseData<GetPaymentMethodResponse>> GetPaymentMethod(
            PaymentMethodTypeDto type,
            string id,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Delete payment card async
        /// </summary>
        /// <param name="cardId">Card id</param>
        /// <param name="isPreview">Preview flag</param>
        /// <returns>Response data with remove payment card response</returns>
        Task<ResponseData<RemovePaymentMethodResponse>> DeletePaymentCard(string cardId, bool isPreview = default);

        /// <summary>
        /// Gets the primary personal payment method asynchronously
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>payment method</returns>
        Task<ResponseData<GetPaymentMethodResponse>> GetPrimaryPersonalPaymentMethod(
            CancellationToken cancellationToken = default);
    }
}
