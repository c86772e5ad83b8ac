/*
 * Creates one HttpClient per name and caches it, so repeated calls with the same name share one
 * client and its connections. The configuration supplied with the first call for a name fixes the
 * client's handler, base address and default headers. Later calls with that name return the cached
 * client and ignore their configuration argument.
 */
namespace GalroNex.Pantheon.Api;

using System.Collections.Concurrent;
using GalroNex.Pantheon.Api.Abstractions;

public sealed class HttpClientFactory : IHttpClientFactory
{
    private readonly ConcurrentDictionary<string, HttpClient> _httpClients;

    public HttpClientFactory()
    {
        _httpClients = new();
    }

    public HttpClient CreateHttpClient(string name, IApiConfiguration apiConfiguration)
    {
        // The lock makes the lookup and insert one step, so two callers racing on a new name
        // cannot build two clients.
        lock (_httpClients)
        {
            if (_httpClients.ContainsKey(name))
            {
                return _httpClients[name];
            }

            // The handler factory runs only here, on first creation for a name, and every client
            // gets a 150-second timeout.
            var httpClient = new HttpClient(apiConfiguration.ConfigureHttpMessageHandler.Invoke())
            {
                BaseAddress = new(apiConfiguration.BaseAddress),
                Timeout = TimeSpan.FromSeconds(150)
            };

            if (apiConfiguration.DefaultHeaders != null)
            {
                foreach (var item in apiConfiguration.DefaultHeaders)
                {
                    httpClient.DefaultRequestHeaders.Add(item.Key, item.Value);
                }
            }

            _httpClients[name] = httpClient;

            return httpClient;
        }
    }
}
