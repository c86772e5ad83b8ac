/*
 * Settings for one API client: a key, a base address, default headers, and a delegate that
 * produces the HttpMessageHandler.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace GalroNex.Pantheon.Api.Abstractions
{
    public interface IApiConfiguration
    {
        
        object Key { get; }
        string BaseAddress { get; }
        Dictionary<string, string> DefaultHeaders { get; set; }
        Func<HttpMessageHandler> ConfigureHttpMessageHandler { get; set; }
    }
}
