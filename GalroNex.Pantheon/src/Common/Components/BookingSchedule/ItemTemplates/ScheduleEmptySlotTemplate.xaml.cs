/*
 * After building its XAML-defined content, the grid forwards taps on an empty schedule slot to its
 * parent ScheduleSelector's ItemClickedCommand, with itself as the parameter.
 */
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Models.Models.Common.Schedule;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.BookingSchedule.ItemTemplates
{
    public sealed partial class ScheduleEmptySlotTemplate : Grid
    {
        public ScheduleEmptySlotTemplate()
        {
            InitializeComponent();
            GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    if (!(Parent is ScheduleSelector scheduleSelector))
                    {
                        return;
                    }

                    // Taps are ignored unless the grid is bound to an EmptySlot.
                    if (!(BindingContext is EmptySlot emptySlot))
                    {
                        return;
                    }

                    // A disabled empty slot takes the tap without running the command.
                    if (!emptySlot.IsDisabled)
                    {
                        scheduleSelector.ItemClickedCommand.SafeExecute(this);
                    }
                })
            });
        }
    }
}
