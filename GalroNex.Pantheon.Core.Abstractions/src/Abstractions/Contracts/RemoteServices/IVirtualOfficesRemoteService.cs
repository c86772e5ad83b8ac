/*
 * Declares remote calls for virtual office entitlements and monthly membership usage; the
 * entitlements call passes a useCache flag chosen by the caller, and both accept cancellation.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Membership;
using GalroNex.Pantheon.Models.Models.VirtualOffices;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IVirtualOfficesRemoteService
    {
        Task<ResponseData<IEnumerable<VirtualOfficeEntitlement>>> GetVirtualOfficesEntitlements(bool useCache, CancellationToken cancellationToken = default);

        Task<ResponseData<MembershipUsage>> GetMonthlyUsage(CancellationToken cancellationToken = default);
    }
}
