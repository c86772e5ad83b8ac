/*
 * Provides a sealed schedule time-slot view whose layout comes from its compiled XAML and whose
 * click behaviour comes from ClickableScheduleTimeSlotTemplate.
 */
using GalroNex.Pantheon.Models.Models.Common.Schedule;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components.BookingSchedule.ItemTemplates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ScheduleTimeSlotDashedTemplate : ClickableScheduleTimeSlotTemplate
    {
        #region Constructors

        public ScheduleTimeSlotDashedTemplate()
        {
            // Builds the view's elements from its XAML; they do not exist until this runs.
            InitializeComponent();
        }

        #endregion
    }
}
