/*
 * Declares Refit calls that read a contact and its roles and that create or update contacts. These
 * calls send their token in an X-Authorization header, not the X-Onboarding-Authorization header
 * used by the other registration interfaces, so callers must pass the token that matches this
 * header.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IRegistrationContactsApi 
    {
        [Get("/contacts/{contactId}")]
        Task<HttpResponseMessage> GetContact([Header("X-Authorization")] string token, 
                                             string contactId, 
                                             CancellationToken cancellationToken = default);
        
        [Get("/contacts/{contactId}/roles")]
        Task<HttpResponseMessage> GetRoles([Header("X-Authorization")] string token, 
                                           string contactId,
                                           CancellationToken cancellationToken = default);
        
        [Post("/Contacts")]
        Task<HttpResponseMessage> CreateContact([Header("X-Authorization")] string token,
                                                [Body ]ContactDto contact);
        
        /// <summary>
        /// contactId fills the path, and the body uses the same ContactDto type as CreateContact.
        /// The order of the C# parameters does not change the request.
        /// </summary>
        [Put("/Contacts/{contactId}")]
        Task<HttpResponseMessage> UpdateContact([Header("X-Authorization")] string token,
                                                [Body] ContactDto contact, 
                                                string contactId);
    }
}
