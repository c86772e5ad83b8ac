using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Booking;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Checks meeting room eligibility for a centre and lists available rooms for a period, with
    /// every call run through the base class execution policy.
    /// </summary>
    public sealed class ReservationRemoteService : DataManagerBase, IReservationRemoteService
    {
        private readonly IReservationApi reservationApi;


        public ReservationRemoteService(IReservationApi reservationApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            this.reservationApi = reservationApi;
        }


        /// <summary>
        /// The request is mapped to its DTO inside the lambda, so each attempt by the policy maps
        /// it again; the result is mapped to available inventory entries.
        /// </summary>
        public async Task<ResponseData<IEnumerable<AvailableInventoryInfo>>> GetCMRInventoriesAvailabilityBreakdown(int centreNumber, InventoryAvailability cmrAvailabilityRequest)
        {
            return await ExecuteAsync(() => reservationApi.GetCMRInventoriesAvailabilityBreakdown(centreNumber, ReservationMapper.ToInventoryAvailabilityDto(cmrAvailabilityRequest)), MapperFunctions.ToAvailableInventoryInfos);
        }

        /// <summary>
        /// Retrieves the eligibility status for CMR availability for a specific resarvation process. (Should be called with every change of the dates and/or a change of the spacetype and/or a change of the spaceQuantity)
        /// </summary>
        /// <param name="cancellationToken">Cancellation token (if needed).</param>  
        public async Task<ResponseData<CmrEligibility>> GetCmrEligibility(int centreNumber, CancellationToken cancellationToken = default)
        {
            // Only this call passes a cancellation token to the API; the breakdown call takes
            // none.
            return await ExecuteAsync(() => reservationApi.GetCmrEligibility(centreNumber, cancellationToken), MapperFunctions.ToCmrEligibility);
        }
    }
}
