using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    /// <summary>
    /// Contract for a user's favourite centres, keyed by the int centre number. Adding and removing
    /// take no CancellationToken. GetFavouriteCentreIds returns only the numbers, whereas
    /// GetFavouriteCentres returns a paged list of full Centre objects.
    /// </summary>
    public interface IFavouriteCentresRemoteService
    {
        /// <summary>
        /// Adds a centre to Favourites
        /// </summary>
        /// <param name="centreNumber">Centre number</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> AddCentreToFavourites(int centreNumber);

        /// <summary>
        /// Remove a centre from Favourites
        /// </summary>
        /// <param name="centreNumber">Centre number</param>
        /// <returns>ResponseData</returns>
        Task<ResponseData> RemoveCentreFromFavourites(int centreNumber);

        /// <summary>
        /// Get favourite centres of the people
        /// </summary>
        /// <param name="request"> Contains attributes on which filter should be performed, page number and page size.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns><see cref="PagedList{Centre}"/></returns>
        Task<ResponseData<PagedList<Centre>>> GetFavouriteCentres(FavouriteCentresRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Get ids of the favourite centres.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Favourite centre ids.</returns>
        Task<ResponseData<IEnumerable<int>>> GetFavouriteCentreIds(CancellationToken cancellationToken = default);
    }
}
