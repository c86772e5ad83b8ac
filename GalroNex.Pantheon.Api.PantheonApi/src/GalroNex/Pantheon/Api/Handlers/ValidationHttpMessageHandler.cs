using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace GalroNex.Pantheon.Api.Handlers
{
    /// <summary>
    /// Checks that an answer came back and that it names the request it answers, which the
    /// callers' error reports and retry rules read.
    /// </summary>
    public sealed class ValidationHttpMessageHandler : DelegatingHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false)
                           ?? throw new HttpRequestException($"No response to {request.Method} {request.RequestUri}");

            response.RequestMessage ??= request;

            return response;
        }
    }
}
