/*
 * Code-behind for a XAML-defined time-slot line view, deriving from
 * ClickableScheduleTimeSlotTemplate.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components.BookingSchedule.ItemTemplates
{
    public sealed partial class ScheduleTimeSlotLineTemplate : ClickableScheduleTimeSlotTemplate
    {
        public ScheduleTimeSlotLineTemplate()
        {
            // Builds the view tree from the paired XAML markup; without this call the template
            // renders nothing.
            InitializeComponent();
        }
    }
}
