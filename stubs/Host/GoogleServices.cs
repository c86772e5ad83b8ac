// Part of the host stand-in for the phone/Android head: the map API keys, Google Play services and the Google Places client on the phone.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace Host
{
    /// <summary>The keys from the app's configuration ("GoogleApiKey", "BaiduApiKey"), else the head's placeholders.</summary>
    public sealed class PlatformConfigurationService : IPlatformConfigurationService
    {
        readonly IConfiguration _configuration;

        public PlatformConfigurationService(IConfiguration configuration)
        {
            _configuration = configuration;
        }

        public string GoogleApiKey => Read("GoogleApiKey", "YOUR_GOOGLE_API_KEY");

        public string BaiduApiKey => Read("BaiduApiKey", "YOUR_BAIDU_API_KEY");

        string Read(string key, string placeholder)
        {
            try
            {
                return _configuration.GetString(key);
            }
            catch (InvalidConfigurationKeyException)
            {
                return placeholder;
            }
        }
    }

    public sealed class GooglePlayServicesAvailability : IGooglePlayServicesAvailability
    {
        public static bool Available { get; set; } = true;

        public bool IsAvailable => Available;
    }

    /// <summary>The HttpClient handed to the Google Places service: Google's address is answered by the backend stand-in's Places stand-in.</summary>
    public sealed class GooglePlacesHandler : DelegatingHandler
    {
        readonly Uri _backend;

        public GooglePlacesHandler(string backendAddress) : base(new HttpClientHandler())
        {
            _backend = new Uri(backendAddress);
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            request.RequestUri = new Uri(_backend, request.RequestUri.PathAndQuery);
            return base.SendAsync(request, cancellationToken);
        }
    }
}
