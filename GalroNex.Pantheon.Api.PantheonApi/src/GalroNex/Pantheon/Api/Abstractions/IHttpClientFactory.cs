/*
 * Builds a named HttpClient from an IApiConfiguration.
 */
using System.Net.Http;

namespace GalroNex.Pantheon.Api.Abstractions
{
    public interface IHttpClientFactory
    {
        HttpClient CreateHttpClient(string name, IApiConfiguration apiConfiguration);
    }
}
