/*
 * Runs a one-shot countdown that, on expiry, sets IsTimeOut and passes the callback given to Init
 * to DeviceExtensions.InvokeOnMainThreadAndForget. StartTimer launches a background delay whose
 * continuation, OnTimeOut, runs only if the token is still uncancelled. CancelTimer and Dispose
 * cancel that token and clear the task, so the next StartTimer begins a fresh countdown.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class TimerService : ITimerService, IDisposable
    {
        /// <summary>
        /// Static, so one lock serializes starts, cancels and timeouts across every TimerService
        /// instance, not just this one.
        /// </summary>
        private static readonly object _lockObject = new object();

        private CancellationTokenSource _cancellationTokenSource;

        private Task _task;

        private Action _timerResult;

        public bool IsTimeOut { get; set; }

        public bool IsRunning { get; set; }

        public DateTime ExpirationTime { get; set; }

        public void Init(Action timerResult)
        {
            _timerResult = timerResult;
        }

        public void StartTimer(TimeSpan timerTime)
        {
            lock (_lockObject)
            {
                IsRunning = true;
                // A negative span such as -5 s puts the sum before the current time, so the
                // callback is queued immediately and the timer torn down instead of counting down.
                if (DateTime.Now.Add(timerTime) < DateTime.Now)
                {
                    InvokeTimerResult();
                    CancelTimer();
                    return;
                }

                ExpirationTime = DateTime.Now.Add(timerTime);
                // A second start while a countdown is pending only moves ExpirationTime; the delay
                // already running keeps its original span and its token source, so a cancel still
                // reaches it.
                if (_task == null)
                {
                    _cancellationTokenSource = new CancellationTokenSource();
                    // The outer task from StartNew completes at the lambda's first await, so _task
                    // only marks that a countdown exists and is never awaited.
                    _task = Task.Factory.StartNew(async () =>
                    {
                        if (_cancellationTokenSource.Token.IsCancellationRequested)
                        {
                            return;
                        }

                        await Task.Delay(timerTime).ContinueWith(OnTimeOut, _cancellationTokenSource.Token);
                    });
                }
            }
        }

        public void CancelTimer()
        {
            lock (_lockObject)
            {
                IsRunning = false;
                if (_task != null)
                {
                    Dispose();
                }
            }
        }

        private void OnTimeOut(Task task)
        {
            lock (_lockObject)
            {
                IsRunning = false;
                IsTimeOut = true;
                // Monitor locks are reentrant, so the nested lock in CancelTimer does not block;
                // clearing _task here lets a later StartTimer schedule a new countdown.
                CancelTimer();
                InvokeTimerResult();
            }
        }

        private void InvokeTimerResult()
        {
            if (_timerResult != null)
            {
                DeviceExtensions.InvokeOnMainThreadAndForget(_timerResult);
            }
        }

        public void Dispose()
        {
            // Cancelling before disposal keeps a pending OnTimeOut continuation from running.
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource?.Dispose();
            _cancellationTokenSource = null;
            _task = null;
        }
    }
}
