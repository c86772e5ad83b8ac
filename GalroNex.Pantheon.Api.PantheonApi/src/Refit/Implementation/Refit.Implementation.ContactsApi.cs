/*
 * Implements the contacts client interface by turning each call into an HTTP request through a
 * shared request builder. Every method, in both its explicit interface form and its public form,
 * follows the same three steps. It boxes the call's arguments into an object array in parameter
 * order, asks requestBuilder for the request function that matches the method name and parameter
 * types, and invokes that function with the class's Client and the arguments. The result is cast
 * to Task<HttpResponseMessage>, so callers get the raw response and read its status and body
 * themselves. The two forms of each method do identical work, so a change to one must be copied to
 * the other.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts;
using GalroNex.Pantheon.Api.PantheonApi.Services;


#pragma warning disable
namespace Refit.Implementation
{
    partial class Generated
    {
    /// <summary>
    /// The latest version of the REST Api for accessing contacts
    /// </summary>
    partial class GalroNexPantheonApiPantheonApiServicesIContactsApi : global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi
    {
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.GetMyContact(CancellationToken cancellationToken)
        {
            // The arguments are boxed into an object array, and their order must match the Type
            // array on the next line slot by slot, because the two together describe one call.
            var arguments = new object[] { cancellationToken };
            // The name string and the Type array together select which interface method's request
            // description is used. Renaming the interface method or changing its parameters
            // without updating both values here makes the lookup no longer match it.
            var func = requestBuilder.BuildRestResultFuncForMethod("GetMyContact", new Type[] { typeof(CancellationToken) });
            // Client is the HttpClient the request goes through. The cast is valid only because
            // the interface declares Task<HttpResponseMessage> as this method's return type.
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetMyContact(CancellationToken cancellationToken)
        {
            // The public form repeats the explicit interface form step for step, so calling the
            // class directly or through the interface leads to the same request.
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetMyContact", new Type[] { typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.GetContact(string contactId, CancellationToken cancellationToken)
        {
            // For GetContact("c1", token) the array is ["c1", token] and the types are [string,
            // CancellationToken], matching the interface signature position by position.
            var arguments = new object[] { contactId, cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetContact", new Type[] { typeof(string), typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetContact(string contactId, CancellationToken cancellationToken)
        {
            // Same lookup as the explicit form; the id string is passed through unchanged, with no
            // check for null or empty here.
            var arguments = new object[] { contactId, cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetContact", new Type[] { typeof(string), typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.GetContacts(ContactSearchRequestDto contactSearchParams, CancellationToken cancellationToken)
        {
            // The search DTO travels as a single object. How its properties become query or body
            // content is decided by the request description found through requestBuilder, not in
            // this method.
            var arguments = new object[] { contactSearchParams, cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetContacts", new Type[] { typeof(ContactSearchRequestDto), typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetContacts(ContactSearchRequestDto contactSearchParams, CancellationToken cancellationToken)
        {
            // The same search DTO and token are forwarded exactly as the explicit form forwards
            // them.
            var arguments = new object[] { contactSearchParams, cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetContacts", new Type[] { typeof(ContactSearchRequestDto), typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.GetRoles(string contactId, bool adminOnly, CancellationToken cancellationToken)
        {
            // adminOnly is boxed as a bool, so GetRoles("c1", true, token) yields the array ["c1",
            // true, token] against the types [string, bool, CancellationToken].
            var arguments = new object[] { contactId, adminOnly, cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetRoles", new Type[] { typeof(string), typeof(bool), typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetRoles(string contactId, bool adminOnly, CancellationToken cancellationToken)
        {
            var arguments = new object[] { contactId, adminOnly, cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetRoles", new Type[] { typeof(string), typeof(bool), typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.UpdateRoles(ContactRolesDto contactRolesDto, string contactId)
        {
            // The DTO comes first and the id second because the array follows the declared
            // parameter order. Reordering either array alone would pair values with the wrong
            // types.
            var arguments = new object[] { contactRolesDto, contactId };
            // This method takes no CancellationToken, so a caller has no way to cancel the request
            // it starts through this call.
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateRoles", new Type[] { typeof(ContactRolesDto), typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> UpdateRoles(ContactRolesDto contactRolesDto, string contactId)
        {
            var arguments = new object[] { contactRolesDto, contactId };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateRoles", new Type[] { typeof(ContactRolesDto), typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.GetNetworkDevices(string contactId)
        {
            // A single id string is the only argument and there is no token, so the function
            // receives a one-element array.
            var arguments = new object[] { contactId };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetNetworkDevices", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetNetworkDevices(string contactId)
        {
            var arguments = new object[] { contactId };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetNetworkDevices", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.GetCentreRoles(bool adminOnly, CancellationToken cancellationToken)
        {
            // Unlike GetRoles there is no contact id here: for GetCentreRoles(false, token) the
            // array is [false, token] against [bool, CancellationToken].
            var arguments = new object[] { adminOnly, cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreRoles", new Type[] { typeof(bool), typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetCentreRoles(bool adminOnly, CancellationToken cancellationToken)
        {
            var arguments = new object[] { adminOnly, cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetCentreRoles", new Type[] { typeof(bool), typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.DeleteContact(string contactId)
        {
            // DeleteContact takes only the id and no token; the outcome of the delete is read from
            // the returned response, since nothing here inspects it.
            var arguments = new object[] { contactId };
            var func = requestBuilder.BuildRestResultFuncForMethod("DeleteContact", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> DeleteContact(string contactId)
        {
            var arguments = new object[] { contactId };
            var func = requestBuilder.BuildRestResultFuncForMethod("DeleteContact", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.UnlinkContact(string contactId)
        {
            // UnlinkContact has the same shape as DeleteContact and LinkContact, one string and no
            // token, and only the name string tells the three lookups apart.
            var arguments = new object[] { contactId };
            var func = requestBuilder.BuildRestResultFuncForMethod("UnlinkContact", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> UnlinkContact(string contactId)
        {
            var arguments = new object[] { contactId };
            var func = requestBuilder.BuildRestResultFuncForMethod("UnlinkContact", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.LinkContact(string contactId)
        {
            // LinkContact is found by its own name even though its parameter list is identical to
            // UnlinkContact's.
            var arguments = new object[] { contactId };
            var func = requestBuilder.BuildRestResultFuncForMethod("LinkContact", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> LinkContact(string contactId)
        {
            var arguments = new object[] { contactId };
            var func = requestBuilder.BuildRestResultFuncForMethod("LinkContact", new Type[] { typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.UpdateContactHomecentre(string contactId, UpdateHomeCentreRequestDto homeCentre)
        {
            // Here the id comes before the DTO, the reverse of UpdateRoles and UpdateContact,
            // which again mirrors the declared parameter order.
            var arguments = new object[] { contactId, homeCentre };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateContactHomecentre", new Type[] { typeof(string), typeof(UpdateHomeCentreRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> UpdateContactHomecentre(string contactId, UpdateHomeCentreRequestDto homeCentre)
        {
            var arguments = new object[] { contactId, homeCentre };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateContactHomecentre", new Type[] { typeof(string), typeof(UpdateHomeCentreRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.GetKeyContacts(ContactSearchRequestDto searchRequest)
        {
            // GetKeyContacts takes the same search DTO type as GetContacts but no token, so the
            // lookup list has one entry instead of two.
            var arguments = new object[] { searchRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetKeyContacts", new Type[] { typeof(ContactSearchRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetKeyContacts(ContactSearchRequestDto searchRequest)
        {
            var arguments = new object[] { searchRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetKeyContacts", new Type[] { typeof(ContactSearchRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.UpdateMyContact(ContactDto contact)
        {
            var arguments = new object[] { contact };
            // The fully qualified typeof names the same ContactDto type that the parameter uses
            // through the using directive, so the lookup still matches the signature.
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateMyContact", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> UpdateMyContact(ContactDto contact)
        {
            var arguments = new object[] { contact };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateMyContact", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.GetAccountContacts(CancellationToken cancellationToken)
        {
            // Only the token is passed, so the request carries no caller-supplied values of its
            // own.
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetAccountContacts", new Type[] { typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetAccountContacts(CancellationToken cancellationToken)
        {
            var arguments = new object[] { cancellationToken };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetAccountContacts", new Type[] { typeof(CancellationToken) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.DownloadContactsDocument(string fileType, ContactSearchRequestDto searchRequest)
        {
            // fileType is forwarded as given. Any check of the value would have to come from the
            // request description or the server, since none happens here.
            var arguments = new object[] { fileType, searchRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("DownloadContactsDocument", new Type[] { typeof(string), typeof(ContactSearchRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> DownloadContactsDocument(string fileType, ContactSearchRequestDto searchRequest)
        {
            var arguments = new object[] { fileType, searchRequest };
            var func = requestBuilder.BuildRestResultFuncForMethod("DownloadContactsDocument", new Type[] { typeof(string), typeof(ContactSearchRequestDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.AddContact(ContactDto contact)
        {
            var arguments = new object[] { contact };
            var func = requestBuilder.BuildRestResultFuncForMethod("AddContact", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> AddContact(ContactDto contact)
        {
            var arguments = new object[] { contact };
            var func = requestBuilder.BuildRestResultFuncForMethod("AddContact", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.GetIfKeyAccountContact()
        {
            // With no parameters both arrays are empty, so the lookup is by name alone with an
            // empty parameter list and the function receives zero arguments.
            var arguments = new object[] {  };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetIfKeyAccountContact", new Type[] {  });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetIfKeyAccountContact()
        {
            var arguments = new object[] {  };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetIfKeyAccountContact", new Type[] {  });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.GetUserMembershipEligibility()
        {
            // As with GetIfKeyAccountContact, both arrays are empty and there is no token, so the
            // call cannot be cancelled through this method.
            var arguments = new object[] {  };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetUserMembershipEligibility", new Type[] {  });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> GetUserMembershipEligibility()
        {
            var arguments = new object[] {  };
            var func = requestBuilder.BuildRestResultFuncForMethod("GetUserMembershipEligibility", new Type[] {  });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.CreateContact(ContactDto contact)
        {
            // CreateContact and AddContact both take one ContactDto, and each resolves to its own
            // request description only through the name string.
            var arguments = new object[] { contact };
            var func = requestBuilder.BuildRestResultFuncForMethod("CreateContact", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> CreateContact(ContactDto contact)
        {
            var arguments = new object[] { contact };
            var func = requestBuilder.BuildRestResultFuncForMethod("CreateContact", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
        
        /// <inheritdoc />
        Task<HttpResponseMessage> global::GalroNex.Pantheon.Api.PantheonApi.Services.IContactsApi.UpdateContact(ContactDto contact, string contactId)
        {
            // For UpdateContact(dto, "c1") the array is [dto, "c1"] against [ContactDto, string].
            // This method takes no token.
            var arguments = new object[] { contact, contactId };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateContact", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto), typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    
        /// <inheritdoc />
        public Task<HttpResponseMessage> UpdateContact(ContactDto contact, string contactId)
        {
            var arguments = new object[] { contact, contactId };
            var func = requestBuilder.BuildRestResultFuncForMethod("UpdateContact", new Type[] { typeof(global::GalroNex.Pantheon.Api.PantheonApi.Dto.Contacts.ContactDto), typeof(string) });
            return (Task<HttpResponseMessage>)func(Client, arguments);
        }
    }
    }
}
#pragma warning restore
