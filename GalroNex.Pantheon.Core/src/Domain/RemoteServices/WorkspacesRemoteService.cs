/*
 * Holds the workspaces API client behind the shared DataManagerBase, which gets the execution
 * policy and exception handler. The class shown here only stores its dependencies and adds no
 * operations of its own.
 */
#nullable enable
using GalroNex.Pantheon.Api.PantheonApi.Dto.Workspaces;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Models.Models.Centres;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// A <see cref="DataManagerBase"/> class that implemets <see cref="IWorkspacesRemoteService"/>.
    /// </summary>
    public sealed class WorkspacesRemoteService : DataManagerBase, IWorkspacesRemoteService
    {
        #region Data Members  

        /// <summary>
        /// Workspaces API client, assigned once by the constructor.
        /// </summary>
        private readonly IWorkspacesApi _workspacesApi;

        #endregion

        #region Constructors  

        /// <summary>
        /// The policy and handler are passed to the base class; only the API client is stored here.
        /// </summary>
        public WorkspacesRemoteService(IWorkspacesApi workspacesApi,
                                      IExecutionPolicy executionPolicy,
                                      IExceptionHandler exceptionHandler) : base(executionPolicy, exceptionHandler)
        {
            _workspacesApi = workspacesApi;
        }
        #endregion
    }
}
