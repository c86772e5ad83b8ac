using System.Net.Http;
using GalroNex.Pantheon.Api.Abstractions;

namespace GalroNex.Pantheon.Api.Handlers
{
    public static class LanguageProviderExtensions
    {
        public static DelegatingHandler CreateLanguageHttpMessageHandler(this ILanguageProvider languageProvider, string defaultLanguage)
            => new LanguageHttpMessageHandler(languageProvider, defaultLanguage);
    }
}
