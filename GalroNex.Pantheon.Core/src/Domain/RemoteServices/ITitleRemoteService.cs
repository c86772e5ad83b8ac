/*
 * Declares a single call that fetches the titles list wrapped in ResponseData, with an optional
 * cancellation token.
 */
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public interface ITitleRemoteService
    {
        Task<ResponseData<IList<Title>>> GetTitles(CancellationToken cancellationToken = default);
    }
}
