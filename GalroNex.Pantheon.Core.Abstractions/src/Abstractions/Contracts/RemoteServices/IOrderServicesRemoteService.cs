/*
 * Declares reading the order services catalog as a list of OrderServicesGroup and submitting an
 * OrderServicesEnquiry.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;

public interface IOrderServicesRemoteService
{
    Task<ResponseData<List<OrderServicesGroup>>> GetOrderServicesCatalog(CancellationToken cancellationToken = default);
    /// <summary>
    /// The cancellation token has no default here, so every caller must pass one, even
    /// CancellationToken.None.
    /// </summary>
    Task<ResponseData> SubmitServicesEnquiry(OrderServicesEnquiry enquiry, CancellationToken cancellationToken);
}
