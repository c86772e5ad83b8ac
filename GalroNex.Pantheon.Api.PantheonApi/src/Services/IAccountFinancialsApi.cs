/*
 * Refit calls for an account's fiscal status and for tax number validation, each returning the raw
 * response.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using GalroNex.Pantheon.Api.PantheonApi.Dto.FiscalStatus;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IAccountFinancialsApi
    {
        [Get("/AccountFinancials/v2/{accountId}/fiscalStatus")]
        Task<HttpResponseMessage> GetFiscalStatus(string accountId, CancellationToken cancellationToken = default);

        /// <summary>
        /// The token argument is sent as the X-Onboarding-Authorization header on this request
        /// only.
        /// </summary>
        [Post("/AccountFinancials/tax-number-validation")]
        Task<HttpResponseMessage> ValidateTaxNumber([Header("X-Onboarding-Authorization")] string token, [Body] TaxNumberValidationRequestDto request);
    }
}
