using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.PhoneNumbers;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    /// <summary>
    /// Phone numbers API
    /// </summary>
    public interface IPhoneNumbersApi
    {
        /// <summary>
        /// Get all available dialing codes.
        /// </summary>
        /// <returns></returns>
        [Get("/PhoneNumbers/availableDialingCodes")]
        Task<HttpResponseMessage> GetAvailableDialingCodes();

        /// <summary>
        /// Validates a phone number.
        /// </summary>
        /// <param name="data">Request body.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Http request message.</returns>
        [Post("/PhoneNumbers/format")]
        Task<HttpResponseMessage> ValidatePhoneNumber([Body] ValidatePhoneNumberDto data,
                                                      CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets the formatted sale phone number.
        /// </summary>
        /// <param name="countryIsoCode">The country identifier.</param>
        /// <param name="purpose">The purpose.</param>
        /// <returns>Http response message.</returns>
        [Get("/PhoneNumbers/{countryIsoCode}")]
        Task<HttpResponseMessage> GetFormattedSalePhoneNumber([Query] int purpose, string countryIsoCode);
    }
}
