/*
 * Fetches map provider data through the maps API and returns it as a ResponseData of the domain
 * MapProviderData. It does this by passing the API call as a lambda to the inherited ExecuteAsync,
 * along with the DTO-to-model mapper.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Models.Models.Maps;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Maps;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class MapsRemoteService : DataManagerBase, IMapsRemoteService
    {
        private readonly IMapsApi _mapsApi;

        /// <summary>
        /// executionPolicy and exceptionHandler go to DataManagerBase, and this class keeps only
        /// the maps API client.
        /// </summary>
        public MapsRemoteService(IMapsApi mapsApi,
                                 IExecutionPolicy executionPolicy,
                                 IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _mapsApi = mapsApi;

        }

        public async Task<ResponseData<MapProviderData>> GetMapProviderData(CancellationToken cancellationToken = default)
        {
            // The lambda captures the token, so it reaches the API's GetMapProvider call only when
            // ExecuteAsync runs it.
            return await ExecuteAsync<MapProviderDataDto, MapProviderData>(() => _mapsApi.GetMapProvider(cancellationToken), MapperFunctions.ToMapProviderData);
        }
    }
}
