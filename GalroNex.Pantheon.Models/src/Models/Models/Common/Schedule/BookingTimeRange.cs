/*
 * Describes one bookable time span with its start, end, duration and an optional discount, and
 * makes its selection flag observable.
 */
using System;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Models.Models.Workspace;

namespace GalroNex.Pantheon.Models.Models.Common.Schedule
{
    public sealed class BookingTimeRange : ObservableObject
    {
        private bool isUserSelected;
        public DateTime BeginningDateTime { get; set; }
        public DateTime EndingDateTime { get; set; }
        /// <summary>
        /// Set on its own; nothing here works it out from the two DateTimes or keeps them in step.
        /// </summary>
        public TimeSpan Takes { get; set; }
        public TimeSlotDiscount TimeSlotDiscount { get; set; }
        public bool NotEditable { get; set; }
        /// <summary>
        /// ObservableObject's SetProperty raises PropertyChanged only when the value actually
        /// changes; the other properties change silently.
        /// </summary>
        public bool IsUserSelected
        {
            set => SetProperty(ref isUserSelected, value);
            get => isUserSelected;
        }
    }
}
