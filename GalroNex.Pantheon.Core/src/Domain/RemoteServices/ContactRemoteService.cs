/*
 * Adapts the contacts API client to domain models. Each public method builds any request DTO
 * through ContactsMapper or InvitationMapper, hands a lambda calling IContactsApi to the inherited
 * ExecuteAsync, and usually supplies a MapperFunctions converter for the returned payload. The
 * base class receives the execution policy and exception handler at construction and does the
 * shared call handling. DownloadContactsDocument is the exception: it runs the policy itself,
 * reads the raw HTTP response into a FileData, and reports failures to the exception handler on
 * its own. Beyond the injected API client, the class keeps no fields of its own.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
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
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.Files;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class ContactRemoteService : DataManagerBase, IContactRemoteService
    {
        private readonly IContactsApi _contactsApi;

        /// <summary>
        /// The policy and handler go to DataManagerBase, which exposes them here as ExecutionPolicy
        /// and ExceptionHandler; the API client is used by every call below.
        /// </summary>
        public ContactRemoteService(IContactsApi contactsApi,
            IExecutionPolicy executionPolicy, IExceptionHandler exceptionHandler)
            : base(executionPolicy, exceptionHandler)
        {
            _contactsApi = contactsApi;
        }

        public async Task<ResponseData<Contact>> GetMyContact(CancellationToken cancellationToken = default)
        {
            // Unlike GetContact, this passes ResponseStatus.NotFound as an extra argument to
            // ExecuteAsync. The token is captured in the lambda, so each time the base class
            // invokes the lambda it uses the caller's token.
            return await ExecuteAsync(() => _contactsApi.GetMyContact(cancellationToken),
                MapperFunctions.ToContact, ResponseStatus.NotFound);
        }

        public async Task<ResponseData<Contact>> GetContact(string contactId,
            CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(() => _contactsApi.GetContact(contactId, cancellationToken),
                MapperFunctions.ToContact);
        }

        public async Task<ResponseData<PagedList<TeamMemberModel>>> GetContacts(ContactSearchRequest request,
            CancellationToken cancellationToken = default)
        {
            // Uses the same endpoint and request mapping as GetPagedAccountContacts; only the
            // result mapper differs, producing team members instead of contacts.
            return await ExecuteAsync(() =>
                    _contactsApi.GetContacts(ContactsMapper.ToContactSearchRequestDto(request), cancellationToken),
                MapperFunctions.ToTeamMemberPagedList);
        }

        public async Task<ResponseData<PagedList<Contact>>> GetPagedAccountContacts(ContactSearchRequest request,
            CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(() =>
                    _contactsApi.GetContacts(ContactsMapper.ToContactSearchRequestDto(request), cancellationToken),
                MapperFunctions.ToPagedContactList);
        }

        public async Task<ResponseData<IEnumerable<CentreRole>>> GetRoles(string contactId, bool adminOnly = false,
            CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(() => _contactsApi.GetRoles(contactId, adminOnly, cancellationToken),
                MapperFunctions.ToCentreRoleList);
        }

        public async Task<ResponseData<IEnumerable<CentreRole>>> UpdateRoles(IEnumerable<CentreRole> roles,
            string contactId, string accountId = null)
        {
            // The DTO is built inside the lambda, so the roles are mapped again each time the
            // lambda is invoked. AccountId stays null when the caller omits it, and no
            // cancellation token reaches this call.
            return await ExecuteAsync(() => _contactsApi.UpdateRoles(new ContactRolesDto
                    {
                        Centres = InvitationMapper.ToCentreRoleDtoArray(roles),
                        AccountId = accountId
                    }, contactId),
                MapperFunctions.ToCentreRoleList);
        }

        public async Task<ResponseData<IEnumerable<CentreRole>>> GetCentreRoles(bool adminOnly = false,
            CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(() => _contactsApi.GetCentreRoles(adminOnly, cancellationToken),
                MapperFunctions.ToCentreRoleList);
        }

        public async Task<ResponseData> DeleteContact(string contactId)
        {
            // ResponseStatus.Conflict is passed as the extra status argument, while UnlinkContact
            // and LinkContact pass none. There is no mapper because the result carries no data.
            return await ExecuteAsync(() => _contactsApi.DeleteContact(contactId), ResponseStatus.Conflict);
        }

        public async Task<ResponseData> UnlinkContact(string contactId)
        {
            return await ExecuteAsync(() => _contactsApi.UnlinkContact(contactId));
        }

        public async Task<ResponseData> LinkContact(string contactId)
        {
            return await ExecuteAsync(() => _contactsApi.LinkContact(contactId));
        }

        public async Task<ResponseData<Contact>> UpdateContactHomecentre(string contactId, int? homeCentreId)
        {
            // A null homeCentreId is sent unchanged as the DTO's HomeCentre.
            return await ExecuteAsync(() => _contactsApi.UpdateContactHomecentre(contactId,
                    new UpdateHomeCentreRequestDto {HomeCentre = homeCentreId}),
                MapperFunctions.ToContact);
        }

        public async Task<ResponseData<Contact>> UpdateMyContact(Contact contact)
        {
            // Sends the caller's own contact with no id argument, unlike UpdateContact, which
            // passes ContactId with the DTO.
            return await ExecuteAsync(() => _contactsApi.UpdateMyContact(ContactsMapper.ToContactDto(contact)),
                MapperFunctions.ToContact);
        }

        public async Task<ResponseData<IEnumerable<Contact>>> GetAccountContacts(
            CancellationToken cancellationToken = default)
        {
            // Unpaged counterpart of GetPagedAccountContacts that takes no search request.
            return await ExecuteAsync(() => _contactsApi.GetAccountContacts(cancellationToken),
                MapperFunctions.ToContactList);
        }

        public async Task<ResponseData<FileData>> DownloadContactsDocument(ReportFormatType fileType,
            ContactSearchRequest searchRequest)
        {
            ResponseData<FileData> responseData;

            try
            {
                // The policy wraps only the request; the body is read below, outside it.
                // fileType.ToString() sends the enum member's name as text.
                var response = await ExecutionPolicy.GetPolicies().ExecuteAsync(() => _contactsApi.DownloadContactsDocument(fileType.ToString(),
                    ContactsMapper.ToContactSearchRequestDto(searchRequest)));

                if (response.IsSuccessStatusCode)
                {
                    // Disposing the content after the bytes are read releases the response body.
                    // The header values are taken inside the same using scope, before disposal at
                    // the end of the block.
                    using var content = response.Content;

                    // ContentType keeps only the media type and drops parameters such as charset.
                    // FileName comes from the RFC 6266 filename* parameter and stays null if the
                    // server sent only a plain filename or no disposition header.
                    responseData = new ResponseData<FileData>
                    {
                        Data = new FileData
                        {
                            Content = await content.ReadAsByteArrayAsync().ConfigureAwait(false),
                            ContentLength = content.Headers.ContentLength,
                            ContentType = content.Headers.ContentType?.MediaType,
                            FileName = content.Headers.ContentDisposition?.FileNameStar
                        },
                        StatusCode = (int) response.StatusCode
                    };
                }
                else
                {
                    // A non-success status becomes a failed result that carries the HTTP code and
                    // reason phrase.
                    responseData = new ResponseData<FileData>((int) response.StatusCode, response.ReasonPhrase);
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether thrown by the policy, the request or the body read,
                // becomes status code 0 with its message, and nothing is rethrown.
                responseData = new ResponseData<FileData>(0, ex.Message);
            }

            // Failures on this path are reported here by hand, since ExecuteAsync is not used; the
            // retry flag passed on is true only when the status maps to Canceled (code 0).
            if (!responseData.IsSuccessful)
                ExceptionHandler?.HandleError(responseData.Message, responseData.Status == ResponseStatus.Canceled);

            return responseData;
        }

        public async Task<ResponseData> AddContact(Contact contact)
        {
            // Returns the non-generic ResponseData even though a Contact mapper is supplied;
            // CreateContact calls a different endpoint and returns the mapped Contact.
            return await ExecuteAsync(() => _contactsApi.AddContact(ContactsMapper.ToContactDto(contact)),
                MapperFunctions.ToContact);
        }

        public async Task<ResponseData<Contact>> CreateContact(Contact contact)
        {
            return await ExecuteAsync(() => _contactsApi.CreateContact(ContactsMapper.ToContactDto(contact)),
                MapperFunctions.ToContact);
        }

        public async Task<ResponseData<Contact>> UpdateContact(Contact contact)
        {
            // The id for the call is taken from the contact itself, so the contact must carry its
            // ContactId.
            return await ExecuteAsync(() => _contactsApi.UpdateContact(ContactsMapper.ToContactDto(contact), contact.ContactId),
                MapperFunctions.ToContact);
        }

        public async Task<ResponseData<bool>> GetIfKeyAccountContact()
        {
            // The type argument is given explicitly because no mapper is passed from which it
            // could be inferred.
            return await ExecuteAsync<bool>(() => _contactsApi.GetIfKeyAccountContact());
        }

        public async Task<ResponseData<MembershipEligibility>> GetUserMembershipEligibility()
        {
            return await ExecuteAsync(() => _contactsApi.GetUserMembershipEligibility(),
                MapperFunctions.ToMembershipEligibility);
        }
    }
}
