using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Extensions;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using GalroNex.Pantheon.Diagnostics.Providers;
using GalroNex.Pantheon.Diagnostics.Services;
using GalroNex.Pantheon.Models.Models.Booking.Recurrence;
using Xunit;

namespace Pantheon.Tests {
    public class DiagnosticsTests {
        sealed class FakeProvider : ITelemetryProvider {
            public bool Throws, Initialized;
            public readonly List<(string Name, Dictionary<string, string> Props)> Events = new();
            public readonly List<(Exception Ex, Dictionary<string, string> Props)> Errors = new();
            public string Name => "fake";
            public bool CanTrackError { get; set; } = true; public bool CanTrackTraceEvent { get; set; } = true;
            public void Initialize() => Initialized = true;
            public void TrackEvent(string eventName, Dictionary<string, string> properties) =>
                Events.Add(Throws ? throw new InvalidOperationException("provider down") : (eventName, properties));
            public void TrackError(Exception ex, Dictionary<string, string> properties) => Errors.Add((ex, properties));
            public void SetUserId(string userId) { } public void SetUserProperties(Dictionary<string, string> p) { } public void SetDefaultProperties(Dictionary<string, string> p) { }
            public void SendEcommercePurchaseTelemetry(EcommerceDataTelemetryModel data) { } public void SendEcommerceRefundTelemetry(EcommerceDataTelemetryModel data) { }
        }

        sealed class FakeLogging : ILoggingService {
            public readonly List<string> Lines = new();
            public void Info(string message, bool ignoreDefaultFormat = false, string callerFilePath = null) => Lines.Add("INFO " + message);
            public void Error(Exception e, string message, string callerFilePath = null) => Lines.Add($"ERROR {e.Message} {message}");
            public void Trace(string m, string f = null) { } public void Debug(string m, string f = null) { } public void Warn(string m, string f = null) { }
            public void Error(string m, string f = null) { } public void Error(Exception e) { } public void Fatal(Exception e) { }
            public void Fatal(string m, string f = null) { } public void Fatal(Exception e, string m, string f = null) { }
            public void LogMethodStart(string m = null, string f = null, string n = null) { } public void LogMethodEnd(string m = null, string f = null, string n = null) { }
        }

        sealed class FakeTelemetry : ITelemetryService {
            public readonly List<(string Name, Dictionary<string, string> Props)> Analytics = new(), Traces = new();
            public readonly List<Exception> Errors = new();
            public string UserId; public Dictionary<string, string> UserProps, Defaults;
            public void Init(IEnumerable<ITelemetryProvider> providers) { } public void TrackTraceEvent(string name) { }
            public GalroNex.Pantheon.Diagnostics.Tracker CreateTracker(string name, string callerMemberName = "") => null;
            public void TrackTraceEvent(string name, Dictionary<string, string> properties) => Traces.Add((name, properties));
            public void TrackAnalyticsEvent(string name, Dictionary<string, string> properties) => Analytics.Add((name, properties));
            public void TrackError(Exception exception) => Errors.Add(exception);
            public void TrackError(Exception exception, Dictionary<string, string> properties) { }
            public void SetUserId(string userId) => UserId = userId;
            public void SetUserProperties(Dictionary<string, string> properties) => UserProps = properties;
            public void SetDefaultProperties(Dictionary<string, string> properties) => Defaults = properties;
            public void SendEcommercePurchaseTelemetry(EcommerceDataTelemetryModel data) { } public void SendEcommerceRefundTelemetry(EcommerceDataTelemetryModel data) { }
        }

        [Fact]
        public void TelemetryServiceRefusesCallsUntilInit() {
            var service = new TelemetryService();
            Assert.Throws<ArgumentException>(() => service.TrackAnalyticsEvent("login", new Dictionary<string, string>()));
            Assert.Throws<ArgumentException>(() => service.TrackError(new Exception("x")));
            Assert.Throws<ArgumentException>(() => service.SetDefaultProperties(new Dictionary<string, string>()));
        }

        [Fact]
        public void EveryInitAddsProvidersAndEventsReachAllOfThem() {
            var service = new TelemetryService();
            var first = new FakeProvider { CanTrackTraceEvent = false };
            var second = new FakeProvider();
            service.Init(new[] { first });
            service.Init(new[] { second, new FakeProvider { Throws = true } });
            var props = new Dictionary<string, string> { { "EventAction", "login" } };
            service.TrackAnalyticsEvent("login", props);
            service.TrackTraceEvent("nav");
            Assert.True(first.Initialized && second.Initialized);
            Assert.Equal(new[] { "login" }, first.Events.Select(e => e.Name));
            Assert.Equal(new[] { "login", "nav" }, second.Events.Select(e => e.Name));
            Assert.Same(props, second.Events[0].Props);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ErrorsGoOnlyToProvidersThatCanTrackThem(bool canTrackError) {
            var service = new TelemetryService();
            var provider = new FakeProvider { CanTrackError = canTrackError };
            service.Init(new[] { provider });
            var props = new Dictionary<string, string> { { "screen", "Bookings" } };
            Exception error;
            try { throw new InvalidOperationException(new string('m', 300)); } catch (Exception e) { error = e; }
            service.TrackError(error, props);
            Assert.Equal(new[] { "screen" }, props.Keys);
            Assert.Equal(canTrackError ? 2 : 0, provider.Errors.Count + provider.Events.Count);
            if (!canTrackError) return;
            Assert.Same(error, Assert.Single(provider.Errors).Ex);
            var (name, sent) = Assert.Single(provider.Events);
            Assert.Equal("ExceptionKey", name);
            Assert.Equal("Bookings", sent["screen"]);
            Assert.Equal(new string('m', 125), sent["TraceMessageKey"]);
            Assert.Equal("System.InvalidOperationException", sent["ExceptionTypeKey"]);
            Assert.False(string.IsNullOrEmpty(sent["StackTraceKey"]));
        }

        [Fact]
        public void TrackerReportsTheNavigationItTimedOnDispose() {
            var service = new TelemetryService();
            var provider = new FakeProvider();
            service.Init(new[] { provider });
            using (var tracker = service.CreateTracker("Navigate")) {
                tracker.SetTelemetryData(from: "HomePage", to: "BookingsPage");
                tracker.SetException(new TimeoutException("slow"));
            }
            var (name, props) = Assert.Single(provider.Events);
            Assert.Equal("Navigate", name);
            Assert.Equal(nameof(TrackerReportsTheNavigationItTimedOnDispose), props["caller_member_name"]);
            Assert.Equal("NAVIGATE from HomePage", props["event_action"]);
            Assert.Equal("BookingsPage", props["destination_screen"]);
            Assert.Equal("False", props["is_successful"]);
            Assert.Contains("slow", props["exception"]);
        }

        [Theory]
        [InlineData(false, "INFO TELEMETRY_EVENT")]
        [InlineData(true, "ERROR boom Error!")]
        public void LoggingProviderWritesPropertiesOnOneLine(bool asError, string start) {
            var log = new FakeLogging();
            var provider = new LoggingTelemetryProvider(log);
            var props = new Dictionary<string, string> { { "a", "1" }, { "b", "2" } };
            if (asError) provider.TrackError(new Exception("boom"), props);
            else provider.TrackEvent("login", props);
            var line = Assert.Single(log.Lines);
            Assert.StartsWith(start, line);
            Assert.EndsWith(Environment.NewLine + "a=1; b=2", line);
        }

        [Fact]
        public void LoginSendsTheMethodNameAndItsNumber() {
            var telemetry = new FakeTelemetry();
            new AnalyticsService(telemetry).LoginSuccessTelemetry(LoginSubmitType.UserNamePassword);
            var (name, props) = Assert.Single(telemetry.Analytics);
            Assert.Equal("login", name);
            Assert.Equal("login", props["EventAction"]);
            Assert.Equal("UserNamePassword", props["LoginMethodValue"]);
            Assert.Equal("1", props["LoginMethodValueId"]);
        }

        [Fact]
        public void BookingSearchSortIsLowercasedCappedAndCarriesTheOrder() {
            var telemetry = new FakeTelemetry();
            new AnalyticsService(telemetry).BookingSearchSortClickTelemetry("PRICE " + new string('X', 120), SortOrderType.Descending);
            var props = Assert.Single(telemetry.Analytics).Props;
            Assert.Equal("price " + new string('x', 94), props["SortCriteria"]);
            Assert.Equal("1", props["SortOrderTypeValueId"]);
            Assert.Equal("Descending", props["SortOrderTypeValue"]);
        }

        [Theory]
        [InlineData(4000, 1001, "MeetingRoom", "PrivateFixedDesk")]
        [InlineData(14000, 5, "DayOffice", "Unknown")]
        public void RoomOptionSelectedNamesTheWorkspaceAndRoomType(int workspaceType, int roomType, string workspace, string room) {
            var telemetry = new FakeTelemetry();
            new AnalyticsService(telemetry).BookingLocationSearchRoomOptionSelectedTelemetry(new BookingSearchTelemetryModel {
                WorkspaceTypeId = workspaceType, RoomTypeId = roomType, CentreId = 42, CentreName = "Canary Wharf"
            });
            var (name, props) = Assert.Single(telemetry.Analytics);
            Assert.Equal("bkg_room_options_results_selected_step4", name);
            Assert.Equal(workspace, props["WorkspaceTypeValue"]);
            Assert.Equal(room, props["Label1Value"]);
            Assert.Equal("42", props["Dimension1"]);
            Assert.Equal("Canary Wharf", props["Dimension2"]);
        }

        [Fact]
        public void AFailedAnalyticsEventIsReportedWithItsMethodAndNeverThrows() {
            var telemetry = new FakeTelemetry();
            new AnalyticsService(telemetry).BookingLocationSearchRoomOptionSelectedTelemetry(null);
            Assert.Empty(telemetry.Analytics);
            var (name, props) = Assert.Single(telemetry.Traces);
            Assert.Equal("GAEventFailed", name);
            Assert.Equal("BookingLocationSearchRoomOptionSelectedTelemetry", props["MethodName"]);
            Assert.IsType<NullReferenceException>(Assert.Single(telemetry.Errors));
            new AnalyticsService(new TelemetryService()).LoginSuccessTelemetry(LoginSubmitType.Passwordless);
        }

        [Theory]
        [InlineData("jo@example.com", "0", "Registered")]
        [InlineData(null, "1", "Anonymous")]
        public void GlobalPropertiesHashTheEmailAndTellSignedInFromAnonymous(string email, string loginStatus, string userType) {
            var telemetry = new FakeTelemetry();
            var analytics = new AnalyticsService(telemetry);
            analytics.Init("Regus");
            var user = email == null ? null : new UserDataTelemetryModel { ProfileId = "p1", EmailAddress = email, AccountId = "a1" };
            analytics.SetGlobalPropertiesTelemetry(user, "en-GB");
            var hash = email == null ? null : Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(email))).ToLowerInvariant();
            Assert.Equal(hash, telemetry.UserProps["HashedEmail"]);
            Assert.Equal(user?.ProfileId, telemetry.UserId);
            Assert.Equal("Regus", telemetry.UserProps["Brand"]);
            Assert.Equal(loginStatus, telemetry.Defaults["DefaultPropertyLoginStatus"]);
            Assert.Equal(userType, telemetry.Defaults["UserType"]);
            Assert.Equal(user?.AccountId, telemetry.Defaults["AccountId"]);
            Assert.Equal("en-GB", telemetry.Defaults["DefaultPropertyLanguage"]);
        }

        [Theory]
        [InlineData("Regus", 3, "Reg")]
        [InlineData("Re", 3, "Re")]
        [InlineData(null, 3, null)]
        public void WithMaxLengthCutsOnlyLongText(string text, int max, string expected) {
            Assert.Equal(expected, text.WithMaxLength(max));
        }

        [Fact]
        public void RefundIsStampedWithTheBrandAndLoggedWithOnlyTheSetFields() {
            var log = new FakeLogging();
            var service = new TelemetryService();
            service.Init(new[] { new LoggingTelemetryProvider(log) });
            var analytics = new AnalyticsService(service);
            analytics.Init("Regus");
            analytics.RefundTelemetry(new EcommerceDataTelemetryModel { TransactionId = "T1", Quantity = 2, Currency = "GBP" });
            var nl = Environment.NewLine;
            Assert.Equal($"INFO Refund details:{nl}Transaction Id: T1{nl}Item Brand: Regus{nl}Quantity: 2{nl}Currency: GBP{nl}", log.Lines.Last());
        }

        [Theory]
        [InlineData(BookingRecurrenceType.Daily, BookingRecurrenceSubType.Everyday, "value[1] everyvalue[3]")]
        [InlineData(BookingRecurrenceType.Daily, BookingRecurrenceSubType.None, "value[1] everyvalue[1]:4: day")]
        [InlineData(BookingRecurrenceType.Weekly, BookingRecurrenceSubType.EveryWeek, "value[2] everyvalue[17]:2: weeks on:24")]
        [InlineData(BookingRecurrenceType.Monthly, BookingRecurrenceSubType.EveryMonth, "value[3] everyvalue[18]:1:4")]
        [InlineData(BookingRecurrenceType.Never, BookingRecurrenceSubType.None, " every")]
        public void RecurrencePatternDescribesTheRepeat(BookingRecurrenceType type, BookingRecurrenceSubType subType, string pattern) {
            var booking = new RecurrenceBookingTelemetryModel { BookingRecurrenceType = type, BookingRecurrenceSubType = subType,
                SelectedDay = 4, SelectedWeek = 2, SelectedMonth = 1, RecursOnDays = new[] { DayOfWeek.Monday, DayOfWeek.Friday }, TimeSlotsCount = 6 };
            Assert.Equal($"recurrence pattern {pattern} with range value[0-7]|[8-10]:: end after occurrences|[11-20]::recurrence stops on 6",
                booking.GetRecurrencePattern());
        }
    }
}
