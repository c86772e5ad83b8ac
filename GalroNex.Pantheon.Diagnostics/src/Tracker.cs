using System;
using System.Diagnostics;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;

namespace GalroNex.Pantheon.Diagnostics
{
    /// <summary>
    /// Responsible for tracking the execution time of actions.
    /// </summary>
    public sealed class Tracker : IDisposable
    {
        /// <summary>
        /// Starts in the constructor, so the measured time covers the tracker's whole lifetime
        /// until Dispose.
        /// </summary>
        private readonly Stopwatch _measurementTimer;
        private readonly ITelemetryService _telemetryService;
        private readonly TelemetryData _telemetryData;

        public Tracker(TelemetryData telemetryData, ITelemetryService telemetryService)
        {
            // The telemetry data is required; the telemetry service is stored without a null
            // check.
            _telemetryData = telemetryData ?? throw new ArgumentNullException(da.dj.a());
            _telemetryService = telemetryService;
            _measurementTimer = new Stopwatch();
            _measurementTimer.Start();
        }

        /// <summary>
        /// Keep track of the measured time and event.
        /// </summary>
        public TelemetryData TelemetryData => _telemetryData;

        /// <summary>
        /// Make sure the stopwatch stops and track the time.
        /// </summary>
        public void Dispose()
        {
            // Disposing is what reports the event, so a using block times the action it wraps.
            TrackTime();
        }

        /// <summary>
        /// Set an exception as the result of a traceable action.
        /// </summary>
        public void SetException(Exception ex)
        {
            TelemetryData.IsSuccessful = false;
            TelemetryData.Exception = ex;
        }

        /// <summary>
        /// When no telemetry data was provided initially, set some parts of
        /// TelemetryData later on.
        /// </summary>
        public void SetTelemetryData(string from = null, string to = null, string viewModel = null)
        {
            // Null arguments leave the existing values untouched, so callers can set one field at
            // a time.
            if (from is not null)
            {
                TelemetryData.From = from;
            }

            if (to is not null)
            {
                TelemetryData.To = to;
            }

            if (viewModel is not null)
            {
                TelemetryData.ViewModel = viewModel;
            }
        }

        private void TrackTime()
        {
            // Duration is read before stopping; the difference is negligible but the order keeps
            // the read inside the measured span.
            TelemetryData.Duration = _measurementTimer.ElapsedMilliseconds;
            _measurementTimer.Stop();

            // Reporting failures are swallowed so that disposing never throws out of the caller's
            // using block.
            try
            {
                _telemetryService.TrackTraceEvent(TelemetryData.Name, TelemetryData.ToDictionary());
            }
            catch
            {
                // ignored
            }
        }
    }
}
