using System;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// A countdown (the booking hold timer) that calls back when it runs out.
    /// </summary>
    public interface ITimerService
    {
        bool IsTimeOut { get; set; }

        bool IsRunning { get; set; }

        DateTime ExpirationTime { get; set; }

        void Init(Action timerResult);

        void StartTimer(TimeSpan timerTime);

        void CancelTimer();
    }
}
