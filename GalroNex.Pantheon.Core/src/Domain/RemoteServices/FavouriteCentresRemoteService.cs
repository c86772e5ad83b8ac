/*
 * Exposes the favourite-centres API through the base class's ExecuteAsync, which every method here
 * uses to call the API, so each call comes back as a ResponseData. Adding and removing pass the
 * centre number straight to the API. Listing turns the request into a DTO and maps the reply into
 * a paged list of centres. Fetching ids returns the id sequence.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using System.Threading.Tasks;
using System.Threading;
using System;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class FavouriteCentresRemoteService : DataManagerBase, IFavouriteCentresRemoteService
    {
        private readonly IFavouriteCentresApi _favouriteCentresApi;

        public FavouriteCentresRemoteService(
            IExecutionPolicy executionPolicy,
            IExceptionHandler exceptionHandler,
            IFavouriteCentresApi favouriteCentresApi)
            : base(executionPolicy, exceptionHandler)
        {
            _favouriteCentresApi = favouriteCentresApi;
        }

        public Task<ResponseData> AddCentreToFavourites(int centreNumber) =>
            ExecuteAsync(() => _favouriteCentresApi.AddCentreToFavourites(centreNumber), ResponseStatus.Conflict);

        public Task<ResponseData> RemoveCentreFromFavourites(int centreNumber) =>
            ExecuteAsync(() => _favouriteCentresApi.RemoveCentreFromFavourites(centreNumber));


        public Task<ResponseData<PagedList<Centre>>> GetFavouriteCentres(FavouriteCentresRequest request, CancellationToken cancellationToken = default) =>
            ExecuteAsync(
                () => _favouriteCentresApi.GetFavouriteCentres(request.ToFavouriteCentresRequestDto(), cancellationToken),
                MapperFunctions.ToCentrePagedList);

        public async Task<ResponseData<IEnumerable<int>>> GetFavouriteCentreIds(CancellationToken cancellationToken = default)
        {
            var result = await ExecuteAsync<IEnumerable<int>>(
                () => _favouriteCentresApi.GetFavouriteCentreIds(cancellationToken))
                .ConfigureAwait(false);

            return MapResponse(result, result.Data);
        }
    }
}
