/*
 * Sends events and errors to App Center Analytics and Crashes, adding a shared set of default
 * properties to each payload. Initialize starts App Center only when an app secret is configured,
 * registers the log file as an attachment for crash reports, and starts a background check that
 * reports the previous session's crash as an event. SetUserProperties and SetDefaultProperties
 * both feed the same default-property dictionary, which TrackEvent and TrackError then merge into
 * the caller's properties. The ecommerce methods do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using GalroNex.Pantheon.Configuration.Core;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Events;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;

namespace GalroNex.Pantheon.Diagnostics.Providers
{
    public sealed class AppCenterTelemetryProvider : ITelemetryProvider
    {
        private readonly IConfiguration _configuration;
        private readonly ILoggerConfiguration _loggerConfiguration;
        /// <summary>
        /// Default properties gathered by UpdateDefaultProperties and added to every outgoing event
        /// and error that lacks those keys.
        /// </summary>
        private readonly Dictionary<string, string> _defaultProperties = new Dictionary<string, string>();

        public AppCenterTelemetryProvider
        (
            IConfiguration configuration,
            ILoggerConfiguration loggerConfiguration
        )
        {
            _configuration = configuration;
            _loggerConfiguration = loggerConfiguration;
        }

        public string Name => nameof(AppCenterTelemetryProvider);

        public bool CanTrackError => true;

        public bool CanTrackTraceEvent => true;

        public void Initialize()
        {
            var appSecret = _configuration.GetString(DiagnosticsConfiguration.AppCenterAppSecretKey);

            if (!string.IsNullOrEmpty(appSecret))
            {
                AppCenter.Start
                (
                    appSecret,
                    typeof(Analytics),
                    typeof(Crashes)
                );

                AttachLogFileWhenErrorIsCaught(_loggerConfiguration);
            }

            // Runs whether or not App Center was started, and is not awaited, so Initialize
            // returns before the previous-session check finishes.
            Task.Run(TrackCrash);
        }

        private static void AttachLogFileWhenErrorIsCaught(ILoggerConfiguration loggerConfiguration)
        {
            // The lambda reads the log file content when a report asks for attachments, not at
            // registration, so the attachment holds the log as it is at that moment.
            Crashes.GetErrorAttachments = errorReport => new[]
            {
                ErrorAttachmentLog.AttachmentWithBinary(
                    loggerConfiguration.GetLogFileContent(),
                    FrameworkConstants.LogFileName,
                    FrameworkConstants.LogMimeType)
            };
        }

        public void TrackEvent(string eventName, Dictionary<string, string> properties)
        {
            // AddDefaultProperties adds the defaults to the caller's own dictionary, so the caller
            // sees the extra keys afterwards.
            Analytics.TrackEvent(eventName, AddDefaultProperties(properties));
        }

        public void TrackError(Exception ex, Dictionary<string, string> properties)
        {
            // Attachments come from the logger configuration for this particular exception,
            // separate from the crash-time log-file attachment registered in Initialize.
            var attachments = _loggerConfiguration.GetErrorLogs(ex);
            Crashes.TrackError(ex, AddDefaultProperties(properties), attachments);
        }

        public void SetUserId(string userId)
        {
            AppCenter.SetUserId(userId);
        }

        public void SetUserProperties(Dictionary<string, string> properties)
        {
            UpdateDefaultProperties(properties);
        }

        public void SetDefaultProperties(Dictionary<string, string> properties)
        {
            UpdateDefaultProperties(properties);
        }

        public void SendEcommercePurchaseTelemetry(EcommerceDataTelemetryModel ecommerceData)
        {
        }

        public void SendEcommerceRefundTelemetry(EcommerceDataTelemetryModel ecommerceData)
        {
        }

        private void UpdateDefaultProperties(Dictionary<string, string> properties)
        {
            if (properties != null)
            {
                foreach (var prop in properties)
                {
                    // Adds a new key, or overwrites an existing one when the value differs; e.g.
                    // defaults {env:dev} with {env:prod, lang:en} become {env:prod, lang:en}.
                    if (!_defaultProperties.TryGetValue(prop.Key, out var value))
                    {
                        _defaultProperties.Add(prop.Key, prop.Value);
                    }
                    else if (value != prop.Value)
                    {
                        _defaultProperties[prop.Key] = prop.Value;
                    }
                }
            }
        }

        private Dictionary<string, string> AddDefaultProperties(Dictionary<string, string> properties)
        {
            // Caller values win: only default keys missing from properties are added, e.g.
            // defaults {a:1, b:2} with {a:9} give {a:9, b:2}.
            foreach (var prop in _defaultProperties.Where(prop => !properties.ContainsKey(prop.Key)))
                properties.Add(prop.Key, prop.Value);

            return properties;
        }

        private async Task TrackCrash()
        {
            // Nothing is reported unless the previous session ended in a crash.
            if (await Crashes.HasCrashedInLastSessionAsync())
            {
                var lastSessionCrash = await Crashes.GetLastSessionCrashReportAsync();

                var model = new CrashEvent
                {
                    DeviceModel = lastSessionCrash.Device.Model,
                    HadMemoryWarning = await Crashes.HasReceivedMemoryWarningInLastSessionAsync(),
                    DateTimeOccurred = lastSessionCrash.AppErrorTime,
                    DateTimeSessionStarted = lastSessionCrash.AppStartTime,
                    StackTrace = lastSessionCrash.StackTrace
                };

                TrackEvent(model.Name, AddDefaultProperties(model.Properties));
            }
        }
    }
}
