/*
 * Plain schedule time entry whose auto-properties raise no change notifications despite the
 * ObservableObject base.
 */
using System;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Common.Schedule
{
    public class TimeSlot : ObservableObject
    {
        public bool ShouldSeparate { get; set; }
        public TimeSpan SlotTime { get; set; }
        public bool IsDisabled { get; set; }
    }
}
