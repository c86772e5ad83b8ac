using System.Diagnostics;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Diagnostics.Abstractions;

namespace GalroNex.Pantheon.Api.Handlers
{
    /// <summary>
    /// Logs each call with its answer and duration; failures are logged and passed on.
    /// </summary>
    public sealed class LogHttpMessageHandler : DelegatingHandler
    {
        private readonly ILoggingService _loggingService;

        public LogHttpMessageHandler(ILoggingService loggingService)
        {
            _loggingService = loggingService;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var stopwatch = Stopwatch.StartNew();
            _loggingService.Debug($"HTTP {request.Method} {request.RequestUri}");

            try
            {
                var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
                _loggingService.Debug($"HTTP {request.Method} {request.RequestUri} -> {(int)response.StatusCode} {response.ReasonPhrase} in {stopwatch.ElapsedMilliseconds} ms");

                return response;
            }
            catch (System.Exception exception)
            {
                _loggingService.Error(exception, $"HTTP {request.Method} {request.RequestUri} failed after {stopwatch.ElapsedMilliseconds} ms");
                throw;
            }
        }
    }
}
