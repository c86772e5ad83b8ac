/*
 * Toggles the chosen time slot's expanded state and collapses all the others, with one overload
 * for lists and one for observable collections.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;

namespace GalroNex.Pantheon.Core.Common.Extensions
{
    public static class TimeSlotsExtensions
    {
        public static void SetExpandableStateForTimeSlot(this List<TimeSlot> timeSlots, TimeSlot currentTimeSlot)
        {
            foreach (var slot in timeSlots)
            {
                // Slots are matched by Id. For example, with A expanded, choosing B collapses A
                // and expands B, and choosing B again collapses both.
                slot.IsExpanded = slot.Id == currentTimeSlot.Id && !slot.IsExpanded;
            }
        }

        public static void SetExpandableStateForTimeSlot(this ObservableCollection<TimeSlot> timeSlots, TimeSlot currentTimeSlot)
        {
            foreach (var slot in timeSlots)
            {
                slot.IsExpanded = slot.Id == currentTimeSlot.Id && !slot.IsExpanded;
            }
        }
    }
}
