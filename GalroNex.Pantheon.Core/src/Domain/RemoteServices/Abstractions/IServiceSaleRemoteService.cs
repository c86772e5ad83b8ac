/*
 * Declares service sale calls: fetching service details for a request, deleting sales by id, and
 * deleting all services for an integer centre number.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Centres;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Booking;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IServiceSaleRemoteService
    {
        Task<ResponseData<ServiceDetailsResponse>> GetServiceDetails(
            ServiceDetailsRequest serviceDetailsRequest,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Both deletes return the non-generic ResponseData, which carries no payload, and neither
        /// takes a cancellation token.
        /// </summary>
        Task<ResponseData> DeleteSale(IEnumerable<string> saleIds);

        Task<ResponseData> DeleteAllServices(int centreNumber);
    }
}
