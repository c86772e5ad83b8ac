using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.Abstractions;

namespace GalroNex.Pantheon.Api.Handlers
{
    /// <summary>
    /// Primary handler of the clients that need a sign-in: puts the stored token in the given
    /// header, unless the call already set that header by hand, and sends over HttpClientHandler.
    /// </summary>
    public sealed class AuthHttpMessageHandler : DelegatingHandler
    {
        private readonly ITokenProvider _tokenProvider;
        private readonly string _headerName;

        public AuthHttpMessageHandler(ITokenProvider tokenProvider, string headerName)
            : base(new HttpClientHandler())
        {
            _tokenProvider = tokenProvider;
            _headerName = headerName;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var token = _tokenProvider.Token;

            if (!string.IsNullOrEmpty(token) && !request.Headers.Contains(_headerName))
            {
                request.Headers.TryAddWithoutValidation(_headerName, token);
            }

            return base.SendAsync(request, cancellationToken);
        }
    }
}
