/*
 * Declares reservation calls keyed by an integer centre number: checking CMR eligibility, and
 * getting a per-inventory availability breakdown for an InventoryAvailability request.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Booking;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IReservationRemoteService
    {
        Task<ResponseData<CmrEligibility>> GetCmrEligibility(
            int centreNumber,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Unlike the eligibility check, this call takes no cancellation token.
        /// </summary>
        Task<ResponseData<IEnumerable<AvailableInventoryInfo>>>
            GetCMRInventoriesAvailabilityBreakdown(int centreNumber, InventoryAvailability cmrAvailabilityRequest);
    }
}
