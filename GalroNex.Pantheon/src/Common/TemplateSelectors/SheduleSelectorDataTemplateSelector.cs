/*
 * Builds a new DataTemplate from a fixed schedule item template type for each cell, instead of
 * using settable template properties.
 */
using GalroNex.Pantheon.Common.Components.BookingSchedule.ItemTemplates;
using GalroNex.Pantheon.Models.Models.Common.Schedule;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.TemplateSelectors
{
    public sealed class SheduleSelectorDataTemplateSelector : DataTemplateSelector
    {
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is BookingSlot bookingSlot)
            {
                // Disabled is checked first, so a disabled slot that also has ShouldSeparate set
                // still gets the disabled template.
                if (bookingSlot.IsDisabled)
                {
                    return new DataTemplate(typeof(ScheduleTimeSlotDisabledTemplate));
                }

                if (bookingSlot.ShouldSeparate)
                {
                    return new DataTemplate(typeof(ScheduleTimeSlotLineTemplate));
                }

                return new DataTemplate(typeof(ScheduleTimeSlotDashedTemplate));
            }

            // Null or non-BookingSlot items render as an empty slot.
            return new DataTemplate(typeof(ScheduleEmptySlotTemplate));
        }
    }
}
