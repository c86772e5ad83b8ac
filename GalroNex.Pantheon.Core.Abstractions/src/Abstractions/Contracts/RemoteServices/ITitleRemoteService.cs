/*
 * Declares one remote call that fetches the titles as an IList, with optional cancellation.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface ITitleRemoteService
    {
        Task<ResponseData<IList<Title>>> GetTitles(CancellationToken cancellationToken = default);
    }
}
