/*
 * Declares payment operations that each take a token string first: card types, session creation,
 * payment method listing, adding a card, and available payment methods. They reuse request and
 * result types from IPaymentRemoteService, but every call carries the token explicitly.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.BillingAndPayments;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IRegistrationPaymentRemoteService
{
    Task<ResponseData<AvailablePaymentInfo>> GetAvailableCardTypes(string token, CancellationToken cancellationToken = default);
    
    Task<ResponseData<HccSession>> CreateHccSession(string token, CreateHccSessionRequest requestContent, CancellationToken cancellationToken = default);
    Task<ResponseData<IEnumerable<GetPaymentMethodResponse>>> GetPaymentMethods(string token);
    Task<ResponseData<AddPaymentCardResponse>> AddPaymentCard(string token,
        AddPaymentCardRequest content);
    /// <summary>
    /// Takes PaymentMethodsLocationTypeDto from the Api Dto namespace, not the model
    /// PaymentMethodsLocationType that IPaymentRemoteService uses.
    /// </summary>
    Task<ResponseData<IEnumerable<PaymentMethodType>>> GetAvailablePaymentMethods(string token, PaymentMethodsLocationTypeDto paymentMethodsLocationType);
}
