/*
 * Adapts the payment API client to domain models for billing and payments. Each public method
 * turns its domain arguments into DTOs with PaymentMapper, CommonMapper or an enum cast, and
 * passes the API call as a lambda to the inherited ExecuteAsync. Most calls also pass a
 * MapperFunctions converter that turns the payload into a domain type. The execution policy and
 * exception handler go to the base class at construction, and every method here routes its API
 * call through ExecuteAsync rather than awaiting the API directly. Configuration is read only when
 * creating an Hcc session, to fill in its three URLs.
 */
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.PantheonResources.Constants;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using DtoModels = GalroNex.Pantheon.Api.PantheonApi.Dto;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Holds only readonly injected dependencies, so one instance keeps no per-call state of its
    /// own.
    /// </summary>
    public sealed class PaymentRemoteService : DataManagerBase, IPaymentRemoteService
    {
        /// <summary>
        /// Client for the remote payment endpoints; each method's lambda calls it once.
        /// </summary>
        private readonly IPaymentApi paymentApi;
        /// <summary>
        /// Source of the Hcc return, error and expiry URLs used by CreateHccSession.
        /// </summary>
        private readonly IConfiguration configuration;

        /// <summary>
        /// The policy and handler are not stored here; the base class receives them and applies
        /// them inside ExecuteAsync.
        /// </summary>
        public PaymentRemoteService(IPaymentApi paymentApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler, IConfiguration configuration) : base(executionPolicy, exceptionHandler)
        {
            this.paymentApi = paymentApi;
            this.configuration = configuration;
        }

        public async Task<ResponseData<AvailablePaymentInfo>> GetAvailableCardTypes(int? locationNumber = null, CancellationToken cancellationToken = default)
        {
            // A location number of 0 is sent as null, so for example 0 and an omitted argument
            // reach the API the same way, while 5 is passed through unchanged.
            if (locationNumber == 0)
            {
                locationNumber = null;
            }

            var response = await ExecuteAsync<DtoModels.Accounts.BillingAndPayments.AvailablePaymentInfoDto>(() => paymentApi.GetAvailableCardTypes(locationNumber, cancellationToken));
            // The mapper runs on response.Data after the await, and MapResponse combines its
            // result with the awaited response.
            return MapResponse(response, PaymentMapper.ToAvailablePaymentInfo(response.Data));
        }

        public Task<ResponseData<HccSession>> CreateHccSession(CreateHccSessionRequest requestContent, CancellationToken cancellationToken = default)
        {
            // This overwrites the caller's own request object, so any URLs the caller set are
            // replaced. It happens before the lambda runs, so whatever the mapper copies reflects
            // the configured values.
            requestContent.ReturnUrl = configuration.GetString(CentresKeys.HccAddCardReturnUrl);
            requestContent.ErrorUrl = configuration.GetString(CentresKeys.HccAddCardErrorUrl);
            requestContent.ExpiryUrl = configuration.GetString(CentresKeys.HccAddCardExpiryUrl);

            // The lambda is invoked by ExecuteAsync, so DTO mapping happens within that call
            // rather than at this line.
            return ExecuteAsync(() => paymentApi.CreateHccSession(PaymentMapper.ToHccSessionRequestDto(requestContent), cancellationToken), MapperFunctions.ToHccSession);
        }

        public Task<ResponseData<PaymentCard>> EditPaymentCard(EditPaymentCardRequest editPaymentCardRequest)
        {
            // Unlike the read methods, this call takes no cancellation token.
            return ExecuteAsync(() => paymentApi.EditPaymentCard(PaymentMapper.ToEditPaymentCardRequestDto(editPaymentCardRequest)), MapperFunctions.ToPaymentCard);
        }

        public Task<ResponseData<AddPaymentCardResponse>> AddPaymentCard(AddPaymentCardRequest content)
        {
            return ExecuteAsync(() => paymentApi.AddPaymentCard(PaymentMapper.ToAddPaymentCardRequestDto(content)), MapperFunctions.ToAddPaymentCardResponse);
        }

        public Task<ResponseData<IEnumerable<CentreDefaultPaymentMethods>>> GetDefaultCentresPaymentMethods(CancellationToken cancellationToken = default)
        {
            return ExecuteAsync(() => paymentApi.GetDefaultCentresPaymentMethods(cancellationToken), MapperFunctions.ToCentreDefaultPaymentMethodsList);
        }

        public Task<ResponseData<IEnumerable<PaymentMethodType>>> GetAvailablePersonalPaymentMethods(PaymentMethodsLocationType paymentMethodsLocationType, int? centreNumber = null, CancellationToken cancellationToken = default)
        {
            // Passes false as the API's first flag, while the company variant below passes true;
            // otherwise the two calls are identical. The enum cast is by numeric value, so each
            // PaymentMethodsLocationType value must match a DTO member with the same number. For
            // example, a member with value 2 becomes the DTO member with value 2.
            return ExecuteAsync<IEnumerable<PaymentMethodType>>(() => paymentApi.GetAvailablePaymentMethods(false, (DtoModels.Accounts.BillingAndPayments.PaymentMethodsLocationTypeDto)paymentMethodsLocationType, centreNumber, cancellationToken));
        }

        public Task<ResponseData<IEnumerable<PaymentMethodType>>> GetAvailableCompanyPaymentMethods(PaymentMethodsLocationType paymentMethodsLocationType, int? centreNumber = null, CancellationToken cancellationToken = default)
        {
            return ExecuteAsync<IEnumerable<PaymentMethodType>>(() => paymentApi.GetAvailablePaymentMethods(true, (DtoModels.Accounts.BillingAndPayments.PaymentMethodsLocationTypeDto)paymentMethodsLocationType, centreNumber, cancellationToken));
        }

        public Task<ResponseData> SetPrimaryPaymentCard(SetPrimaryPayment content)
        {
            // Only this call returns an untyped ResponseData, so no payload mapper is passed.
            return ExecuteAsync(() => paymentApi.SetPrimaryPaymentCard(PaymentMapper.ToSetPrimaryPaymentDto(content)));
        }

        public Task<ResponseData<IEnumerable<GetPaymentMethodResponse>>> GetPaymentMethods(GetPaymentMethodsRequest request, CancellationToken cancellationToken = default)
        {
            return ExecuteAsync(() => paymentApi.GetPaymentMethods(PaymentMapper.ToGetPaymentMethodsRequestDto(request), cancellationToken), MapperFunctions.ToGetPaymentMethodList);
        }

        /// <summary>
        /// requestDto.PaymentRequest is sent, wrapped in a one-item list (the endpoint takes only
        /// that list, so the account id of requestDto is not sent).
        /// </summary>
        public async Task<ResponseData> SetDefaultCentresPaymentMethods(string accountId, SetDefaultCentresPaymentMethodRequest request, bool isPersonalPaymentCardsEnabled)
        {
            // The account id goes into the mapper, but only the resulting PaymentRequest is read
            // below.
            var requestDto = PaymentMapper.ToSetDefaultCentresPaymentMethodRequestDtos(request, accountId);
            // The flag only chooses whether a List or an array carries the single request item.
            if (isPersonalPaymentCardsEnabled)
            {
                // ConfigureAwait(false) lets the continuation resume without the captured context.
                // Only the result is returned after it, so nothing here depends on that context.
                return await ExecuteAsync(() => paymentApi.SetDefaultCentresPaymentMethods(new List<DtoModels.Accounts.BillingAndPayments.SetDefaultCentresPaymentMethodRequestDto>() { requestDto.PaymentRequest })).ConfigureAwait(false);
            }
            else
            {
                return await ExecuteAsync(() => paymentApi.SetDefaultCentresPaymentMethods(new[] { requestDto.PaymentRequest })).ConfigureAwait(false);
            }
        }

        public Task<ResponseData<RemovePaymentMethodResponse>> DeletePaymentCard(string cardId, bool isPreview = false)
        {
            // isPreview is forwarded unchanged to the API; this layer adds no logic based on it.
            return ExecuteAsync(() => paymentApi.DeletePaymentCard(cardId, isPreview), MapperFunctions.ToRemovePaymentMethodResponse);
        }

        public Task<ResponseData<GetPaymentMethodResponse>> GetPaymentMethod(PaymentMethodType type, string id, CancellationToken cancellationToken = default)
        {
            // The domain enum is converted with ToDto before the call, and the API response is
            // mapped back to the same response type that GetPrimaryPersonalPaymentMethod uses.
            return ExecuteAsync(() => paymentApi.GetPaymentMethod(type.ToDto(), id, cancellationToken), MapperFunctions.ToGetPaymentMethodResponse);
        }

        public Task<ResponseData<GetPaymentMethodResponse>> GetPrimaryPersonalPaymentMethod(CancellationToken cancellationToken = default)
        {
            return ExecuteAsync(() => paymentApi.GetPrimaryPersonalPaymentMethod(cancellationToken), MapperFunctions.ToGetPaymentMethodResponse);
        }

        public Task<ResponseData<PaymentCardAddressOptions>> GetPaymentCardAddressOptions(string cardId, CancellationToken cancellationToken = default)
        {
            return ExecuteAsync<PaymentCardAddressOptions>(() => paymentApi.GetPaymentCardAddressOptions(cardId));
        }

        public async Task<ResponseData<PaymentCard>> AddCardBillingAddress(string cardId, CardBillingAddressInfo billingAddress)
        {
            // A null billing address produces a null DTO that is still sent to the API. Otherwise
            // the address and phone number are mapped separately by CommonMapper.
            var billingAddressDto = billingAddress == null ? null : new DtoModels.Accounts.BillingAndPayments.CardBillingAddressInfoDto
            {
                BillingAddress = CommonMapper.ToAddressDto(billingAddress.BillingAddress),
                PhoneNumber = CommonMapper.ToPhoneNumberDto(billingAddress.PhoneNumber)
            };

            return await ExecuteAsync(() => paymentApi.AddCardBillingAddress(cardId, billingAddressDto), MapperFunctions.ToPaymentCard);
        }
    }


}
