/*
 * Refit client that adds, removes and lists favourite centres, with a separate GET on
 * /centres-ids.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IFavouriteCentresApi
    {
        /// <summary>
        /// The bare int is the whole serialized body, e.g. 42 is sent as 42, whereas removal puts
        /// the number in the path instead.
        /// </summary>
        [Post("/favouriteCentres")]
        Task<HttpResponseMessage> AddCentreToFavourites([Body] int centreNumber);

        [Delete("/favouriteCentres/{centreNumber}")]
        Task<HttpResponseMessage> RemoveCentreFromFavourites(int centreNumber);

        [Get("/favouriteCentres")]
        Task<HttpResponseMessage> GetFavouriteCentres([Query] FavouriteCentresRequestDto favouriteCentresRequestDto, CancellationToken cancellationToken = default);

        [Get("/favouriteCentres/centres-ids")]
        Task<HttpResponseMessage> GetFavouriteCentreIds(CancellationToken cancellationToken = default);
    }
}
