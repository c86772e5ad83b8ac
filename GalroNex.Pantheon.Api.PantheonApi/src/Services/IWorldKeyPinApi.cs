/*
 * Refit client that fetches or generates a printer PIN; only the fetch can be cancelled, through
 * its token.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IWorldKeyPinApi
    {
        [Get("/printer-pin")]
        Task<HttpResponseMessage> GetPrinterPin(CancellationToken cancellationToken = default);

        [Get("/printer-pin/generate")]
        Task<HttpResponseMessage> GeneratePrinterPin();
    }
}
