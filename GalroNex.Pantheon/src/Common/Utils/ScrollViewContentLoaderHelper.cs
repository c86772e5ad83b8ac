/*
 * Waits for a ScrollView to stop moving by polling its ScrollY every 50 ms on a timer. It finishes
 * once the position is unchanged after at least three earlier checks, or after one second,
 * whichever comes first.
 */
using System.Threading.Tasks;
using System.Timers;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Utils
{
    public static class ScrollViewContentLoaderHelper
    {
        public static async Task WaitOnAutoScrollEnded(ScrollView scrollView)
        {
            var previousScrollY = scrollView.ScrollY;
            var scrollCheckAttempt = 0;
            var taskCompletionSource = new TaskCompletionSource<bool>();

            byte elapseTimeInMilliseconds = 50;
            Timer timer = new Timer(elapseTimeInMilliseconds);
            timer.Elapsed += OnScrollResutTimerElapsed;
            timer.Start();

            await Task.WhenAny(taskCompletionSource.Task, Task.Delay(1000));
            timer.Elapsed -= OnScrollResutTimerElapsed;
            return;

            void OnScrollResutTimerElapsed(object o, ElapsedEventArgs e)
            {
                // The counter must exceed 2 first, so completion needs at least four ticks (about
                // 200 ms), even if the view never moved; previousScrollY only updates while the
                // position still differs.
                if (scrollView.ScrollY == previousScrollY && scrollCheckAttempt > 2)
                {
                    ((Timer)o).Stop();
                    taskCompletionSource.SetResult(true);
                }
                else
                {
                    previousScrollY = scrollView.ScrollY;
                }

                scrollCheckAttempt++;
            }
        }
    }
}
