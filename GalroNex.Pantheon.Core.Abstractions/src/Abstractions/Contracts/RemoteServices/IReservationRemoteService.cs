/*
 * Declares remote reservation queries for a centre, identified by its int number: whether CMR
 * booking is allowed there, and a CMR inventory availability breakdown for a given request.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Booking;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IReservationRemoteService
    {
        Task<ResponseData<CmrEligibility>> GetCmrEligibility(int centreNumber, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes no cancellation token, unlike the eligibility check.
        /// </summary>
        Task<ResponseData<IEnumerable<AvailableInventoryInfo>>> GetCMRInventoriesAvailabilityBreakdown(int centreNumber, InventoryAvailability cmrAvailabilityRequest);
    }
}
