/*
 * One analytics back end among those handed to ITelemetryService.Init. It is initialized, and its
 * CanTrackError and CanTrackTraceEvent flags report whether it accepts errors and trace events. It
 * then receives events, errors, user identity and properties, default properties, and e-commerce
 * purchases and refunds.
 */
using System;
using System.Collections.Generic;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;

namespace GalroNex.Pantheon.Diagnostics.Abstractions
{
    public interface ITelemetryProvider
    {
        string Name { get; }

        void Initialize();

        bool CanTrackError { get; }

        bool CanTrackTraceEvent { get; }

        void TrackEvent(string eventName, Dictionary<string, string> properties);

        void TrackError(Exception ex, Dictionary<string, string> properties);

        void SetUserId(string userId);

        void SetUserProperties(Dictionary<string, string> properties);

        void SetDefaultProperties(Dictionary<string, string> properties);

        void SendEcommercePurchaseTelemetry(EcommerceDataTelemetryModel ecommerceData);

        void SendEcommerceRefundTelemetry(EcommerceDataTelemetryModel ecommerceData);
    }
}
