/*
 * Turns taps on a booking-slot grid into a call of the parent ScheduleSelector's
 * ItemClickedCommand, passing the grid itself. Taps are dropped unless the grid is bound to a
 * BookingSlot that is not disabled.
 */
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Models.Models.Common.Schedule;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.BookingSchedule.ItemTemplates
{
    public class ClickableScheduleTimeSlotTemplate : Grid
    {
        public ClickableScheduleTimeSlotTemplate()
        {
            GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // Only the immediate parent is checked, so a grid nested deeper inside another
                    // layout ignores taps.
                    if (!(Parent is ScheduleSelector scheduleSelector))
                    {
                        return;
                    }

                    if (!(BindingContext is BookingSlot bookingSlot))
                    {
                        return;
                    }

                    if (!bookingSlot.IsDisabled)
                    {
                        scheduleSelector.ItemClickedCommand.SafeExecute(this);
                    }
                })
            });
        }
    }
}
