using System.Net.Http;
using GalroNex.Pantheon.Api.Abstractions;

namespace GalroNex.Pantheon.Api.Handlers
{
    public static class TokenProviderExtensions
    {
        public static HttpMessageHandler CreateAuthHttpMessageHandler(this ITokenProvider tokenProvider, string headerName)
            => new AuthHttpMessageHandler(tokenProvider, headerName);
    }
}
