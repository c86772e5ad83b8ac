/*
 * Declares one Refit GET, with no arguments, that lists workspace types.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IWorkspacesApi
    {
        [Get("/Workspaces/types")]
        Task<HttpResponseMessage> GetWorkspaceTypes();
    }
}
