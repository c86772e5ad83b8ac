/*
 * Flattens a navigation telemetry record into a string dictionary. It combines the caller-set
 * values with constant category and interaction flags, and it adds an exception entry only when
 * one is present.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Diagnostics.Monitoring.Models
{
    public sealed class TelemetryData
    {
        private const string EventCategoryKey = "event_category";
        private const string EventActionKey = "event_action";
        private const string EventLabelKey = "event_label";
        private const string EventNonInteractionKey = "event_non_interaction";
        private const string ReferringKey = "referring_screen";
        private const string DestinationScreenKey = "destination_screen";
        private const string CallerKey = "caller_member_name";
        private const string DurationKey = "duration";
        private const string IsSuccessfullKey = "is_successful";
        private const string ViewModelKey = "view_model";

        public string Name { get; set; }
        public string CallerMemberName { get; set; }
        public double Duration { get; set; }
        /// <summary>
        /// Defaults to success, so a record reports failure only when this is set to false.
        /// </summary>
        public bool IsSuccessful { get; set; } = true;
        public string ViewModel { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public Exception Exception { get; set; }

        public Dictionary<string, string> ToDictionary()
        {
            // Every key is a distinct constant, so the collection initializer's Add calls cannot
            // collide. A null From or To becomes "UNKNOWN". For example, From = "Home" and To =
            // null give event_action "NAVIGATE from Home", event_label "NAVIGATE to UNKNOWN" and
            // destination_screen "UNKNOWN". CallerMemberName and ViewModel may be stored as null
            // values.
            var dictionary = new Dictionary<string, string>
            {
                {                           CallerKey,                CallerMemberName                },
                {                         DurationKey,               Duration.ToString()},
                {                 IsSuccessfullKey,               IsSuccessful.ToString()},
                {                  ViewModelKey,                  ViewModel                },
                {                EventCategoryKey,                         "navigation"},
                {                   EventActionKey,     "NAVIGATE from " + (From ?? "UNKNOWN")},
                {                      EventLabelKey,       "NAVIGATE to " + (To ?? "UNKNOWN")},
                {   EventNonInteractionKey,                                     "true"},
                {                  ReferringKey,      From ?? "UNKNOWN" ?? "NULL" },
                { DestinationScreenKey,        To ?? "UNKNOWN" ?? "NULL" }
            };

            // Leaving the "exception" key out when there is no exception lets consumers treat its
            // presence as a failure marker.
            if (Exception != null)
            {
                dictionary.Add("exception", Exception?.ToString());
            }

            return dictionary;
        }
    }
}
