/*
 * Holds the settings for one API client: a fixed key, a base address that can be changed later,
 * optional default headers, and a factory for the HTTP message handler that by default creates a
 * new HttpClientHandler.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using GalroNex.Pantheon.Api.Abstractions;

namespace GalroNex.Pantheon.Api;

public sealed class ApiConfiguration : IApiConfiguration
{
    #region Constructor

    public ApiConfiguration(object key, string baseAddress)
    {
        Key = key;
        BaseAddress = baseAddress;
    }

    public ApiConfiguration(object key, string? baseAddress, Dictionary<string, string>? defaultHeaders,
        Func<HttpMessageHandler>? configureHttpMessageHandler)
    {
        Key = key;
        BaseAddress = baseAddress;
        DefaultHeaders = defaultHeaders;
        // The value is assigned even when it is null, so passing null here replaces the default
        // handler factory instead of keeping it.
        ConfigureHttpMessageHandler = configureHttpMessageHandler;
    }

    #endregion

    public object Key { get; }

    public string? BaseAddress { get; set; }

    public Dictionary<string, string>? DefaultHeaders { get; set; }

    public Func<HttpMessageHandler>? ConfigureHttpMessageHandler { get; set; } = () => new HttpClientHandler();
}
