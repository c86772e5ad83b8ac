/*
 * Refit client for centre balances: paying a balance, downloading statements and reading online
 * balances for several centres at once. The arrays of centre numbers use CollectionFormat.Multi,
 * so the centreNumbers key is repeated for each number.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Transactions;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface ICentreBalanceApi
    {
        [Post("/centres/payBalance")]
        Task<HttpResponseMessage> PayCentreBalance([Body] PayCentreBalanceRequestDto payCentreBalanceRequest, CancellationToken cancellationToken = default);

        /// <summary>
        /// Each filter is a separate query value, and null dates are left out of the URL. This call
        /// takes no cancellation token.
        /// </summary>
        [Get("/centres/downloadStatement")]
        Task<HttpResponseMessage> DownloadStatementDocuments(
            [Query(CollectionFormat.Multi)] int[] centreNumbers,
            [Query] DateTime? startDate,
            [Query] DateTime? endDate,
            [Query] string countryIsoCode,
            [Query] string centreName,
            [Query] int reportFormatType);

        /// <summary>
        /// For example, centres 3 and 5 give ?centreNumbers=3&amp;centreNumbers=5.
        /// </summary>
        [Get("/centres/balance")]
        Task<HttpResponseMessage> GetCentreOnlineBalance([Query(CollectionFormat.Multi)] int[] centreNumbers, CancellationToken cancellationToken = default);
    }
}
