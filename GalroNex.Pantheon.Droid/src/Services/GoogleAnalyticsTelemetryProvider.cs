/*
 * Implements the telemetry provider interface on Firebase Analytics. It covers user id and user
 * properties, default event parameters, named events, errors logged as events named after the
 * exception type, and e-commerce purchase and refund events. Each method fetches the
 * FirebaseAnalytics instance for the application context, so the class holds no state and
 * Initialize has nothing to do. String values are cut before they are sent: 36 characters for user
 * properties and 100 for event parameters. Event names pass through GetEventName, which sanitizes
 * them and caps them at 40.
 */
using Android.App;
using Android.OS;
using Firebase.Analytics;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using String = System.String;

namespace GalroNex.Pantheon.Droid.Services;

public class GoogleAnalyticsTelemetryProvider : ITelemetryProvider
{
    public GoogleAnalyticsTelemetryProvider()
    {
    }

    public string Name => "FirebaseAnalytics";

    public bool CanTrackError => false;

    public bool CanTrackTraceEvent => false;

    public void Initialize()
    {
    }

    public void SetUserId(string userId)
    {
        var firebaseAnalytics = FirebaseAnalytics.GetInstance(Application.Context);
        firebaseAnalytics.SetUserId(userId);
    }

    public void SetUserProperties(Dictionary<string, string> properties)
    {
        var firebaseAnalytics = FirebaseAnalytics.GetInstance(Application.Context);
        if (properties != null)
        {
            foreach (var property in properties)
            {
                // A null value stays null because the null-conditional call skips Substring. Any
                // other value keeps at most 36 characters, so a 50-character value is sent as its
                // first 36.
                firebaseAnalytics.SetUserProperty(property.Key, property.Value?.Substring(0, Math.Min(36, property.Value.Length)));
            }
        }
    }

    public void SetDefaultProperties(Dictionary<string, string> properties)
    {
        var firebaseAnalytics = FirebaseAnalytics.GetInstance(Application.Context);
        if (properties != null)
        {
            // All properties go into one bundle, which Firebase adds to every event logged
            // afterwards. A null dictionary leaves the current defaults unchanged.
            var eventBundle = new Bundle();
            foreach (var property in properties)
            {
                eventBundle.PutString(property.Key, property.Value?.Substring(0, Math.Min(100, property.Value.Length)));
            }

            firebaseAnalytics.SetDefaultEventParameters(eventBundle);
        }
    }

    public void TrackError(Exception ex, Dictionary<string, string> properties)
    {
        var firebaseAnalytics = FirebaseAnalytics.GetInstance(Application.Context);

        // This stays null when there are no properties, so the event is logged without parameters.
        Bundle eventBundle = null;

        if (properties != null)
        {
            eventBundle = new Bundle();

            foreach (var property in properties)
            {
                eventBundle.PutString(property.Key, property.Value?.Substring(0, Math.Min(100, property.Value.Length)));
            }
        }

        // The event is named after the exception's full type name, for example
        // System.InvalidOperationException becomes System_InvalidOperationException. The exception
        // message and stack trace are not sent.
        firebaseAnalytics.LogEvent(GetEventName(ex.GetType().ToString()), eventBundle);
    }

    public void TrackEvent(string eventName, Dictionary<string, string> properties)
    {
        var firebaseAnalytics = FirebaseAnalytics.GetInstance(Application.Context);

        Bundle eventBundle = null;

        if (properties != null)
        {
            eventBundle = new Bundle();

            foreach (var property in properties)
            {
                eventBundle.PutString(property.Key, property.Value?.Substring(0, Math.Min(100, property.Value.Length)));
            }
        }

        // A null or blank eventName is still logged, under the name "unknown".
        firebaseAnalytics.LogEvent(GetEventName(eventName), eventBundle);
    }

    /// <summary>
    /// A null or whitespace name becomes "unknown". Otherwise each run of characters other than
    /// ASCII letters, digits and underscore becomes a single underscore, and the result is cut to
    /// 40 characters. For example, "Lock opened!" becomes "Lock_opened_".
    /// </summary>
    private string GetEventName(string eventName)
    {
        if (String.IsNullOrWhiteSpace(eventName))
            return "unknown";

        eventName = System.Text.RegularExpressions.Regex.Replace(eventName, "[^a-zA-Z0-9_]+", "_", System.Text.RegularExpressions.RegexOptions.Compiled);
        return eventName.Substring(0, Math.Min(40, eventName.Length));
    }

    public void SendEcommercePurchaseTelemetry(EcommerceDataTelemetryModel ecommerceData)
    {
        SetEcommerceData(ecommerceData, FirebaseAnalytics.Event.Purchase);
    }

    public void SendEcommerceRefundTelemetry(EcommerceDataTelemetryModel ecommerceData)
    {
        SetEcommerceData(ecommerceData, FirebaseAnalytics.Event.Refund);
    }

    /// <summary>
    /// These helpers leave a field out of the bundle when it is null or empty, instead of sending
    /// an empty value.
    /// </summary>
    private static void PutStringParameter(Bundle parameters, String key, String value)
    {
        if (!String.IsNullOrEmpty(value))
            parameters.PutString(key, value);
    }

    private static void PutDoubleParameter(Bundle parameters, String key, decimal? value)
    {
        // Bundle has no decimal type, so the amount is sent as a double.
        if (value.HasValue)
            parameters.PutDouble(key, (double)value.Value);
    }

    private static void PutIntParameter(Bundle parameters, String key, int? value)
    {
        if (value.HasValue)
            parameters.PutInt(key, value.Value);
    }

    /// <summary>
    /// Shared by purchase and refund. The event name is also stored under an "event" parameter, and
    /// a null model logs the event with no parameters at all.
    /// </summary>
    private void SetEcommerceData(EcommerceDataTelemetryModel ecommerceData, string eventName)
    {
        var firebaseAnalytics = FirebaseAnalytics.GetInstance(Application.Context);

        Bundle eventBundle = null;

        if (ecommerceData != null)
        {
            eventBundle = new Bundle();

            eventBundle.PutString("event", eventName);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.Currency, ecommerceData.Currency);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.Tax, ecommerceData.Tax);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.TransactionId, ecommerceData.TransactionId);
            PutDoubleParameter(eventBundle, FirebaseAnalytics.Param.Value, ecommerceData.Value);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.Coupon, ecommerceData.Coupon);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.Shipping, ecommerceData.Shipping);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.Affiliation, ecommerceData.Affiliation);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.ItemBrand, ecommerceData.ItemBrand);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.ItemCategory, ecommerceData.ItemCategory);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.ItemCategory2, ecommerceData.ItemCategory2);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.ItemCategory3, ecommerceData.ItemCategory3);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.ItemCategory4, ecommerceData.ItemCategory4);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.ItemCategory5, ecommerceData.ItemCategory5);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.ItemId, ecommerceData.ItemId);
            PutStringParameter(eventBundle, FirebaseAnalytics.Param.ItemName, ecommerceData.ItemName);
            PutDoubleParameter(eventBundle, FirebaseAnalytics.Param.Price, ecommerceData.Price);
            PutIntParameter(eventBundle, FirebaseAnalytics.Param.Quantity, ecommerceData.Quantity);
        }

        // The Firebase event constants also pass through GetEventName, which applies the same
        // sanitizing and 40-character cap as for any other name.
        firebaseAnalytics.LogEvent(GetEventName(eventName), eventBundle);
    }
}
