/*
 * Adapts a registration-contacts API to domain models. Each method wraps a single API call in a
 * lambda and hands it to the base class's ExecuteAsync, along with a mapper from the returned DTO
 * to the model and a set of response status flags. It then returns the resulting ResponseData. The
 * API client is stored once at construction, and the execution policy and exception handler go to
 * the base class. The create and update methods convert the model to a DTO before calling, and
 * take no cancellation token.
 */
using GalroNex.Pantheon.Api.PantheonApi.Dto.Centres;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Contacts;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    /// <summary>
    /// Provides access to contact data.
    /// </summary>
    public sealed class RegistrationContactsRemoteService : DataManagerBase, IRegistrationContactsRemoteService
    {
        /// <summary>
        /// Injected client that all four methods call through, only from inside the delegates
        /// passed to ExecuteAsync.
        /// </summary>
        private readonly IRegistrationContactsApi _registrationContactsApi;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationContactsRemoteService"/> class.
        /// </summary>
        /// <param name="registrationContactsApi">API for registration contacts.</param>
        /// <param name="executionPolicy">A policy to be used to carry out this operation.</param>
        /// <param name="exceptionHandler">The exception handler.</param>
        public RegistrationContactsRemoteService(IRegistrationContactsApi registrationContactsApi, IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            _registrationContactsApi = registrationContactsApi;
        }

        /// <inheritdoc />
        public async Task<ResponseData<Contact>> GetContact(string token, string contactId, CancellationToken cancellationToken = default)
        {
            // Flags combined with bitwise OR, so all three values travel to ExecuteAsync together.
            // Every method here passes this same set.
            ResponseStatus responseStatus = ResponseStatus.Partial | ResponseStatus.Site | ResponseStatus.Network;

            // The call is deferred in a lambda, so the request happens only when ExecuteAsync
            // invokes the delegate. The mapper then turns the ContactDto into a Contact.
            return await ExecuteAsync<ContactDto, Contact>(() => _registrationContactsApi.GetContact(token, contactId, cancellationToken), 
                MapperFunctions.ToContact, 
                responseStatus);
        }

        /// <inheritdoc />
        public async Task<ResponseData<IEnumerable<CentreRole>>> GetRoles(string token, string contactId, CancellationToken cancellationToken = default)
        {
            ResponseStatus responseStatus = ResponseStatus.Partial | ResponseStatus.Site | ResponseStatus.Network;

            // Same pattern as GetContact, but the mapper converts the whole role list in one step.
            return await ExecuteAsync<IEnumerable<CentreRoleDto>, IEnumerable<CentreRole>>(() => _registrationContactsApi.GetRoles(token, contactId, cancellationToken),
                MapperFunctions.ToCentreRoleList,
                responseStatus);
        }

        /// <inheritdoc />
        public async Task<ResponseData<Contact>> CreateContact(string token, Contact contact)
        {
            ResponseStatus responseStatus = ResponseStatus.Partial | ResponseStatus.Site | ResponseStatus.Network;

            // ToContactDto runs inside the delegate, so the model is converted only when
            // ExecuteAsync invokes it.
            return await ExecuteAsync<ContactDto, Contact>(() => _registrationContactsApi.CreateContact(token, contact.ToContactDto()),
                MapperFunctions.ToContact,
                responseStatus);
        }

        /// <inheritdoc />
        public async Task<ResponseData<Contact>> UpdateContact(string token, Contact contact)
        {
            ResponseStatus responseStatus = ResponseStatus.Partial | ResponseStatus.Site | ResponseStatus.Network;

            // The id comes from the same model and is passed as a separate argument, so ContactId
            // must already be set on the contact being updated.
            return await ExecuteAsync<ContactDto, Contact>(() => _registrationContactsApi.UpdateContact(token, contact.ToContactDto(), contact.ContactId),
                MapperFunctions.ToContact,
                responseStatus);
        }
    }
}
