/*
 * Records one timed operation or navigation step and flattens it into string key/value pairs
 * through ToDictionary, adding fixed framework and version entries and including the exception
 * text only when an exception is set.
 */
using System;
using System.Collections.Generic;

namespace GalroNex.Pantheon.Diagnostics.Data
{
    public class TelemetryData
    {
        public string Name { get; set; }
        public string CallerMemberName { get; set; }
        public double Duration { get; set; }
        /// <summary>
        /// Defaults to true, so an instance that is never marked as failed reports IsSuccessful as
        /// True.
        /// </summary>
        public bool IsSuccessful { get; set; } = true;
        public string ViewModel { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public Exception Exception { get; set; }

        public Dictionary<string, string> ToDictionary()
        {
            // A null From or To is written as the text NULL, both inside the Navigation entries
            // and in the plain from and to keys. Duration.ToString uses the current culture.
            var returnValue = new Dictionary<string, string>
                                  {
                                      { $"CallerMemberName", CallerMemberName },
                                      { $"Duration", Duration.ToString() },
                                      { "IsSuccessful", $"{IsSuccessful}" },
                                      { $"ViewModel", ViewModel },
                                      { "Framework", "Xamarin" },
                                      { $"Navigation", "Navigation: From " + (From ?? "NULL") },
                                      { "NavigationTo", "Navigation: To " + (To ?? "NULL") },
                                      { "IUI_Version", "1.0.0.0" },
                                      { "from", From ?? "NULL" },
                                      { "to", To ?? "NULL" }
                                  };

            // Added after the initializer, so the exception key is present only when an exception
            // is set, and its value is the exception's ToString text.
            if (Exception != null)
            {
                returnValue.Add("exception", $"{Exception}");
            }
            return returnValue;
        }
    }
}
