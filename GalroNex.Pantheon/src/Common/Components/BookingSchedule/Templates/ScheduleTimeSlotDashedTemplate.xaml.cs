/*
 * Code-behind for a XAML-defined schedule time-slot view deriving from
 * ClickableScheduleTimeSlotTemplate.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components.BookingSchedule.Templates
{
    public partial class ScheduleTimeSlotDashedTemplate : ClickableScheduleTimeSlotTemplate
    {
        public ScheduleTimeSlotDashedTemplate()
        {
            // Loads the paired XAML markup so the view's elements exist once construction
            // finishes.
            InitializeComponent();
        }
    }
}
