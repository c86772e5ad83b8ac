/*
 * Code-behind for a XAML schedule time-slot line that subclasses ClickableScheduleTimeSlotTemplate
 * and only loads its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using GalroNex.Pantheon.Models.Models.Common.Schedule;

namespace GalroNex.Pantheon.Common.Components.BookingSchedule.Templates
{
    public partial class ScheduleTimeSlotLineTemplate : ClickableScheduleTimeSlotTemplate
    {
        public ScheduleTimeSlotLineTemplate()
        {                      
            // Builds the elements declared in the paired XAML; without this call they are never
            // created.
            this.InitializeComponent();
        }
    }
}
