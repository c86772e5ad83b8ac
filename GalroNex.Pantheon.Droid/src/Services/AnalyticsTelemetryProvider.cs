/*
 * Sends app telemetry to Firebase Analytics: the user id, user properties, generic events, errors
 * logged as events named after the exception type, and a purchase event built from ecommerce data.
 * Every method fetches the FirebaseAnalytics instance for the application context itself, so no
 * state is held between calls. Event names pass through GetEventName, user property values are cut
 * to 36 characters and generic event parameters to 100.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.OS;
using Firebase.Analytics;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Data;
using Xamarin.Essentials;

namespace GalroNex.Pantheon.Droid.Services
{
    public class AnalyticsTelemetryProvider : ITelemetryProvider
    {
        public AnalyticsTelemetryProvider()
        {
        }

        public string Name => "FirebaseAnalytics";

        /// <summary>
        /// Nothing to set up; each call obtains the analytics instance on demand.
        /// </summary>
        public void Initialize()
        {
        }

        public void SetUserId(string userId)
        {
            var analytics = FirebaseAnalytics.GetInstance(Application.Context);
            analytics.SetUserId(userId);
        }

        public void SetUserProperties(Dictionary<string, string> properties)
        {
            var analytics = FirebaseAnalytics.GetInstance(Application.Context);
            if (properties is not null)
            {
                foreach (var property in properties)
                {
                    // The null-conditional skips Substring and its arguments for a null value, so
                    // null is passed on; a 50-character value is cut to its first 36.
                    analytics.SetUserProperty(property.Key, property.Value?.Substring(0, Math.Min(36, property.Value.Length)));
                }
            }
        }

        public void TrackError(Exception ex, Dictionary<string, string> properties)
        {
            var analytics = FirebaseAnalytics.GetInstance(Application.Context);
            // Parameters stay null when no properties are given, and LogEvent receives that null.
            Bundle parameters = null;
            if (properties is not null)
            {
                parameters = new Bundle();
                foreach (var property in properties)
                {
                    // Parameter values are capped at 100 characters; null values are stored as
                    // null.
                    parameters.PutString(property.Key, property.Value?.Substring(0, Math.Min(100, property.Value.Length)));
                }
            }
            // The event name is the exception's full type name, so System.NullReferenceException
            // becomes System_NullReferenceException.
            analytics.LogEvent(this.GetEventName(ex.GetType().ToString()), parameters);
        }

        public void TrackEvent(string eventName, Dictionary<string, string> properties)
        {
            var analytics = FirebaseAnalytics.GetInstance(Application.Context);
            Bundle parameters = null;
            if (properties is not null)
            {
                parameters = new Bundle();
                foreach (var property in properties)
                {
                    // Same 100-character cap and null handling as TrackError.
                    parameters.PutString(property.Key, property.Value?.Substring(0, Math.Min(100, property.Value.Length)));
                }
            }
            analytics.LogEvent(this.GetEventName(eventName), parameters);
        }

        /// <summary>
        /// Turns any text into an event name of letters, digits and underscores only, at most 40
        /// characters long.
        /// </summary>
        private string GetEventName(string eventName)
        {
            // Null, empty or whitespace-only names all map to "unknown".
            if (string.IsNullOrWhiteSpace(eventName))
            {
                return "unknown";
            }
            else
            {
                // Each run of other characters becomes one underscore, so "Booking confirmed!"
                // gives "Booking_confirmed_"; a 50-character result is then cut to 40.
                eventName = Regex.Replace(eventName, @"[^a-zA-Z0-9_]+", "_", RegexOptions.Compiled);
                return eventName.Substring(0, Math.Min(40, eventName.Length));
            }
        }

        public void TrackEcommerceEvent(EcommerceData ecommerceData)
        {
            var analytics = FirebaseAnalytics.GetInstance(Application.Context);
            Bundle parameters = null;
            // A null ecommerceData still logs a purchase event, with null parameters.
            if (ecommerceData is not null)
            {
                parameters = new Bundle();
                // Only this key is always present; every other field is added just when it has a
                // value.
                parameters.PutString("event", "purchase");
                PutStringParameter(parameters, "currency", ecommerceData.Currency);
                PutStringParameter(parameters, "tax", ecommerceData.Tax);
                PutStringParameter(parameters, "transaction_id", ecommerceData.Transaction_id);
                PutDoubleParameter(parameters, "value", ecommerceData.Value);
                PutStringParameter(parameters, "booking_purchase_order", ecommerceData.Booking_purchase_order);
                PutStringParameter(parameters, "booking_total_excl_vat", ecommerceData.Booking_total_excl_vat);
                PutStringParameter(parameters, "booking_total_incl_vat", ecommerceData.Booking_total_incl_vat);
                PutStringParameter(parameters, "payment_method", ecommerceData.Payment_method);

                PutStringParameter(parameters, "item_brand", ecommerceData.Item_brand);
                PutStringParameter(parameters, "item_category", ecommerceData.Item_category);
                PutStringParameter(parameters, "item_id", ecommerceData.Item_id);
                PutStringParameter(parameters, "item_name", ecommerceData.Item_name);
                PutDoubleParameter(parameters, "price", ecommerceData.Price);
                PutIntParameter(parameters, "quantity", ecommerceData.Quantity);
                PutStringParameter(parameters, "booking_reference", ecommerceData.Booking_reference);
                PutStringParameter(parameters, "centre_booking_date", ecommerceData.Centre_booking_date);
                PutStringParameter(parameters, "centre_brand", ecommerceData.Centre_brand);
                PutStringParameter(parameters, "centre_city", ecommerceData.Centre_city);
                PutStringParameter(parameters, "centre_cost", ecommerceData.Centre_cost);
                PutStringParameter(parameters, "centre_country", ecommerceData.Centre_country);
                PutStringParameter(parameters, "centre_meeting_room_type", ecommerceData.Centre_meeting_room_type);
                PutStringParameter(parameters, "centre_name", ecommerceData.Centre_name);
                PutStringParameter(parameters, "centre_room_capacity", ecommerceData.Centre_room_capacity);
                PutStringParameter(parameters, "centre_room_id", ecommerceData.Centre_room_id);
                PutDoubleParameter(parameters, "discount", ecommerceData.Discount);
                PutStringParameter(parameters, "plan", ecommerceData.Plan);
                PutStringParameter(parameters, "recurring_type", ecommerceData.Recurring_type);
                PutStringParameter(parameters, "room_configuration", ecommerceData.Room_configuration);
                PutStringParameter(parameters, "special_requirements", ecommerceData.Special_requirements);
            }
            // Logged under Firebase's predefined purchase event name rather than through
            // GetEventName, and these values are not length-capped.
            analytics.LogEvent(FirebaseAnalytics.Event.Purchase, parameters);
        }

        private static void PutStringParameter(Bundle parameters, string key, string value)
        {
            // Null or empty strings are left out of the bundle instead of being stored as empty.
            if (!string.IsNullOrEmpty(value))
            {
                parameters.PutString(key, value);
            }
        }

        private static void PutDoubleParameter(Bundle parameters, string key, decimal? value)
        {
            if (value != null)
            {
                // Decimal amounts are stored as double, which can round values with more
                // significant digits than a double holds; null amounts are omitted.
                parameters.PutDouble(key, (double)value.Value);
            }
        }

        /// <summary>
        /// Like the other helpers, a null value adds no key.
        /// </summary>
        private static void PutIntParameter(Bundle parameters, string key, int? value)
        {
            if (value != null)
            {
                parameters.PutInt(key, value.Value);
            }
        }
    }
}
