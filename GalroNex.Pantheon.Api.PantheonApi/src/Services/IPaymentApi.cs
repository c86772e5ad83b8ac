using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Payment API
    /// </summary>
    public interface IPaymentApi
    {
        /// <summary>
        /// Gets available card types.
        /// </summary>
        /// <param name="locationNumber">The location number.</param>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns></returns>
        [Get("/paymentCards/hccSessionSetup/{locationNumber}")]
        Task<HttpResponseMessage> GetAvailableCardTypes(int? locationNumber = null, CancellationToken cancellationToken = default);

        /// <summary>
        /// Creates the HCC session.
        /// </summary>
        /// <param name="content">The request paramerers.</param>
        /// <param name="cancellationToken">The cancellation token to cancel the request.</param>
        /// <returns>The HCC token.</returns>
        [Post("/paymentCards/createHccSession")]
        Task<HttpResponseMessage> CreateHccSession([Body] CreateHccSessionRequestDto content, CancellationToken cancellationToken = default);

        /// <summary>
        /// Edit a payment card in Pantheon, or replace the card (when this is widghets and the card was used as security on a product)
        /// </summary>
        /// <param name="content">The request content.</param>
        /// <returns>The response.</returns>
        [Put("/paymentCards/edit")]
        Task<HttpResponseMessage> EditPaymentCard([Body] EditPaymentCardRequestDto content);

        /// <summary>
        /// Adds the card billing address to Pantheon.
        /// </summary>
        /// <param name="cardId">The card identifier.</param>
        /// <param name="billingAddress">The billing address.</param>
        /// <returns></returns>
        [Put("/paymentCards/{cardId}/billing-address")]
        Task<HttpResponseMessage> AddCardBillingAddress([Query] string cardId, [Body] CardBillingAddressInfoDto billingAddress);

        /// <summary>
        /// Adds the payment card.
        /// </summary>
        /// <param name="content">The request content.</param>
        /// <returns>Request response.</returns>
        [Post("/paymentCards")]
        Task<HttpResponseMessage> AddPaymentCard([Body] AddPaymentCardRequestDto content);

        /// <summary>
        /// Gets the default payment methods for a list of centres.
        /// </summary>
        /// <returns>Request response.</returns>
        [Get("/PaymentMethod/centres/defaults")]
        Task<HttpResponseMessage> GetDefaultCentresPaymentMethods(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the available payment methods.
        /// </summary>
        /// <param name="isCompany">if set to <c>true</c> [is company].</param>
        /// <param name="locationType">Type of the location.</param>
        /// <param name="centreNumber">The centre number.</param>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns></returns>
        [Get("/PaymentMethod/available-payment-methods")]
        Task<HttpResponseMessage> GetAvailablePaymentMethods([Query] bool isCompany, [Query] PaymentMethodsLocationTypeDto locationType, [Query] int? centreNumber,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Sets the primary payment card.
        /// </summary>
        /// <param name="content">The request content containing the the card to mark as primary and whether it will be used for future payments.</param>
        /// <returns></returns>
        [Put("/PaymentCards/primary")]
        Task<HttpResponseMessage> SetPrimaryPaymentCard([Body] SetPrimaryPaymentDto content);

        /// <summary>
        /// Gets the payment methods.
        /// </summary>
        /// <param name="paymentMethodsRequest">The payment methods request.</param>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns>Get payment methods response.</returns>
        [Get("/PaymentMethod")]
        Task<HttpResponseMessage> GetPaymentMethods([Query] GetPaymentMethodsRequestDto paymentMethodsRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the payment method.
        /// </summary>
        /// <param name="paymentMethodType">Type of the payment method.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns></returns>
        [Get("/PaymentMethod/{paymentMethodType}/{id}")]
        Task<HttpResponseMessage> GetPaymentMethod(PaymentMethodTypeDto paymentMethodType, string id, CancellationToken cancellationToken = default);

        /// <summary>
        /// Sets the default payment methods.
        /// </summary>
        /// <param name="setDefaultCentresPaymentMethodRequestDtos">The set default centres payment method request dtos.</param>
        /// <returns>Set default payment methods result.</returns>
        [Put("/PaymentMethod/centres/defaults")]
        Task<HttpResponseMessage> SetDefaultCentresPaymentMethods([Body] IEnumerable<SetDefaultCentresPaymentMethodRequestDto> setDefaultCentresPaymentMethodRequestDtos);

        /// <summary>
        /// Deletes the payment card.
        /// </summary>
        /// <param name="cardId">The card identifier.</param>
        /// <param name="isPreview">if set to <c>true</c> [is preview].</param>
        /// <returns></returns>
        [Delete("/paymentCards/{cardId}?preview={isPreview}")]
        Task<HttpResponseMessage> DeletePaymentCard(string cardId, bool isPreview);

        /// <summary>
        /// Gets the primary personal payment method
        /// </summary>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns>Http response message</returns>
        [Get("/PaymentMethod/personal/primary")]
        Task<HttpResponseMessage> GetPrimaryPersonalPaymentMethod(CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the card billing address options.
        /// </summary>
        /// <param name="cardId">The card identifier.</param>
        /// <returns>Costumer address options from payOS</returns>
        [Get("/paymentCards/{cardId}/options")]
        Task<HttpResponseMessage> GetPaymentCardAddressOptions(string cardId);
    }
}
