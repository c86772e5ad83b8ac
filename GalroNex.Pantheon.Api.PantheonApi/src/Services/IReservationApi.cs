/*
 * Declares Refit calls for a centre's CMR availability breakdown and its CMR eligibility, and both
 * calls put centreNumber in the path.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Booking;
using Refit;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IReservationApi
    {
        /// <summary>
        /// Refit flattens the availability DTO into query keys.
        /// </summary>
        [Get("/centres/{centreNumber}/inventories/cmr/availabilityBreakdown")]
        Task<HttpResponseMessage> GetCMRInventoriesAvailabilityBreakdown(
            int centreNumber,
            [Query] InventoryAvailabilityDto cmrAvailabilityRequest);
        
        [Get("/benefits/CMREligibility/{centreNumber}")]
        Task<HttpResponseMessage> GetCmrEligibility(int centreNumber,
            CancellationToken cancellationToken = default);
    }
}
