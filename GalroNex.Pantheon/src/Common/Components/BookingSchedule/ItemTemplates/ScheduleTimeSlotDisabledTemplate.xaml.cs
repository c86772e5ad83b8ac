using GalroNex.Pantheon.Core.Common.Helpers.Direction;
using GalroNex.Pantheon.Models.Models.Common.Schedule;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components.BookingSchedule.ItemTemplates
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class ScheduleTimeSlotDisabledTemplate : Grid
    {
        #region - Constructors -

        /// <summary>
        /// Binding context must be a BookingSlot, whose HeightRequest and ShowUnavailableLabel the
        /// markup binds.
        /// </summary>
        public ScheduleTimeSlotDisabledTemplate()
        {
            // Without this, the row gets no colour, height or caption.
            InitializeComponent();
        }

        #endregion
    }
}
