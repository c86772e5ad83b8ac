/*
 * Fetches or generates a printer PIN through the world key PIN API and converts the reply into the
 * WorldKeyPin model. Both methods hand the API call and a mapping function to the base class
 * ExecuteAsync. Only the fetch also passes ResponseStatus.NotFound.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.QuickAccess;


namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
	public sealed class WorldKeyPinRemoteService : DataManagerBase, IWorldKeyPinRemoteService
	{
		private readonly IWorldKeyPinApi _worldKeyPinApi;

		public WorldKeyPinRemoteService(
			IWorldKeyPinApi worldKeyPinApi,
			IExecutionPolicy executionPolicy,
			IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
		{
			_worldKeyPinApi = worldKeyPinApi;
		}

		public async Task<ResponseData<WorldKeyPin>> GetPrinterPin(CancellationToken cancellationToken = default)
		{
			// The lambda captures the token and passes it to the API call, so only this method can
			// be cancelled.
			return await ExecuteAsync<PrinterPinDto, WorldKeyPin>(() => _worldKeyPinApi.GetPrinterPin(cancellationToken),
				MapperFunctions.ToWorldKeyPin, ResponseStatus.NotFound);
		}

		public Task<ResponseData<WorldKeyPin>> GeneratePrinterPin()
		{
			// The task from the base class is returned without awaiting it here, so the caller
			// awaits it.
			return ExecuteAsync<PrinterPinDto, WorldKeyPin>(() => _worldKeyPinApi.GeneratePrinterPin(),
				response => response.ToWorldKeyPin());
		}
	}
}
