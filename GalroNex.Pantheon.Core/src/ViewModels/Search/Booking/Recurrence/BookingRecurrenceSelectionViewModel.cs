/*
 * Bindable item models for a booking recurrence selection screen. BookingRecurrenceTypeItem
 * describes one recurrence option with its start date, end and repeat texts, plus an optional
 * nested BookingRecurrenceEveryItem that holds the chosen day, week and month numbers and a list
 * of weekdays. Selecting an option also expands it, except options of type Never, which stay
 * collapsed. WeekDayItem is a selectable weekday with a display title. Properties backed by
 * SetProperty notify bindings; plain auto properties do not.
 */
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Common;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Search.Booking.Recurrence
{
    public class BookingRecurrenceEveryItem : Xamarin.CommunityToolkit.ObjectModel.ObservableObject
    {
        private BookingRecurrenceSubType _recurrenceSubType;
        public BookingRecurrenceSubType RecurrenceSubType
        {
            get
            {
                return _recurrenceSubType;
            }
            set
            {
                SetProperty(ref _recurrenceSubType, value);
            }
        }

        /// <summary>
        /// The day, week and month values are nullable and stay null until they are assigned.
        /// </summary>
        private int? selectedDay;
        public int? SelectedDay
        {
            get { return selectedDay; }
            set { SetProperty(ref selectedDay, value); }
        }

        private int? selectedWeek;
        public int? SelectedWeek
        {
            get { return selectedWeek; }
            set { SetProperty(ref selectedWeek, value); }
        }

        private int? selectedMonth;
        public int? SelectedMonth
        {
            get { return selectedMonth; }
            set { SetProperty(ref selectedMonth, value); }
        }

        private string recursEveryContent;
        public string RecursEveryContent
        {
            get { return recursEveryContent; }
            set { SetProperty(ref recursEveryContent, value); }
        }

        /// <summary>
        /// A plain list property: replacing the list or editing it raises no change notification.
        /// </summary>
        public List<WeekDayItem> RecursOnDays { get; set; }
    }

    public class BookingRecurrenceTypeItem : Xamarin.CommunityToolkit.ObjectModel.ObservableObject
    {
        private string bookingRecurrenceEndTitle;
        public string BookingRecurrenceEndTitle
        {
            get { return bookingRecurrenceEndTitle; }
            set { SetProperty(ref bookingRecurrenceEndTitle, value); }
        }

        public string Title { get; set; }

        /// <summary>
        /// HasExpansion checks this type when it is set, so the type must be assigned before
        /// IsSelected for the Never rule to apply.
        /// </summary>
        public BookingRecurrenceType BookingRecurrenceType { get; set; }

        public BookingRecurrenceEndType BookingRecurrenceEndType { get; set; }

        private DateTime bookingRecurrenceStartDate;
        public DateTime BookingRecurrenceStartDate
        {
            get { return bookingRecurrenceStartDate; }
            set { SetProperty(ref bookingRecurrenceStartDate, value); }
        }

        private string bookingRecurrenceEndContent;
        public string BookingRecurrenceEndContent
        {
            get { return bookingRecurrenceEndContent; }
            set { SetProperty(ref bookingRecurrenceEndContent, value); }
        }

        private bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            // HasExpansion is set before IsSelected, so its notification fires first. For example,
            // selecting a non-Never option sets both to true and deselecting sets both to false;
            // selecting a Never option leaves HasExpansion false.
            set
            {
                HasExpansion = value;
                SetProperty(ref isSelected, value);
            }
        }

        private bool hasExpansion = false;
        public bool HasExpansion
        {
            get { return hasExpansion; }
            set
            {
                // Options of type Never do not expand, so ignoring the value here keeps them
                // collapsed even when selected.
                if (BookingRecurrenceType != BookingRecurrenceType.Never)
                    SetProperty(ref hasExpansion, value);
            }
        }

        private string recursEveryContent;
        public string RecursEveryContent
        {
            get { return recursEveryContent; }
            set { SetProperty(ref recursEveryContent, value); }
        }

        private BookingRecurrenceEveryItem bookingRecurrenceEveryItem;
        public BookingRecurrenceEveryItem BookingRecurrenceEveryItem
        {
            get { return bookingRecurrenceEveryItem; }
            set { SetProperty(ref bookingRecurrenceEveryItem, value); }
        }
    }

    public class WeekDayItem : Xamarin.CommunityToolkit.ObjectModel.ObservableObject
    {
        private bool _isSelected;
        /// <summary>
        /// Leaves Title null, DayOfWeek at its default of Sunday, and IsSelected false, for callers
        /// that fill in the properties afterwards.
        /// </summary>
        public WeekDayItem()
        {

        }
        /// <summary>
        /// IsSelected goes through its setter, so passing true raises a change notification during
        /// construction.
        /// </summary>
        public WeekDayItem(string title, DayOfWeek dayOfWeek, bool isSelected)
        {
            Title = title;
            DayOfWeek = dayOfWeek;
            IsSelected = isSelected;
        }

        public string Title { get; set; }

        public DayOfWeek DayOfWeek { get; set; }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                SetProperty(ref _isSelected, value);
            }
        }
    }
}
