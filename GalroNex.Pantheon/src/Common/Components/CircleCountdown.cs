/*
 * Draws a filled pie wedge that shrinks clockwise from the top as a repeating countdown runs, and
 * fires bound async commands near the end and at the end of each cycle. Setting IsStarted to true
 * restarts a stopwatch and starts a UI timer. Each tick works out the fraction of the current
 * cycle from the stopwatch, may run the threshold and completion commands once per cycle, and
 * requests a repaint. OnPaintSurface then draws the wedge from that shared progress value. Setting
 * IsStarted to false, directly or through Dispose, resets the stopwatch and ends the timer on its
 * next tick.
 */
using System;
using System.Diagnostics;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Common.Utils;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed class CircleCountdown : SKCanvasView, IDisposable
    {
        #region Circle Duration : BindableProperty
        /// <summary>
        /// Duration is in seconds. Its change callback keeps _durationMilliseconds in step, because
        /// the timer works only in milliseconds.
        /// </summary>
        public static readonly BindableProperty DurationProperty =
            BindableProperty.Create("Duration",
                                    typeof(int),
                                    typeof(CircleCountdown),
                                    30,
                                    BindingMode.OneWay,
                                    null,
                                    OnDurationPropertyChanged);
        #endregion

        #region IsStarted : BindableProperty
        public static readonly BindableProperty IsStartedProperty =
            BindableProperty.Create("IsStarted",
                                    typeof(bool),
                                    typeof(CircleCountdown),
                                    defaultBindingMode: BindingMode.OneWay,
                                    propertyChanged: OnIsStartedPropertyChanged);
        #endregion

        #region Command Threshold : BindableProperty
        /// <summary>
        /// Seconds before the end of a cycle at which ThresholdCommand runs. 0 puts it at the same
        /// moment as CompletedCommand.
        /// </summary>
        public static readonly BindableProperty CommandThresholdProperty =
             BindableProperty.Create("CommandThreshold",
                                    typeof(float),
                                    typeof(CircleCountdown),
                                    0f,
                                    BindingMode.OneWay);
        #endregion

        #region Threshold Command : BindableProperty
        public static readonly BindableProperty ThresholdCommandProperty =
            BindableProperty.Create("ThresholdCommand",
                                    typeof(IAsyncCommand),
                                    typeof(CircleCountdown),
                                    defaultValue: null,
                                    defaultBindingMode: BindingMode.OneWay);
        #endregion

        #region Command Completed : BindableProperty
        public static readonly BindableProperty CompletedCommandProperty =
            BindableProperty.Create("CompletedCommand",
                                    typeof(IAsyncCommand),
                                    typeof(CircleCountdown),
                                    defaultValue: null,
                                    defaultBindingMode: BindingMode.OneWay);
        #endregion

        #region Properties
        public Color CircleColor
        {
            get
            {
                var color = ApplicationResources.GetValue<Color>("CircleCountdownColor");
                return !color.IsDefault ? color : Color.FromHex("#878889");
            }
        }

        public int Duration
        {
            get => (int)GetValue(DurationProperty);
            set => SetValue(DurationProperty, value);
        }

        public bool IsStarted
        {
            get => (bool)GetValue(IsStartedProperty);
            set => SetValue(IsStartedProperty, value);
        }

        public float CommandThreshold
        {
            get => (float)GetValue(CommandThresholdProperty);
            set => SetValue(CommandThresholdProperty, value);
        }

        public IAsyncCommand ThresholdCommand
        {
            get => (IAsyncCommand)GetValue(ThresholdCommandProperty);
            set => SetValue(ThresholdCommandProperty, value);
        }

        public IAsyncCommand CompletedCommand
        {
            get => (IAsyncCommand)GetValue(CompletedCommandProperty);
            set => SetValue(CompletedCommandProperty, value);
        }
        #endregion

        #region Fields
        private const float circleDegress = 360;
        /// <summary>
        /// Timer interval in milliseconds, about 30 repaints per second. It is also added to both
        /// firing windows so a command is not missed between two ticks.
        /// </summary>
        private const int stopwatchCycle = 33;
        /// <summary>
        /// Length of the window at the start of each cycle in which the per-cycle command flags are
        /// cleared.
        /// </summary>
        private const int stopwatchNewCycleErrorMargin = 200;
        private const int stopwatchErrorMargin = 15;
        private readonly Stopwatch _stopwatch;
        private int _durationMilliseconds;
        private float _countdownProgress;
        private bool _invokedCompletedCommand;
        private bool _invokedThresholdCommand;
        #endregion

        #region Constructor
        public CircleCountdown()
        {
            _stopwatch = new Stopwatch();
            // The change callback runs only when Duration actually changes, so the default has to
            // be converted here: 30 seconds gives 30000.
            _durationMilliseconds = Duration * 1000;
        }
        #endregion

        #region Lifecycle        
        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            SKCanvas canvas = e.Surface.Canvas;
            SKImageInfo info = e.Info;

            canvas.Clear();

            SKPoint center = new SKPoint(info.Width / 2, info.Height / 2);
            // The smaller half-dimension keeps the circle inside the view, using integer division.
            // A 101x80 surface gives centre (50,40) and radius 40.
            float radius = Math.Min(info.Width / 2, info.Height / 2);

            SKRect rect = new SKRect(center.X - radius, center.Y - radius, center.X + radius, center.Y + radius);

            DrawCountdownCircle(canvas, rect, center);
        }
        #endregion

        #region Private Methods
        private void StartAnimationLoop()
        {
            // Device.StartTimer calls this on the UI thread every 33 ms for as long as it returns
            // true.
            Device.StartTimer(TimeSpan.FromMilliseconds(stopwatchCycle), () =>
            {
                // The modulo wraps elapsed time into the current cycle, so the countdown repeats.
                // With a 30000 ms duration, 31000 ms elapsed becomes 1000.
                double elapsedMilliseconds = _stopwatch.Elapsed.TotalMilliseconds % _durationMilliseconds;

                _countdownProgress = (float)elapsedMilliseconds / _durationMilliseconds;

                // Within the first 233 ms of a cycle both flags are cleared, which lets each
                // command fire once again in the new cycle.
                if (elapsedMilliseconds < stopwatchNewCycleErrorMargin + stopwatchCycle)
                {
                    _invokedCompletedCommand = false;
                    _invokedThresholdCommand = false;
                }

                // With Duration 30 and CommandThreshold 5, this fires once the remaining time
                // drops below 5048 ms, that is after about 24952 ms of the cycle.
                if (ThresholdCommand != null
                    && !_invokedThresholdCommand
                    && _durationMilliseconds - elapsedMilliseconds <
                       CommandThreshold * 1000 + stopwatchCycle + stopwatchErrorMargin)
                {
                    _invokedThresholdCommand = true;
                    // The task is not awaited, so the timer keeps ticking while the command runs.
                    ThresholdCommand.ExecuteAsync();
                }

                // The 48 ms window is wider than one 33 ms tick, so at least one tick near the end
                // of the cycle should fall inside it.
                if (CompletedCommand != null && !_invokedCompletedCommand && _durationMilliseconds - elapsedMilliseconds < stopwatchCycle + stopwatchErrorMargin)
                {
                    _invokedCompletedCommand = true;
                    CompletedCommand.ExecuteAsync();
                }

                InvalidateSurface();

                // Returning false ends the timer, so clearing IsStarted stops the loop at the next
                // tick.
                return IsStarted;
            });
        }

        private void DrawCountdownCircle(SKCanvas canvas, SKRect rect, SKPoint center)
        {
            // The swept angle is the part of the circle already used. At progress 0.25 it is 90
            // degrees.
            var currentSweepAngle = circleDegress * _countdownProgress;

            using (var path = new SKPath())
            {
                using (var paint = new SKPaint())
                {
                    path.MoveTo(center);
                    // Skia angles run clockwise from 3 o'clock, so -90 is the top. At 0.25 the arc
                    // starts at 3 o'clock and sweeps the remaining 270 degrees back to the top.
                    // Starting from the centre and closing the path makes it a filled wedge.
                    path.ArcTo(rect, -90 + currentSweepAngle, circleDegress - currentSweepAngle, false);
                    path.Close();

                    paint.Style = SKPaintStyle.Fill;
                    paint.Color = CircleColor.ToSKColor();

                    canvas.DrawPath(path, paint);
                }
            }
        }
        #endregion

        #region Event Handlers
        private static void OnDurationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var countdown = bindable as CircleCountdown;

            if (countdown != null)
            {
                countdown._durationMilliseconds = ((int)newValue) * 1000;
            }
        }

        private static void OnIsStartedPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var countdown = bindable as CircleCountdown;

            if (countdown != null)
            {
                if ((bool)newValue)
                {
                    // Restart zeroes and starts the stopwatch, so each start begins with a full
                    // circle.
                    countdown._stopwatch.Restart();
                    countdown.StartAnimationLoop();
                }
                else
                {
                    // Reset zeroes and stops the stopwatch. The timer stops on its own because
                    // IsStarted is now false.
                    countdown._stopwatch.Reset();
                }
            }
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            // Clearing IsStarted goes through OnIsStartedPropertyChanged, which resets the
            // stopwatch, and ends the timer loop.
            IsStarted = false;
        }
        #endregion
    }
}
