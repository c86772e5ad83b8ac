/*
 * Declares virtual office calls: listing virtual office entitlements and reading monthly
 * membership usage, both with optional cancellation.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Membership;
using GalroNex.Pantheon.Models.Models.VirtualOffices;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IVirtualOfficesRemoteService
    {
        /// <summary>
        /// useCache has no default, so every caller must choose whether the cache is used.
        /// </summary>
        Task<ResponseData<IEnumerable<VirtualOfficeEntitlement>>> GetVirtualOfficesEntitlements(bool useCache, 
            CancellationToken cancellationToken = default);

        Task<ResponseData<MembershipUsage>> GetMonthlyUsage(CancellationToken cancellationToken = default);
    }
}
