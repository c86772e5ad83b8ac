/*
 * Requests a QR code for content, which Refit escapes and places as a single path segment.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace GalroNex.Pantheon.Api.PantheonApi.Services
{
    public interface IQRCodeApi
    {
        [Get("/qrCode/{content}")]
        Task<HttpResponseMessage> GenerateQrCode(string content, CancellationToken cancellationToken = default);
    }
}
