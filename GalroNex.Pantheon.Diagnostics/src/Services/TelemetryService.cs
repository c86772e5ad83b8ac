/*
 * Fans each telemetry call out to the providers registered through Init, which must run before any
 * other call except CreateTracker, or an ArgumentException is thrown. Calling Init again
 * initializes and appends more providers. Dispatch goes through TryAction, which swallows any
 * exception, so a provider that throws also stops the remaining providers for that call. An error
 * is sent twice: once as an error with the caller's properties, then as an exception event whose
 * properties add the trimmed stack trace, message and exception type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Monitoring.Constants;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;

namespace GalroNex.Pantheon.Diagnostics.Services
{
    public sealed class TelemetryService : ITelemetryService
    {
        /// <summary>
        /// Character cap for exception text in events; a 300-character stack trace is cut to its
        /// first 125 characters.
        /// </summary>
        private const int MaxStringLength = 125;

        /// <summary>
        /// Stays null until Init runs; EnsureInitialized treats null as "not initialized".
        /// </summary>
        private List<ITelemetryProvider> _providers;

        /// <summary>
        /// The CallerMemberName attribute fills callerMemberName with the calling member's name
        /// when the argument is omitted.
        /// </summary>
        public Tracker CreateTracker(string name, [CallerMemberName] string callerMemberName = "")
        {
            var telemetryData = new TelemetryData
            {
                Name = name,
                CallerMemberName = callerMemberName
            };
            var tracker = new Tracker(telemetryData, this);
            return tracker;
        }

        public void Init(IEnumerable<ITelemetryProvider> providers)
        {
            if (providers is null)
            {
                throw new ArgumentNullException(nameof(providers));
            }

            // Keeps providers from earlier Init calls and appends the new ones.
            _providers ??= new List<ITelemetryProvider>();

            foreach (var provider in providers)
            {
                // Each provider is initialized before it is added; if Initialize throws, the
                // exception leaves Init and providers already added stay registered.
                provider.Initialize();
                _providers.Add(provider);
            }
        }

        public void SetUserId(string userId)
        {
            EnsureInitialized();
            TryAction(provider => provider.SetUserId(userId));
        }

        public void SetUserProperties(Dictionary<string, string> properties)
        {
            EnsureInitialized();
            TryAction(provider => provider.SetUserProperties(properties));
        }

        public void SetDefaultProperties(Dictionary<string, string> properties)
        {
            EnsureInitialized();
            TryAction(provider => provider.SetDefaultProperties(properties));
        }

        public void SendEcommercePurchaseTelemetry(EcommerceDataTelemetryModel ecommerceData)
        {
            EnsureInitialized();
            TryAction(provider => provider.SendEcommercePurchaseTelemetry(ecommerceData));
        }

        public void SendEcommerceRefundTelemetry(EcommerceDataTelemetryModel ecommerceData)
        {
            EnsureInitialized();
            TryAction(provider => provider.SendEcommerceRefundTelemetry(ecommerceData));
        }

        public void TrackError(Exception exception)
        {

            TrackError(exception, new Dictionary<string, string>());
        }

        public void TrackError(Exception exception, Dictionary<string, string> properties)
        {
            EnsureInitialized();
            EnsurePropertiesExists(properties);

            // A copy, so the caller's dictionary does not get the exception keys. The initializer
            // uses Add, so a caller dictionary that already holds one of these keys throws
            // ArgumentException before any provider is called.
            var withExceptionProperties = new Dictionary<string, string>(properties)
            {
                { TelemetryEventsKey.StackTraceKey, TrimStringWhenError(exception.StackTrace) },
                { TelemetryEventsKey.TraceMessageKey, TrimStringWhenError(exception.Message) },
                { TelemetryEventsKey.ExceptionTypeKey, TrimStringWhenError(exception.GetType().ToString()) }
            };

            TryAction(provider =>
            {
                if (provider.CanTrackError)
                {
                    // Providers get the caller's original properties here, not the copy with
                    // exception details.
                    provider.TrackError(exception, properties);
                }
            });

            // A separate TryAction, so this pass runs even if the error pass stopped early on a
            // throwing provider.
            TryAction(provider =>
            {
                if (provider.CanTrackError)
                {
                    provider.TrackEvent(TelemetryEventsKey.ExceptionKey, withExceptionProperties);
                }
            });
        }

        public void TrackTraceEvent(string name)
        {
            TrackTraceEvent(name, new Dictionary<string, string>());
        }

        public void TrackTraceEvent(string name, Dictionary<string, string> properties)
        {
            EnsureInitialized();
            EnsurePropertiesExists(properties);

            TryAction(provider =>
            {
                if (provider.CanTrackTraceEvent)
                {
                    provider.TrackEvent(name, properties);
                }
            });
        }

        public void TrackAnalyticsEvent(string name, Dictionary<string, string> properties)
        {
            EnsureInitialized();
            EnsurePropertiesExists(properties);

            // No capability check: every provider receives analytics events, unlike trace events.
            TryAction(provider => provider.TrackEvent(name, properties));
        }

        private static void EnsurePropertiesExists(Dictionary<string, string> properties)
        {
            if (properties is null)
            {
                throw new ArgumentNullException(nameof(properties));
            }
        }

        private void EnsureInitialized()
        {
            if (_providers is null)
            {
                throw new ArgumentException(nameof(TelemetryService) + " was not initialized");
            }
        }

        private string TrimStringWhenError(string str)
        {
            // A null string makes the comparison false, so null is returned unchanged.
            if (str?.Length > MaxStringLength)
            {
                return str.Substring(0, MaxStringLength);
            }

            return str;
        }

        private void TryAction(Action<ITelemetryProvider> action)
        {
            try
            {
                // The try wraps the whole loop, so one throwing provider skips all providers after
                // it.
                foreach (var provider in _providers)
                {
                    action.Invoke(provider);
                }
            }
            catch (Exception)
            {
                //silent fail
            }
        }
    }
}
