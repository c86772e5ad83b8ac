/*
 * Represents one selectable day for binding. Title and DayOfWeek are plain values, while
 * IsSelected goes through ObservableObject.SetProperty and is the only one that raises
 * PropertyChanged.
 */
using System;
using System.Diagnostics;

using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Booking.Recurrence
{
    public sealed class WeekDayItem : ObservableObject
    {
        #region Private methods

        private bool isSelected;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string title;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DayOfWeek dayOfWeek;

        #endregion

        #region Constructor

        /// <summary>
        /// Leaves Title null, DayOfWeek at its default of Sunday, and IsSelected false.
        /// </summary>
        public WeekDayItem()
        {
        }

        public WeekDayItem(string title, DayOfWeek dayOfWeek, bool isSelected)
        {
            Title = title;
            DayOfWeek = dayOfWeek;
            // Set through the property, so it runs SetProperty. Passing false changes nothing and
            // raises no event, and a new object has no listeners yet anyway.
            IsSelected = isSelected;
        }

        #endregion

        #region Public methods

        public string Title
        {
            get => title;
            set => title = value;
        }

        public DayOfWeek DayOfWeek
        {
            get => dayOfWeek;
            set => dayOfWeek = value;
        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                SetProperty(ref isSelected, value);
            }
        }

        #endregion
    }
}
