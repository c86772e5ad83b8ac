/*
 * Declares remote calls for sold services: a paged, cancellable lookup of service details,
 * deleting sales by their ids, and deleting every service of one category at a centre.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IServiceSaleRemoteService
    {
        Task<ResponseData<PagedList<Service>>> GetServiceDetails(ServiceDetailsRequest serviceDetailsRequest, CancellationToken cancellationToken = default);
        Task<ResponseData> DeleteSale(IEnumerable<string> saleIds);
        Task<ResponseData> DeleteAllServices(int centreNumber, int categoryId);
    }
}
