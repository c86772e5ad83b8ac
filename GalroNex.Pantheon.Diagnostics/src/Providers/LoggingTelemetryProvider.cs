/*
 * Writes every telemetry call to the logging service instead of sending it to a backend, tagging
 * each entry with this provider's name. Property dictionaries are flattened into "key=value" pairs
 * joined by "; ". Default properties are handled exactly like user properties, and nothing is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;

namespace GalroNex.Pantheon.Diagnostics.Providers
{
    public sealed class LoggingTelemetryProvider : ITelemetryProvider
    {
        private readonly ILoggingService _loggingService;

        public LoggingTelemetryProvider(ILoggingService loggingService)
        {
            _loggingService = loggingService;
        }

        public string Name => nameof(LoggingTelemetryProvider);

        public bool CanTrackError => true;

        public bool CanTrackTraceEvent => true;

        public void Initialize()
        {
            _loggingService.Trace("Initializing", Name);
        }

        public void SetUserId(string userId)
        {
            _loggingService.Info($"Trying to set UserId {userId}", false, Name);
        }

        public void SetUserProperties(Dictionary<string, string> properties)
        {
            // The method start and end entries bracket one Info entry per property, so a log
            // reader can group them.
            _loggingService.LogMethodStart(null, Name, nameof(SetUserProperties));

            // A null dictionary makes the foreach throw NullReferenceException.
            foreach (var prop in properties)
            {
                _loggingService.Info($"{prop.Key}: {prop.Value}", false, Name);
            }

            _loggingService.LogMethodEnd(null, Name, nameof(SetUserProperties));
        }

        public void SetDefaultProperties(Dictionary<string, string> properties)
        {
            SetUserProperties(properties);
        }

        public void SendEcommercePurchaseTelemetry(EcommerceDataTelemetryModel ecommerceData)
        {
            // The model is written through its ToString result after a label line.
            _loggingService.Info($"{"Purchase details"}:{Environment.NewLine}{ecommerceData}", false, Name);
        }

        public void SendEcommerceRefundTelemetry(EcommerceDataTelemetryModel ecommerceData)
        {
            _loggingService.Info($"{"Refund details"}:{Environment.NewLine}{ecommerceData}", false, Name);
        }

        public void TrackError(Exception ex, Dictionary<string, string> properties)
        {
            // e.g. {a:1, b:2} becomes "a=1; b=2"; an empty dictionary gives an empty string.
            var defaultProperties = string.Join("; ", properties.Select(x => x.Key + "=" + x.Value));
            _loggingService.Error
            (
                ex,
                $"Error!{Environment.NewLine}Properties:{Environment.NewLine}{defaultProperties}",
                Name
            );
        }

        public void TrackEvent(string eventName, Dictionary<string, string> properties)
        {
            // Uses the same flattening as TrackError but logs at info level.
            var defaultProperties = string.Join("; ", properties.Select(x => x.Key + "=" + x.Value));
            _loggingService.Info
            (
                $"TELEMETRY_EVENT{Environment.NewLine}Properties:{Environment.NewLine}{defaultProperties}",
                false,
                Name
            );
        }
    }
}
