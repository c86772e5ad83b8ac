/*
 * Refit client that reads and replaces invoice preferences and looks up the invoice languages for
 * a centre.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts.InvoicePreferences;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IInvoicePreferencesApi
    {
        [Get("/InvoicePreferences")]
        Task<HttpResponseMessage> GetInvoicePreferences(CancellationToken cancellationToken = default);

        /// <summary>
        /// The PUT sends the whole preference DTO as the body and takes no cancellation token.
        /// </summary>
        [Put("/InvoicePreferences")]
        Task<HttpResponseMessage> UpdateInvoicePreferences([Body] InvoicePreferenceDto invoicePreferenceDto);

        /// <summary>
        /// The centre number is a query value, e.g. 7 gives
        /// /InvoicePreferences/languages?centreNumber=7.
        /// </summary>
        [Get("/InvoicePreferences/languages")]
        Task<HttpResponseMessage> GetCentreInvoiceLanguage(
            [Query] int centreNumber,
            CancellationToken cancellationToken = default);
    }
}
