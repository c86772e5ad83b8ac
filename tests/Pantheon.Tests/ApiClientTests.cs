using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api;
using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Api.PantheonApi.Dto.Accounts;
using GalroNex.Pantheon.Api.PantheonApi.Dto.ServiceSettings;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Configuration;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Authentication;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Xunit;

namespace Pantheon.Tests {
    public class ApiClientTests {
        [Fact]
        public async Task ClientFromTheAppsFactorySendsConfiguredHeadersAndTokenAndReadsTheDto() {
            int port = FreePort();
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();

            var configuration = new ConfigurationBuilder();
            configuration.Add(new Dictionary<string, string> {
                [AppConfigurationKeys.RestApi_BaseAddress] = $"http://127.0.0.1:{port}/",
                [AppConfigurationKeys.CommonSettings_ApiKey] = "api-key-1",
                [AppConfigurationKeys.CommonSettings_MobileAppKey] = "app-key-1",
                [AppConfigurationKeys.CommonSettings_MobileAppLayout] = "phone"
            });
            var factory = new RefitApiClientFactory(new HttpClientFactory(), new Tokens(), configuration.Build(),
                new Languages(), new Log(), new UserAgent());

            IAccountApi api = factory.CreateApiClient<IAccountApi>();
            Task<HttpResponseMessage> call = api.GetAccount("acc-7");

            HttpListenerContext context = await listener.GetContextAsync();
            HttpListenerRequest request = context.Request;
            byte[] body = Encoding.UTF8.GetBytes("{\"id\":\"acc-7\",\"name\":\"Galro Ltd\",\"isBlocked\":true,\"billingAddress\":{\"city\":\"Leeds\"}}");
            context.Response.ContentType = "application/json";
            await context.Response.OutputStream.WriteAsync(body);
            context.Response.Close();

            using HttpResponseMessage response = await call;
            AccountDto account = JsonConvert.DeserializeObject<AccountDto>(await response.Content.ReadAsStringAsync());

            Assert.Equal("GET", request.HttpMethod);
            Assert.Equal("/Accounts/acc-7", request.Url.AbsolutePath);
            Assert.Equal("api-key-1", request.Headers["X-Api-Key"]);
            Assert.Equal("app-key-1", request.Headers["X-Mobile-App-Key"]);
            Assert.Equal("phone", request.Headers["X-Mobile-App-Layout"]);
            Assert.Equal("Pantheon/1.0 (Test; Host; 1)", request.UserAgent);
            Assert.Equal("de-DE", request.Headers["Accept-Language"]);
            Assert.Equal("token-123", request.Headers["X-Authorization"]);
            Assert.Equal("acc-7", account.Id);
            Assert.Equal("Galro Ltd", account.Name);
            Assert.True(account.IsBlocked);
            Assert.Equal("Leeds", account.BillingAddress.City);
        }

        [Fact]
        public void MailForwardingAddressTypeIsSentByName() {
            // The app's Refit serializer: Newtonsoft with camel-case names; the backend keeps the type by name (seed.json).
            var settings = new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() };

            string json = JsonConvert.SerializeObject(new MailForwardingAddressDto { AddressType = AddressTypeDto.Business }, settings);

            Assert.Contains("\"addressType\":\"Business\"", json);
        }

        private static int FreePort() {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private sealed class Tokens : ITokenProvider {
            public string Token => "token-123";
            public AuthenticationType AuthenticationType => default;
            public bool IsAuthenticated => true;
            public Task SetToken(string token) => Task.CompletedTask;
            public void RemoveToken() { }
            public Task SwitchToken(string token) => Task.CompletedTask;
            public Task SetAuthenticationType(AuthenticationType authenticationType) => Task.CompletedTask;
            public Task<bool> HasTokenSaved() => Task.FromResult(true);
        }

        private sealed class Languages : ILanguageProvider {
            public string Language => "de-DE";
        }

        private sealed class UserAgent : IHttpConfigurationHelper {
            public string GetUserAgent() => "Pantheon/1.0 (Test; Host; 1)";
        }

        private sealed class Log : ILoggingService {
            public void Trace(string message, string callerFilePath = null) { }
            public void Debug(string message, string callerFilePath = null) { }
            public void Info(string message, bool ignoreDefaultFormat = false, string callerFilePath = null) { }
            public void Warn(string message, string callerFilePath = null) { }
            public void Error(string message, string callerFilePath = null) { }
            public void Error(Exception e, string message, string callerFilePath = null) { }
            public void Error(Exception e) { }
            public void Fatal(string message, string callerFilePath = null) { }
            public void Fatal(Exception e, string message, string callerFilePath = null) { }
            public void Fatal(Exception e) { }
            public void LogMethodStart(string message = null, string callerFilePath = null, string methodName = null) { }
            public void LogMethodEnd(string message = null, string callerFilePath = null, string methodName = null) { }
        }
    }
}
