/*
 * Wraps the account network configuration API so that every call goes through the base class's
 * ExecuteAsync, together with the execution policy and exception handler passed to the
 * constructor. Each of the five methods gives ExecuteAsync a lambda that calls the API, a mapper
 * from MapperFunctions that turns the result into a model type, and ResponseStatus.BlockAll. The
 * result comes back wrapped in ResponseData. The only state is the API client, which is set once
 * in the constructor.
 */
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.NetworkDevice;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.NetworkDevice;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices;

public sealed class AccountNetworkConfigurationsRemoteService : DataManagerBase,
															 	IAccountNetworkConfigurationsRemoteService
{
	/// <summary>
	/// Read-only after construction and shared by all five methods; nothing else is stored per
	/// call.
	/// </summary>
	private readonly IAccountNetworkConfigurationsApi accountNetworkConfigurationsApi;

	/// <summary>
	/// The policy and handler go straight to DataManagerBase. The API client is not checked for
	/// null here, so a null client only fails when a method's lambda runs.
	/// </summary>
	public AccountNetworkConfigurationsRemoteService(IAccountNetworkConfigurationsApi accountNetworkConfigurationsApi,
													 IExecutionPolicy executionPolicy,
													 IExceptionHandler exceptionHandler)
													 : base(executionPolicy, exceptionHandler)
	{
		this.accountNetworkConfigurationsApi = accountNetworkConfigurationsApi;
	}

	#region IAccountNetworkConfigurationsRemoteService Members
	
	/// <summary>
	/// The cancellation token is captured by the lambda and passed on to the API call, not to
	/// ExecuteAsync itself.
	/// </summary>
	public async Task<ResponseData<NetworkConfiguration>> GetAccountNetworkConfiguration(CancellationToken cancellationToken = default)
	{
		ResponseData<NetworkConfiguration> responseData =
						await ExecuteAsync(() => this.accountNetworkConfigurationsApi.GetAccountNetworkConfiguration(cancellationToken),
												MapperFunctions.ToNetworkConfiguration,
												ResponseStatus.BlockAll);

		return responseData;
	}

	public async Task<ResponseData<IsPriorityInternetEnabledResponse>> GetIfUserHasPriorityInternetEnabled(CancellationToken cancellationToken = default)
	{
		ResponseData<IsPriorityInternetEnabledResponse> responseData =
						await ExecuteAsync(() => this.accountNetworkConfigurationsApi.GetIfUserHasPriorityInternetEnabled(cancellationToken),
												MapperFunctions.ToPriorityInternetEnabledResponse,
												ResponseStatus.BlockAll);

		return responseData;
	}

	public async Task<ResponseData<IsUsernameAvailableResponse>> GetUsernameAvailability(string username, CancellationToken cancellationToken = default)
	{
		ResponseData<IsUsernameAvailableResponse> responseData =
						await ExecuteAsync(() => this.accountNetworkConfigurationsApi.GetUsernameAvailability(new GetUsernameAvailabilityQueryDto
																												{
																													Username = username
																												},
																												cancellationToken),
												MapperFunctions.ToUsernameAvailableResponse,
												ResponseStatus.BlockAll);

		return responseData;
	}
	
	public async Task<ResponseData<NetworkConfiguration>> CreateAccountNetworkConfiguration(CreateNetworkConfigurationRequest request, CancellationToken cancellationToken = default)
	{
		ResponseData<NetworkConfiguration> responseData =
						await ExecuteAsync(() => this.accountNetworkConfigurationsApi.CreateAccountNetworkConfiguration(request.ToCreateNetworkConfigurationRequestDto(), cancellationToken),
												MapperFunctions.ToNetworkConfiguration,
												ResponseStatus.BlockAll);

		return responseData;
	}

	public async Task<ResponseData<NetworkConfiguration>> UpdateAccountNetworkConfiguration(UpdateNetworkConfigurationRequest request, CancellationToken cancellationToken = default)
	{
		ResponseData<NetworkConfiguration> responseData =
						await ExecuteAsync(() => this.accountNetworkConfigurationsApi.UpdateAccountNetworkConfiguration(request.ToUpdateNetworkConfigurationRequestDto(), cancellationToken),
												MapperFunctions.ToNetworkConfiguration,
												ResponseStatus.BlockAll);

		return responseData;
	}
	
	#endregion
}
