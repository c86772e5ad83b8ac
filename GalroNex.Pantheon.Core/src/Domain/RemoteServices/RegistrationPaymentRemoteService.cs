/*
 * Wraps the registration payment API client so that each call runs through the base class's
 * ExecuteAsync and comes back as a ResponseData, mostly holding domain models rather than DTOs.
 * Most methods give ExecuteAsync a mapper function. GetAvailableCardTypes instead converts the DTO
 * afterwards and passes it to MapResponse. GetAvailablePaymentMethods returns the API's result
 * type without mapping. CreateHccSession fills the request's return, error and expiry URLs from
 * configuration before sending it. Each method passes the caller's token to the API unchanged.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Configuration.Core;
using System.Net.Http;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class RegistrationPaymentRemoteService : DataManagerBase, IRegistrationPaymentRemoteService
    {
        private readonly IRegistrationPaymentApi _paymentApi;
        private readonly IConfiguration configuration;


        /// <summary>
        /// The execution policy and exception handler go to the base class, which is where
        /// ExecuteAsync gets them.
        /// </summary>
        public RegistrationPaymentRemoteService(IRegistrationPaymentApi paymentApi,
            IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler,
            IConfiguration configuration)
            : base(executionPolicy, exceptionHandler)
        {
            _paymentApi = paymentApi;
            this.configuration = configuration;
        }

        public async Task<ResponseData<AvailablePaymentInfo>>
            GetAvailableCardTypes(string token, CancellationToken cancellationToken = default)
        {
            var response = await ExecuteAsync<AvailablePaymentInfoDto>(
                    () => _paymentApi.GetAvailableCardTypes(token, cancellationToken))
                .ConfigureAwait(false);

            // The DTO is converted here, after ExecuteAsync returns, and MapResponse is given both
            // the raw response and the converted model.
            return MapResponse(
                response, response.Data.ToAvailablePaymentInfo());
        }

        public async Task<ResponseData<HccSession>>
            CreateHccSession(string token, CreateHccSessionRequest requestContent, CancellationToken cancellationToken = default)
        {
            // These three settings overwrite any URLs the caller put on the request, and the
            // caller's own request object still holds them after the call.
            requestContent.ReturnUrl = configuration.GetString(SettingsKeys.DalvivanCheckoutUrl);
            requestContent.ErrorUrl = configuration.GetString(SettingsKeys.DalvivanCheckoutErrorUrl);
            requestContent.ExpiryUrl = configuration.GetString(SettingsKeys.DalvivanCheckoutExpiryUrl);

            // The request is converted to its DTO inside the lambda, so the conversion runs when
            // ExecuteAsync invokes it, after the URLs have been set.
            var response = await ExecuteAsync<HccSessionDto, HccSession>(
                    () => _paymentApi.CreateHccSession(token, requestContent.ToHccSessionRequestDto(), cancellationToken),
                    MapperFunctions.ToHccSession)
                .ConfigureAwait(false);

            return response;
        }

        /// <summary>
        /// Unlike the two methods above, this one takes no cancellation token, so the call cannot
        /// be cancelled by the caller.
        /// </summary>
        public async Task<ResponseData<IEnumerable<GetPaymentMethodResponse>>>
            GetPaymentMethods(string token)
        {
            // The list type is always All (every method of the registering user's account), so
            // callers cannot ask for any other list through this method.
            var response = await ExecuteAsync<IEnumerable<GetPaymentMethodResponseDto>, IEnumerable<GetPaymentMethodResponse>>(
                    () => _paymentApi.GetPaymentMethods(token, new GetPaymentMethodsRequestDto
                    {
                        ListType = PaymentMethodsListTypeDto.All
                    }),
                    MapperFunctions.ToGetPaymentMethodList)
                .ConfigureAwait(false);

            return response;
        }

        public async Task<ResponseData<AddPaymentCardResponse>>
            AddPaymentCard(string token, AddPaymentCardRequest content)
        {
            // The card request is converted to a DTO inside the lambda, and MapperFunctions turns
            // the reply into the domain response.
            var response = await ExecuteAsync<AddPaymentCardResponseDto, AddPaymentCardResponse>(
                    () => _paymentApi.AddPaymentCard(token, content.ToAddPaymentCardRequestDto()),
                    MapperFunctions.ToAddPaymentCardResponse)
                .ConfigureAwait(false);

            return response;
        }

        public async Task<ResponseData<IEnumerable<PaymentMethodType>>>
            GetAvailablePaymentMethods(string token, PaymentMethodsLocationTypeDto paymentMethodsLocationType)
        {
            // With a single type argument, ExecuteAsync gets no mapper, and the caller's location
            // type goes to the API unchanged.
            var response = await ExecuteAsync<IEnumerable<PaymentMethodType>>(
                 () =>_paymentApi.GetAvailablePaymentMethods(token, paymentMethodsLocationType)).ConfigureAwait(false);

            return response;
        }
    }
}
