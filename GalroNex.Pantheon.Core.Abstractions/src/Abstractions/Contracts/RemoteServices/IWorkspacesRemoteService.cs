/*
 * Declares one remote call listing workspace types; despite its name, GetTitles returns
 * WorkspaceType items.
 */
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Models.Models.Centres;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices
{
    public interface IWorkspacesRemoteService
    {
        Task<ResponseData<IEnumerable<WorkspaceType>>> GetTitles();
    }
}
