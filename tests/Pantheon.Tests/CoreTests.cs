using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Dto.CallDivert;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Common.Services;
using GalroNex.Pantheon.Core.Common.Services.Cache;
using GalroNex.Pantheon.Core.Common.Services.Polly;
using GalroNex.Pantheon.Core.Common.Services.Translation;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Domain.Mappers;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Enums;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using GalroNex.Pantheon.Models.Models.CallDivert;
using Refit;
using Xunit;

namespace Pantheon.Tests {
    public class CoreTests {
        // ---- DataManagerBase.ExecuteAsync: reading a response into ResponseData<T> ----

        [Fact]
        public async Task SuccessfulJsonBodyIsReadIntoTheDto() {
            var manager = new TestManager(new RecordingExceptionHandler());

            ResponseData<SampleDto> result = await manager.Read<SampleDto>(
                () => Respond(HttpMethod.Get, HttpStatusCode.OK, "{\"Id\":7,\"Name\":\"Desk\"}"));

            Assert.Equal(ResponseStatus.Ok, result.Status);
            Assert.Equal(7, result.Data.Id);
            Assert.Equal("Desk", result.Data.Name);
        }

        [Fact]
        public async Task MapperTurnsTheDtoIntoTheModelAndIsSkippedOnFailure() {
            var handler = new RecordingExceptionHandler();
            var manager = new TestManager(handler);
            int mapperCalls = 0;
            Func<SampleDto, string> mapper = dto => { mapperCalls++; return dto.Name + "#" + dto.Id; };

            ResponseData<string> ok = await manager.ReadAndMap(
                () => Respond(HttpMethod.Get, HttpStatusCode.OK, "{\"Id\":3,\"Name\":\"Room\"}"), mapper);
            ResponseData<string> missing = await manager.ReadAndMap(
                () => Respond(HttpMethod.Get, HttpStatusCode.NotFound, "{\"Id\":4}"), mapper);

            Assert.Equal("Room#3", ok.Data);
            Assert.Equal(ResponseStatus.NotFound, missing.Status);
            Assert.Null(missing.Data);
            Assert.Equal(1, mapperCalls);
            Assert.Equal(1, handler.ApiExceptions);
        }

        [Fact]
        public async Task NullMapperPassesTheDtoThroughWhenItIsAlreadyTheResult() {
            var manager = new TestManager(new RecordingExceptionHandler());

            ResponseData<object> result = await manager.ReadAndMap<SampleDto, object>(
                () => Respond(HttpMethod.Get, HttpStatusCode.OK, "{\"Id\":9}"), null);

            Assert.Equal(9, Assert.IsType<SampleDto>(result.Data).Id);
        }

        [Fact]
        public async Task RawTextAndBytesAreTakenAsTheyAre() {
            var manager = new TestManager(new RecordingExceptionHandler());

            ResponseData<string> text = await manager.Read<string>(
                () => Respond(HttpMethod.Get, HttpStatusCode.OK, "plain token"));
            ResponseData<string> quoted = await manager.Read<string>(
                () => Respond(HttpMethod.Get, HttpStatusCode.OK, "\"json text\""));
            ResponseData<byte[]> bytes = await manager.Read<byte[]>(
                () => Respond(HttpMethod.Get, HttpStatusCode.OK, "PDF"));

            Assert.Equal("plain token", text.Data);
            Assert.Equal("json text", quoted.Data);
            Assert.Equal(Encoding.UTF8.GetBytes("PDF"), bytes.Data);
        }

        [Fact]
        public async Task FailureKeepsStatusAndRetryAfterFromTheResponse() {
            var handler = new RecordingExceptionHandler();
            var manager = new TestManager(handler);

            ResponseData<SampleDto> result = await manager.Read<SampleDto>(() => {
                var response = Respond(HttpMethod.Get, HttpStatusCode.Conflict, "{}").Result;
                response.Headers.Add("Retry-After", "30");
                return Task.FromResult(response);
            });

            Assert.Equal(ResponseStatus.Conflict, result.Status);
            Assert.Equal(30, result.RetryAfter);
            Assert.Null(result.Data);
            Assert.Equal(1, handler.ApiExceptions);
        }

        [Fact]
        public async Task UnreadableBodyOfASuccessIsAnUnknownFailure() {
            var manager = new TestManager(new RecordingExceptionHandler());

            ResponseData<SampleDto> result = await manager.Read<SampleDto>(
                () => Respond(HttpMethod.Get, HttpStatusCode.OK, "<html>not json</html>"));

            Assert.Equal(ResponseStatus.Unknown, result.Status);
            Assert.False(result.IsSuccessful);
        }

        [Fact]
        public async Task CancellationIsReportedAsCanceledWithoutCallingTheHandler() {
            var handler = new RecordingExceptionHandler();
            var manager = new TestManager(handler);

            ResponseData status = await manager.Status(() => throw new OperationCanceledException());
            ResponseData<SampleDto> typed = await manager.Read<SampleDto>(() => throw new OperationCanceledException());

            Assert.Equal(ResponseStatus.Canceled, status.Status);
            Assert.Equal(ResponseStatus.Canceled, typed.Status);
            Assert.Equal(0, handler.ApiExceptions);
        }

        [Fact]
        public async Task ApiResponseFormReturnsNullWhenTheCallThrows() {
            var handler = new RecordingExceptionHandler();
            var manager = new TestManager(handler);

            ApiResponse<SampleDto> result = await manager.Api<SampleDto>(() => throw new InvalidOperationException("boom"));

            Assert.Null(result);
            Assert.Equal(1, handler.ApiExceptions);
        }

        // ---- ApiExecutionPolicy: which failures are retried ----

        [Fact]
        public async Task ServerErrorOfAGetIsRetriedThreeTimes() {
            var policy = new ApiExecutionPolicy(new RecordingExceptionHandler(), new CountingMaintenance());
            int calls = 0;

            HttpResponseMessage response = await policy.GetPolicies().ExecuteAsync(() => {
                calls++;
                return Respond(HttpMethod.Get, HttpStatusCode.InternalServerError, "");
            });

            Assert.Equal(4, calls);
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
        }

        [Theory]
        [InlineData("POST", HttpStatusCode.InternalServerError)]
        [InlineData("DELETE", HttpStatusCode.BadGateway)]
        [InlineData("GET", HttpStatusCode.NotFound)]
        [InlineData("PUT", HttpStatusCode.BadRequest)]
        public async Task PostsDeleteBadGatewayAndClientErrorsAreNotRetried(string method, HttpStatusCode status) {
            var policy = new ApiExecutionPolicy(new RecordingExceptionHandler(), new CountingMaintenance());
            int calls = 0;

            await policy.GetPolicies().ExecuteAsync(() => {
                calls++;
                return Respond(new HttpMethod(method), status, "");
            });

            Assert.Equal(1, calls);
        }

        [Fact]
        public async Task TransportErrorIsRetriedUntilTheServerAnswers() {
            var policy = new ApiExecutionPolicy(new RecordingExceptionHandler(), new CountingMaintenance());
            int calls = 0;

            HttpResponseMessage response = await policy.GetPolicies().ExecuteAsync(() => {
                calls++;
                if (calls == 1) {
                    throw new HttpRequestException("connection reset");
                }
                return Respond(HttpMethod.Get, HttpStatusCode.OK, "");
            });

            Assert.Equal(2, calls);
            Assert.True(response.IsSuccessStatusCode);
        }

        [Fact]
        public async Task ServiceUnavailableStartsTheMaintenanceCheck() {
            var maintenance = new CountingMaintenance();
            var policy = new ApiExecutionPolicy(new RecordingExceptionHandler(), maintenance);

            await policy.GetPolicies().ExecuteAsync(() => Respond(HttpMethod.Post, HttpStatusCode.ServiceUnavailable, ""));

            Assert.Equal(1, maintenance.Checks);
        }

        [Fact]
        public async Task PolicyWithoutTokenRefreshDoesNotRetryACancelledRequest() {
            var policy = new ApiExecutionPolicy(new RecordingExceptionHandler(), new CountingMaintenance());
            int calls = 0;

            await Assert.ThrowsAsync<TaskCanceledException>(() => policy.GetPolicy().ExecuteAsync(() => {
                calls++;
                throw new TaskCanceledException();
            }));

            Assert.Equal(1, calls);
        }

        // ---- TimerService: a one-shot countdown that a cancel stops ----

        [Fact]
        public async Task ACancelAfterASecondStartStopsThePendingCountdown() {
            var timer = new TimerService();

            timer.StartTimer(TimeSpan.FromMilliseconds(400));
            await Task.Delay(100);
            timer.StartTimer(TimeSpan.FromMilliseconds(400));
            timer.CancelTimer();
            await Task.Delay(700);

            Assert.False(timer.IsTimeOut);
            Assert.False(timer.IsRunning);
        }

        // ---- CallDivertMapper: phone types matched by name between the API and the app ----

        [Theory]
        [InlineData(TelephonyCallDivertType.VoiceMail, CallDivertPhoneType.Voicemail)]
        [InlineData(TelephonyCallDivertType.Internal, CallDivertPhoneType.Internal)]
        [InlineData(TelephonyCallDivertType.Mobile, CallDivertPhoneType.Mobile)]
        [InlineData(TelephonyCallDivertType.NotDefined, CallDivertPhoneType.NoCallDivert)]
        public void DivertTypeMapsByNameNotByNumber(TelephonyCallDivertType api, CallDivertPhoneType app) {
            Assert.Equal(app, api.ToPhoneType());
        }

        [Fact]
        public void DivertSettingsSurviveTheRoundTrip() {
            var dto = new TelephonyCallDivertSettingsDto {
                CentreNumber = 12,
                Name = "Main",
                IsActive = null,
                Selected = TelephonyCallDivertType.Home,
                Diverts = new[] {
                    new CallDivertNumberDto { Type = TelephonyCallDivertType.VoiceMail, CountryIsoCode = "GBR", TelephoneNumber = "0207" },
                    new CallDivertNumberDto { Type = null, TelephoneNumber = "x" }
                }
            };

            CallDivertPhones phones = dto.ToCallDivertPhones();
            TelephonyCallDivertSettingsDto back = phones.ToTelephonyCallDivertSettingsDto();

            Assert.False(phones.IsActive);
            Assert.Equal(CallDivertPhoneType.Home, phones.Selected);
            Assert.Equal(CallDivertPhoneType.Voicemail, phones.Diverts[0].Type);
            Assert.Equal("GBR", phones.Diverts[0].Country.IsoCodeThreeLetter);
            Assert.Equal(CallDivertPhoneType.NoCallDivert, phones.Diverts[1].Type);
            Assert.Equal(TelephonyCallDivertType.Home, back.Selected);
            Assert.Equal(new TelephonyCallDivertType?[] { TelephonyCallDivertType.VoiceMail, TelephonyCallDivertType.NotDefined },
                new List<CallDivertNumberDto>(back.Diverts).ConvertAll(d => d.Type));
        }

        // ---- ServiceMapper: a booked service served several times ----

        [Fact]
        public void ABookedServiceServedThreeTimesTotalsThreeServingsEachTimeItIsMapped() {
            var booked = new ServiceReservation {
                ServiceId = 5,
                Name = "Tea and coffee",
                Quantity = 1,
                DeliveryTimes = new List<string> { "09:00", "10:00", "11:00" },
                ServiceDeliveryType = new IdNamePair { Id = (int)ServiceDeliveryTypes.Delegates },
                Price = new Price { TotalPrice = 10m, UnitPrice = 10m }
            };

            ServiceModel first = booked.ToServiceModel(4);
            ServiceModel again = booked.ToServiceModel(4);

            Assert.Equal(30m, first.Price.TotalPrice);
            Assert.Equal(30m, again.Price.TotalPrice);
            Assert.Equal(10m, booked.Price.TotalPrice);
        }

        // ---- ExtensionsBase.GetTimePickerRange: the booking page's start times, all of today ----

        [Theory]
        [InlineData(22, 31, 1)] // 23:00 - 00:00
        [InlineData(23, 31, 0)] // the next half hour is tomorrow's
        public void TheTimePickerOffersNoSlotPastTheEndOfToday(int hour, int minute, int slots) {
            Assert.Equal(slots, ExtensionsBase.GetTimePickerRange(new DateTime(2026, 12, 14, hour, minute, 0), null).Count);
        }

        // ---- Translator and TranslationManager: where a text comes from ----

        [Fact]
        public void TranslationFallsBackFromMemoryToFileToCallerToBundledToKey() {
            var memory = new InMemoryCache();
            var file = new DictionaryFileCache();
            var translator = new Translator(file, memory, new FakeSettings { CurrentCultureInfo = new CultureInfo("en-GB") });
            memory.Set(CacheKeys.Translations, new Dictionary<string, string> { ["HOME.TITLE"] = "Home" });
            file.Set(CacheKeys.Translations, new Dictionary<string, string> { ["HOME.TITLE"] = "Old home", ["BOOK"] = "Book" });
            memory.Set(CacheKeys.LocalTranslations, new Dictionary<string, string> { ["HELP"] = "Help", ["BOOK"] = "Bundled book" });

            Assert.Equal("Home", translator.Translate("home.title"));
            Assert.Equal("Book", translator["book"]);
            Assert.Equal("Caller", translator.Translate("help", "Caller"));
            Assert.Equal("Help", translator.Translate("help", " "));
            Assert.Equal("NOWHERE", translator.Translate("nowhere"));
            Assert.Equal(string.Empty, translator.Translate("  "));
            Assert.Equal("HOME", translator.Translate("home.title", letterCase: LetterCase.Upper));
        }

        [Fact]
        public async Task StoredTranslationsAreUsedWithoutCallingTheServer() {
            var api = new FakeTranslationApi(HttpStatusCode.OK, new Dictionary<string, string> { ["A"] = "server" });
            var setup = new TranslationSetup(api);
            setup.File.Set(CacheKeys.Translations, new Dictionary<string, string> { ["A"] = "stored" });

            Dictionary<string, string> result = await setup.Manager.InitializeTranslations();

            Assert.Equal("stored", result["A"]);
            Assert.Equal(0, api.Calls);
            Assert.Equal("stored", setup.Memory.Get<Dictionary<string, string>>(CacheKeys.Translations)["A"]);
        }

        [Fact]
        public async Task ServerTranslationsAreStoredForTheirMaxAgeAndReplaceTheBundledOnes() {
            var api = new FakeTranslationApi(HttpStatusCode.OK, new Dictionary<string, string> { ["A"] = "server" }, TimeSpan.FromHours(1));
            var setup = new TranslationSetup(api);
            setup.Memory.Set(CacheKeys.LocalTranslations, new Dictionary<string, string> { ["A"] = "bundled" });

            Dictionary<string, string> result = await setup.Manager.InitializeTranslations();

            Assert.Equal("server", result["A"]);
            Assert.Equal(TimeSpan.FromHours(1), setup.File.LastLifetime);
            Assert.Equal("server", setup.Memory.Get<Dictionary<string, string>>(CacheKeys.Translations)["A"]);
            Assert.Null(setup.Memory.Get<Dictionary<string, string>>(CacheKeys.LocalTranslations));
            Assert.Equal("fr-FR", api.LastLanguage);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task FailedOrThrowingServerCallFallsBackToTheBundledFile(bool throws) {
            var api = new FakeTranslationApi(HttpStatusCode.NotFound, null) { Throws = throws };
            var setup = new TranslationSetup(api);

            Dictionary<string, string> result = await setup.Manager.InitializeTranslations();

            Assert.NotNull(result);
            Assert.Null(setup.File.Get<Dictionary<string, string>>(CacheKeys.Translations));
            Assert.Equal(1, api.Calls);
        }

        // ---- VersionUpdateRemoteService: the server's answer decides whether this version is supported ----

        [Theory]
        [InlineData("true", true)]
        [InlineData("false", false)]
        public async Task TheVersionIsSupportedOnlyWhenTheServerAnswersTrue(string body, bool supported) {
            var handler = new RecordingExceptionHandler();
            var service = new VersionUpdateRemoteService(new FakeVersioningApi(body), new ApiExecutionPolicy(handler, new CountingMaintenance()), handler);

            Assert.Equal(supported, await service.CheckIsVersionSupported());
        }

        // ---- CaltetoLockService: what the app is told after the lock's operation ----

        [Theory]
        [InlineData(ClayOperationResult.Success, OpenDoorStates.DoorOpened)]
        [InlineData(ClayOperationResult.Failure, OpenDoorStates.ErrorCaltetoLockSdk)]
        public void OnlyASuccessfulLockOperationReportsTheDoorOpen(ClayOperationResult result, OpenDoorStates told) {
            var manager = new FakeLockManager();
            var service = new CaltetoLockService(new LockSetup(manager));
            var states = new List<OpenDoorStates>();
            service.StateChanged += (_, state) => states.Add(state);

            manager.OnSuccess(result, "done");

            Assert.Equal(new[] { told }, states);
        }

        // ---- helpers ----

        public sealed class SampleDto {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        private static Task<HttpResponseMessage> Respond(HttpMethod method, HttpStatusCode status, string body) {
            return Task.FromResult(new HttpResponseMessage(status) {
                Content = new StringContent(body),
                RequestMessage = new HttpRequestMessage(method, "http://api.test/items/1")
            });
        }

        private sealed class TestManager : DataManagerBase {
            public TestManager(IExceptionHandler handler)
                : base(new ApiExecutionPolicy(handler, new CountingMaintenance()), handler) {
            }

            public Task<ResponseData> Status(Func<Task<HttpResponseMessage>> action) => ExecuteAsync(action);

            public Task<ResponseData<T>> Read<T>(Func<Task<HttpResponseMessage>> action) => ExecuteAsync<T>(action);

            public Task<ResponseData<TResult>> ReadAndMap<TDto, TResult>(Func<Task<HttpResponseMessage>> action, Func<TDto, TResult> mapper)
                => ExecuteAsync(action, mapper);

            public Task<ApiResponse<T>> Api<T>(Func<Task<ApiResponse<T>>> action) => ExecuteAsync(action);
        }

        private sealed class RecordingExceptionHandler : IExceptionHandler {
            public int ApiExceptions;

            public void HandleException(Exception e, Dictionary<string, string> properties = null) {
            }

            public void HandleError(string message, bool notifyUser = false, string callerFilePath = null, string callerName = null) {
            }

            public void HandleApiException(Exception exception, HttpRequestMessage requestMessage, string reasonPhrase,
                string callerFilePath = null, string callerName = null, int callerLineNumber = 0) {
                if (exception != null) {
                    Interlocked.Increment(ref ApiExceptions);
                }
            }

            public void ResetLastHttpRequestExceptionReportTime() {
            }
        }

        private sealed class CountingMaintenance : IMaintanceModeService {
            public int Checks;

            public Task CheckMaintanceMode() {
                Interlocked.Increment(ref Checks);
                return Task.CompletedTask;
            }
        }

        private sealed class FakeSettings : ISettings {
            public CultureInfo CurrentCultureInfo { get; set; }
            public CultureInfo DeviceCultureInfo { get; set; }
            public bool HasViewedOnboarding { get; set; }
            public bool IsFirstAppLaunch { get; set; }
        }

        private sealed class DictionaryFileCache : IFileStorageCache {
            private readonly Dictionary<string, object> _items = new Dictionary<string, object>();
            public TimeSpan? LastLifetime;

            public void Clear() => _items.Clear();
            public TValue Get<TValue>(string key) => _items.TryGetValue(key, out var value) ? (TValue)value : default;
            public void Init() {
            }
            public void Remove(string key) => _items.Remove(key);
            public void Set<TValue>(string key, TValue value) => _items[key] = value;
            public void Set<TValue>(string key, TValue value, DateTimeOffset absoluteExpiration) => _items[key] = value;
            public void Set<TValue>(string key, TValue value, TimeSpan absoluteExpirationRelativeToNow) {
                LastLifetime = absoluteExpirationRelativeToNow;
                _items[key] = value;
            }
        }

        private sealed class FakeTranslationApi : ITranslationApi {
            private readonly HttpStatusCode _status;
            private readonly Dictionary<string, string> _content;
            private readonly TimeSpan? _maxAge;
            public int Calls;
            public bool Throws;
            public string LastLanguage;

            public FakeTranslationApi(HttpStatusCode status, Dictionary<string, string> content, TimeSpan? maxAge = null) {
                _status = status;
                _content = content;
                _maxAge = maxAge;
            }

            public Task<ApiResponse<Dictionary<string, string>>> GetTranslations(string translationTag, string language,
                CancellationToken cancellationToken = default) {
                Calls++;
                LastLanguage = language;
                if (Throws) {
                    throw new InvalidOperationException("offline");
                }
                var message = new HttpResponseMessage(_status) {
                    RequestMessage = new HttpRequestMessage(HttpMethod.Get, "http://api.test/Translations/All/" + language)
                };
                if (_maxAge.HasValue) {
                    message.Headers.CacheControl = new CacheControlHeaderValue { MaxAge = _maxAge };
                }
                return Task.FromResult(new ApiResponse<Dictionary<string, string>>(message, _content, new RefitSettings()));
            }
        }

        private sealed class TranslationSetup : IDependencyWrapper<ITranslationManager> {
            private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();
            public readonly InMemoryCache Memory = new InMemoryCache();
            public readonly DictionaryFileCache File = new DictionaryFileCache();
            public readonly TranslationManager Manager;

            public TranslationSetup(ITranslationApi api) {
                var handler = new RecordingExceptionHandler();
                var settings = new FakeSettings();
                var translator = new Translator(File, Memory, settings) { CurrentCultureInfo = new CultureInfo("fr-FR") };
                _services[typeof(IExecutionPolicy)] = new ApiExecutionPolicy(handler, new CountingMaintenance());
                _services[typeof(IExceptionHandler)] = handler;
                _services[typeof(ITranslationApi)] = api;
                _services[typeof(IFileStorageCache)] = File;
                _services[typeof(IInMemoryCache)] = Memory;
                _services[typeof(ITranslator)] = translator;
                _services[typeof(ISettings)] = settings;
                Manager = new TranslationManager(this);
            }

            public bool TryAdd<TService>() => false;

            public TService Get<TService>() => _services.TryGetValue(typeof(TService), out var service) ? (TService)service : default;
        }

        private sealed class FakeVersioningApi : IMobileVersioningApi {
            private readonly string _body;

            public FakeVersioningApi(string body) => _body = body;

            public Task<HttpResponseMessage> IsSupported() => Respond(HttpMethod.Get, HttpStatusCode.OK, _body);
        }

        private sealed class FakeLockManager : ICaltetoLockManager {
            public Action OnLockFound { get; set; }
            public Action OnAlreadyRunning { get; set; }
            public Action<ClayOperationResult, string> OnSuccess { get; set; }
            public Action OnTimeout { get; set; }
            public Action<string> OnBluetoothError { get; set; }
            public Action<string> OnCaltetoLockError { get; set; }
            public string Init(string originalApiKey, string savedInstallationId, IUserContext userContext, ICaltetoLockInitAware caltetoLockAware) => null;
            public void OpenDoor(string originalDoorKey) {
            }
            public string GetPublicKey() => null;
        }

        private sealed class LockSetup : IDependencyWrapper<ICaltetoLockService> {
            private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

            public LockSetup(ICaltetoLockManager manager) {
                _services[typeof(ICaltetoLockManager)] = manager;
                _services[typeof(ITelemetryService)] = ManagersTests.Fake<ITelemetryService>.Create();
                _services[typeof(IUserContext)] = ManagersTests.Fake<IUserContext>.Create();
            }

            public bool TryAdd<TService>() => false;

            public TService Get<TService>() => _services.TryGetValue(typeof(TService), out var service) ? (TService)service : default;
        }
    }
}
