using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.Abstractions;

namespace GalroNex.Pantheon.Api.Handlers
{
    /// <summary>
    /// Sends the app's current language as Accept-Language, read at each request so a language
    /// change reaches the next call.
    /// </summary>
    public sealed class LanguageHttpMessageHandler : DelegatingHandler
    {
        private readonly ILanguageProvider _languageProvider;
        private readonly string _defaultLanguage;

        public LanguageHttpMessageHandler(ILanguageProvider languageProvider, string defaultLanguage)
        {
            _languageProvider = languageProvider;
            _defaultLanguage = defaultLanguage;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var language = _languageProvider.Language;

            request.Headers.AcceptLanguage.Clear();
            request.Headers.AcceptLanguage.ParseAdd(string.IsNullOrEmpty(language) ? _defaultLanguage : language);

            return base.SendAsync(request, cancellationToken);
        }
    }
}
