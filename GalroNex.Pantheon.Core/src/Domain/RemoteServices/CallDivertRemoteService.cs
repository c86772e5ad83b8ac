/*
 * Wraps the call-divert and telephony-assignment operations of an injected ICallDivertApi in the
 * inherited ExecuteAsync. Each method passes ExecuteAsync the API call as a lambda, a mapper from
 * returned DTOs to domain models where there is a payload, and ResponseStatus.InternalServerError.
 * The update and create methods first convert their domain model into a request DTO and return a
 * ResponseData with no payload. The read methods and the status change return a ResponseData
 * carrying a mapped read-only list.
 */
namespace GalroNex.Pantheon.Core.Domain.RemoteServices;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Abstractions.Base;
using Abstractions.Contracts.RemoteServices;
using Abstractions.Data;

using Api.PantheonApi.Dto.CallDivert;
using Api.PantheonApi.Services;

using Common.Abstractions;

using Common.Managers;

using Mappers;

using Models.Models.CallDivert;

/// <summary>
/// Its only state is the API client, so the methods can be called in any order.
/// </summary>
public sealed class CallDivertRemoteService : DataManagerBase, ICallDivertRemoteService
{
    #region Methods
    /// <summary>
    /// The lambda captures the cancellation token and hands it to the API call. ToCallDivertPhones
    /// turns the settings DTO list into CallDivertPhones models.
    /// </summary>
    public async Task<ResponseData<IReadOnlyList<CallDivertPhones>>> GetCallDivertPhonesAsync(CancellationToken cancellationToken = default)
    {
        return await ExecuteAsync<IReadOnlyList<TelephonyCallDivertSettingsDto>, IReadOnlyList<CallDivertPhones>>(
                                  () => _callDivertApi.GetTelephonySettings(cancellationToken),
                                  MapperFunctions.ToCallDivertPhones,
                                  ResponseStatus.InternalServerError
                                  )
                    .ConfigureAwait(false);
    }


    public async Task<ResponseData> UpdateCallDivertPhonesAsync(CallDivertPhones model)
    {
        // The conversion runs here, before ExecuteAsync, so it sits outside the delegate that
        // ExecuteAsync receives.
        var settingsDto = model.ToTelephonyCallDivertSettingsDto();

        return await ExecuteAsync(
                                  () => _callDivertApi.UpdateTelephonySettings(settingsDto),
                                  ResponseStatus.InternalServerError
                                  )
                    .ConfigureAwait(false);
    }


    /// <summary>
    /// Follows the same pattern as the update: the model becomes a request DTO up front, and only
    /// the API call is deferred into the lambda.
    /// </summary>
    public async Task<ResponseData> CreateTelephonyAssignmentAsync(TelephonyAssignment model)
    {
        var requestDto = model.ToTelephonyAssignmentRequestDto();

        return await ExecuteAsync(
                                  () => _callDivertApi.CreateTelephonyAssignment(requestDto),
                                  ResponseStatus.InternalServerError
                                  )
                    .ConfigureAwait(false);
    }


    /// <summary>
    /// Reads the assignments and maps the DTO list with ToTelephonyAssignmentModelList.
    /// </summary>
    public async Task<ResponseData<IReadOnlyList<TelephonyAssignmentModel>>> GetTelephonyAssignmentAsync(CancellationToken cancellationToken = default)
    {
        return await ExecuteAsync<IReadOnlyList<TelephonyAssignmentModelDto>, IReadOnlyList<TelephonyAssignmentModel>>(
                                  () => _callDivertApi.GetTelephonyAssignment(cancellationToken),
                                  MapperFunctions.ToTelephonyAssignmentModelList,
                                  ResponseStatus.InternalServerError
                                  )
                    .ConfigureAwait(false);
    }


    /// <summary>
    /// Reads the per-centre telephony settings and maps them to TelephonyCallDivertCentre models.
    /// </summary>
    public async Task<ResponseData<IReadOnlyList<TelephonyCallDivertCentre>>> GetLocationTelephoneSettingsAsync(CancellationToken cancellationToken = default)
    {
        return await ExecuteAsync<IReadOnlyList<TelephonyCallDivertCentreDto>, IReadOnlyList<TelephonyCallDivertCentre>>(
                                  () => _callDivertApi.GetLocationTelephonySettings(cancellationToken),
                                  MapperFunctions.ToTelephonyCallDivertCentre,
                                  ResponseStatus.InternalServerError
                                  )
                    .ConfigureAwait(false);
    }


    /// <summary>
    /// The response is the same settings DTO list that GetCallDivertPhonesAsync reads, so it goes
    /// through the same ToCallDivertPhones mapper.
    /// </summary>
    public async Task<ResponseData<IReadOnlyList<CallDivertPhones>>> ChangeCallDivertStatusAsync(int centreNumber, bool isActive)
    {
        // Sends only the centre number and the active flag, with no other settings.
        var dto = new ChangeLocationRequestDto
                  {
                      CentreNumber = centreNumber,
                      IsActive     = isActive
                  };

        return await ExecuteAsync<IReadOnlyList<TelephonyCallDivertSettingsDto>, IReadOnlyList<CallDivertPhones>>(
                                  () => _callDivertApi.ChangeLocationTelephonySettings(dto),
                                  MapperFunctions.ToCallDivertPhones,
                                  ResponseStatus.InternalServerError
                                  )
                    .ConfigureAwait(false);
    }
    #endregion

    /// <summary>
    /// The execution policy and exception handler go to DataManagerBase, the base class from which
    /// this class inherits ExecuteAsync.
    /// </summary>
    public CallDivertRemoteService(
        ICallDivertApi callDivertApi,
        IExecutionPolicy executionPolicy,
        IExceptionHandler exceptionHandler
    ) : base(executionPolicy, exceptionHandler) =>
        _callDivertApi = callDivertApi;

    #region Fields
    /// <summary>
    /// Every method uses this client, always inside the delegate passed to ExecuteAsync.
    /// </summary>
    private readonly ICallDivertApi _callDivertApi;
    #endregion
}
