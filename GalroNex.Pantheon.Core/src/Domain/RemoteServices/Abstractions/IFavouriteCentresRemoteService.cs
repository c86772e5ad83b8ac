using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Models.Models.Centres;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    /// <summary>
    /// Interface for favourite centres remote service.
    /// </summary>
    public interface IFavouriteCentresRemoteService
    {
        /// <summary>
        /// Asynchronously Adds centre to favorites.
        /// </summary>
        /// <param name="centreNumber">Centre number to add to favourites</param>
        /// <returns>The async task wrapping an API response of type <see cref="ResponseData"/></returns>
        Task<ResponseData> AddCentreToFavourites(int centreNumber);

        /// <summary>
        /// Asynchronously removes centre from favourites.
        /// </summary>
        /// <param name="centreNumber">Centre number to remove from favourites</param>
        /// <returns>The async task wrapping an API response of type <see cref="ResponseData"/></returns>
        Task<ResponseData> RemoveCentreFromFavourites(int centreNumber);

        /// <summary>
        /// Asynchronously gets favourite centres.
        /// </summary>
        /// <param name="request">Parameters that should be used to filter favourite centres</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response of type <see cref="ResponseData{TData}"/>, containing collection of <see cref="Centre"/></returns>
        Task<ResponseData<PagedList<Centre>>> GetFavouriteCentres(FavouriteCentresRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchronously gets favourite centre Ids.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>The async task wrapping an API response of type <see cref="ResponseData{TData}"/>, containing an enumerable of centre Ids of type <see cref="int"/></returns>
        Task<ResponseData<System.Collections.Generic.IEnumerable<int>>> GetFavouriteCentreIds(CancellationToken cancellationToken = default);
    }
}
