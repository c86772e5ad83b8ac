/*
 * Declares payment operations: available card types and session creation, adding, editing and
 * deleting payment cards, card billing addresses, default payment methods per centre, the primary
 * card, and listings of personal or company payment methods. Every Get method accepts an optional
 * cancellation token. Of the other methods, only CreateHccSession does. Results are wrapped in
 * ResponseData, either generic or plain.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts.BillingAndPayments;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IPaymentRemoteService
{
    /// <summary>
    /// locationNumber is a nullable int that defaults to null, so callers may omit it entirely.
    /// </summary>
    Task<ResponseData<AvailablePaymentInfo>> GetAvailableCardTypes(int? locationNumber = default,CancellationToken cancellationToken = default);
    Task<ResponseData<HccSession>> CreateHccSession(CreateHccSessionRequest requestContent, CancellationToken cancellationToken = default);
    Task<ResponseData<AddPaymentCardResponse>> AddPaymentCard(AddPaymentCardRequest content);
    Task<ResponseData<PaymentCard>> EditPaymentCard(EditPaymentCardRequest editPaymentCardRequest);
    Task<ResponseData<PaymentCard>> AddCardBillingAddress(string cardId, CardBillingAddressInfo billingAddress);
    Task<ResponseData<IEnumerable<CentreDefaultPaymentMethods>>> GetDefaultCentresPaymentMethods(CancellationToken cancellationToken = default);
    /// <summary>
    /// The caller supplies the isPersonalPaymentCardsEnabled flag itself, together with the account
    /// id and the request.
    /// </summary>
    Task<ResponseData> SetDefaultCentresPaymentMethods(string accountId, SetDefaultCentresPaymentMethodRequest request, bool isPersonalPaymentCardsEnabled);
    /// <summary>
    /// The personal and company listings share one shape: a PaymentMethodsLocationType and an
    /// optional centreNumber that defaults to null.
    /// </summary>
    Task<ResponseData<IEnumerable<PaymentMethodType>>> GetAvailablePersonalPaymentMethods(PaymentMethodsLocationType paymentMethodsLocationType, int? centreNumber = default, CancellationToken cancellationToken = default);
    Task<ResponseData<IEnumerable<PaymentMethodType>>> GetAvailableCompanyPaymentMethods(PaymentMethodsLocationType paymentMethodsLocationType, int? centreNumber = default, CancellationToken cancellationToken = default);
    Task<ResponseData> SetPrimaryPaymentCard(SetPrimaryPayment content);
    Task<ResponseData<IEnumerable<GetPaymentMethodResponse>>> GetPaymentMethods(GetPaymentMethodsRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// Looks up one method by both its PaymentMethodType and its id, whereas GetPaymentMethods
    /// filters through a GetPaymentMethodsRequest.
    /// </summary>
    Task<ResponseData<GetPaymentMethodResponse>> GetPaymentMethod(PaymentMethodType type, string id, CancellationToken cancellationToken = default);
    /// <summary>
    /// isPreview defaults to false. Either way the result type is RemovePaymentMethodResponse.
    /// </summary>
    Task<ResponseData<RemovePaymentMethodResponse>> DeletePaymentCard(string cardId, bool isPreview = false);
    Task<ResponseData< GetPaymentMethodResponse>> GetPrimaryPersonalPaymentMethod(CancellationToken cancellationToken = default);
    Task<ResponseData<PaymentCardAddressOptions>> GetPaymentCardAddressOptions(string cardId, CancellationToken cancellationToken = default);
}
