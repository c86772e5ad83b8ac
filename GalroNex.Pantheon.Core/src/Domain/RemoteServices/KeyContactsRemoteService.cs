/*
 * Fetches every key contact role from the remote API and maps the returned DTOs to domain
 * KeyContactRole models. The API call, the mapping and the error handling all run through the
 * shared ExecuteAsync of DataManagerBase, using the policy and exception handler given to the
 * constructor.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Contacts;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices {
    public sealed class KeyContactsRemoteService : DataManagerBase, IKeyContactsRemoteService {
        private readonly IKeyContactsApi _keyContactsApi;

        public KeyContactsRemoteService(IKeyContactsApi keyContactsApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler) 
        : base(executionPolicy, exceptionHandler) {
            _keyContactsApi = keyContactsApi;
        }

        public async Task<ResponseData<IEnumerable<KeyContactRole>>> GetAllKeyContactRoles(CancellationToken cancellationToken = default) {
            // The caller's cancellation token goes to the API call. ExecuteAsync also gets the
            // mapper and ResponseStatus.NotFound, and its result is returned unchanged.
            return await ExecuteAsync<IEnumerable<KeyContactRoleDto>, IEnumerable<KeyContactRole>>(
                () => _keyContactsApi.GetAllKeyContactRoles(cancellationToken),
                MapperFunctions.ToKeyContactRoles,
                ResponseStatus.NotFound);
        }
    }
}
