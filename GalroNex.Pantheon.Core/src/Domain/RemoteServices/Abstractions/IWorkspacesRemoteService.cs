/*
 * Declares one call that fetches workspace types as titles, wrapped in ResponseData, with no
 * cancellation token.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Models.Models.Centres;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions
{
    public interface IWorkspacesRemoteService
    {
        Task<ResponseData<IEnumerable<WorkspaceType>>> GetTitles();
    }
}
