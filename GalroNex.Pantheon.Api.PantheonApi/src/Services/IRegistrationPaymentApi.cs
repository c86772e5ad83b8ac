/*
 * Declares Refit calls for onboarding payment setup: looking up card types through the HCC session
 * setup, creating an HCC session, listing available or existing payment methods and adding a card.
 * Each call takes the onboarding token as a per-call X-Onboarding-Authorization header.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IRegistrationPaymentApi
    {
        [Get("/paymentCards/hccSessionSetup")]
        Task<HttpResponseMessage> GetAvailableCardTypes([Header("X-Onboarding-Authorization")] string token, 
                                                        CancellationToken cancellationToken = default);

        [Post("/paymentCards/createHccSession")]
        Task<HttpResponseMessage> CreateHccSession([Header("X-Onboarding-Authorization")] string token,
                                                   [Body] CreateHccSessionRequestDto content,
                                                   CancellationToken cancellationToken = default);

        /// <summary>
        /// Refit flattens the request DTO's public properties into query keys.
        /// </summary>
        [Get("/paymentMethod")]
        Task<HttpResponseMessage> GetPaymentMethods([Header("X-Onboarding-Authorization")] string token, 
                                                    [Query] GetPaymentMethodsRequestDto paymentMethodsRequest);

        [Post("/paymentCards")]
        Task<HttpResponseMessage> AddPaymentCard([Header("X-Onboarding-Authorization")] string token, 
                                                 [Body]AddPaymentCardRequestDto content);

        /// <summary>
        /// The route template fixes isCompany=true in its query string, so this call only ever asks
        /// with that flag set. Refit substitutes the formatted enum value for
        /// {paymentMethodsLocationType}.
        /// </summary>
        [Get("/PaymentMethod/available-payment-methods?isCompany=true&LocationType={paymentMethodsLocationType}")]
        Task<HttpResponseMessage> GetAvailablePaymentMethods([Header("X-Onboarding-Authorization")] string token,
                                                             PaymentMethodsLocationTypeDto paymentMethodsLocationType);
    }
}
