// Part of the host stand-in for the phone/Android head: the head's analytics provider, recording what it would send.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;

namespace Host
{
    public sealed class TelemetryEvent
    {
        public TelemetryEvent(string name, Dictionary<string, string> parameters)
        {
            Name = name;
            Parameters = parameters;
        }

        public string Name { get; }

        /// <summary>Null when the event was logged without parameters.</summary>
        public Dictionary<string, string> Parameters { get; }

        public override string ToString() => Parameters == null ? Name : Name + " " + string.Join(", ", Parameters.Select(p => p.Key + "=" + p.Value));
    }

    /// <summary>
    /// Like the head's analytics provider: event names made of letters, digits and underscores (at
    /// most 40), parameter values cut to 100 characters, user properties to 36; errors and trace
    /// events are not its to track.
    /// </summary>
    public sealed class AnalyticsTelemetryProvider : ITelemetryProvider
    {
        public static List<TelemetryEvent> Events { get; } = new List<TelemetryEvent>();

        public static string UserId { get; private set; }

        public static Dictionary<string, string> UserProperties { get; } = new Dictionary<string, string>();

        public static Dictionary<string, string> DefaultProperties { get; private set; } = new Dictionary<string, string>();

        public string Name => "FirebaseAnalytics";

        public bool CanTrackError => false;

        public bool CanTrackTraceEvent => false;

        public void Initialize()
        {
        }

        public void SetUserId(string userId) => UserId = userId;

        public void SetUserProperties(Dictionary<string, string> properties)
        {
            if (properties == null) return;
            lock (UserProperties)
                foreach (var property in properties)
                    UserProperties[property.Key] = Cut(property.Value, 36);
        }

        public void SetDefaultProperties(Dictionary<string, string> properties)
        {
            if (properties != null) DefaultProperties = Parameters(properties);
        }

        public void TrackEvent(string eventName, Dictionary<string, string> properties) => Log(EventName(eventName), Parameters(properties));

        public void TrackError(Exception ex, Dictionary<string, string> properties) => Log(EventName(ex.GetType().ToString()), Parameters(properties));

        public void SendEcommercePurchaseTelemetry(EcommerceDataTelemetryModel ecommerceData) => LogEcommerce("purchase", ecommerceData);

        public void SendEcommerceRefundTelemetry(EcommerceDataTelemetryModel ecommerceData) => LogEcommerce("refund", ecommerceData);

        void LogEcommerce(string eventName, EcommerceDataTelemetryModel data)
        {
            Dictionary<string, string> parameters = null;
            if (data != null)
            {
                parameters = new Dictionary<string, string> { ["event"] = eventName };
                void Put(string key, object value)
                {
                    if (value != null && !(value is string s && s.Length == 0)) parameters[key] = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                }
                Put("currency", data.Currency);
                Put("tax", data.Tax);
                Put("transaction_id", data.TransactionId);
                Put("value", data.Value);
                Put("coupon", data.Coupon);
                Put("shipping", data.Shipping);
                Put("affiliation", data.Affiliation);
                Put("item_brand", data.ItemBrand);
                Put("item_category", data.ItemCategory);
                Put("item_category2", data.ItemCategory2);
                Put("item_category3", data.ItemCategory3);
                Put("item_category4", data.ItemCategory4);
                Put("item_category5", data.ItemCategory5);
                Put("item_id", data.ItemId);
                Put("item_name", data.ItemName);
                Put("price", data.Price);
                Put("quantity", data.Quantity);
            }
            Log(eventName, parameters);
        }

        static void Log(string name, Dictionary<string, string> parameters)
        {
            lock (Events)
                Events.Add(new TelemetryEvent(name, parameters));
        }

        static Dictionary<string, string> Parameters(Dictionary<string, string> properties) =>
            properties?.ToDictionary(p => p.Key, p => Cut(p.Value, 100));

        static string Cut(string value, int length) => value?.Substring(0, Math.Min(length, value.Length));

        static string EventName(string eventName)
        {
            if (string.IsNullOrWhiteSpace(eventName)) return "unknown";
            return Cut(Regex.Replace(eventName, "[^a-zA-Z0-9_]+", "_"), 40);
        }
    }
}
