/*
 * Takes its providers through Init and offers the same user, property and e-commerce calls as
 * ITelemetryProvider. It adds separate trace and analytics event calls and a factory for Tracker
 * objects. Properties are string-to-string dictionaries throughout.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;

namespace GalroNex.Pantheon.Diagnostics.Abstractions
{
    public interface ITelemetryService
    {
        void Init(IEnumerable<ITelemetryProvider> providers);

        /// <summary>
        /// When callerMemberName is omitted, the compiler fills in the name of the calling method
        /// or property.
        /// </summary>
        Tracker CreateTracker(string name, [CallerMemberName] string callerMemberName = "");

        void TrackTraceEvent(string name);

        /// <summary>
        /// The overload without properties lets a trace event carry only its name.
        /// </summary>
        void TrackTraceEvent(string name, Dictionary<string, string> properties);

        void TrackAnalyticsEvent(string name, Dictionary<string, string> properties);

        void TrackError(Exception exception);

        void TrackError(Exception exception, Dictionary<string, string> properties);

        void SetUserId(string userId);

        void SetUserProperties(Dictionary<string, string> properties);

        void SetDefaultProperties(Dictionary<string, string> properties);

        void SendEcommercePurchaseTelemetry(EcommerceDataTelemetryModel ecommerceData);

        void SendEcommerceRefundTelemetry(EcommerceDataTelemetryModel ecommerceData);
    }
}
