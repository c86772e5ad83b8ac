/*
 * Backs one recurrence choice for data binding through ObservableObject, whose SetProperty stores
 * a new value and raises PropertyChanged only when it differs from the old one. Title,
 * BookingRecurrenceType and BookingRecurrenceEndType are auto-properties that raise no change, so
 * bound views do not refresh when only they change. Selecting an item drives its expansion state,
 * which the HasExpansion setter ignores for type Never.
 */
using System;

using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Models.Models.Booking.Recurrence
{
    public sealed class BookingRecurrenceTypeItem : ObservableObject
    {
        #region Private methods

        private string bookingRecurrenceEndTitle;
        private string bookingRecurrenceEndContent;
        private DateTime bookingRecurrenceStartDate;
        private bool isSelected = false;
        private string recursEveryContent;
        private BookingRecurrenceEveryItem bookingRecurrenceEveryItem;

        #endregion

        #region Public methods

        public string Title { get; set; }

        public BookingRecurrenceType BookingRecurrenceType { get; set; }

        public BookingRecurrenceEndType BookingRecurrenceEndType { get; set; }

        public string BookingRecurrenceEndTitle
        {
            get
            {
                return bookingRecurrenceEndTitle;
            }
            set
            {
                SetProperty(ref bookingRecurrenceEndTitle, value);
            }
        }

        public DateTime BookingRecurrenceStartDate
        {
            get
            {
                return bookingRecurrenceStartDate;
            }
            set
            {
                SetProperty(ref bookingRecurrenceStartDate, value);
            }
        }

        public string BookingRecurrenceEndContent
        {
            get
            {
                return bookingRecurrenceEndContent;
            }
            set
            {
                SetProperty(ref bookingRecurrenceEndContent, value);
            }
        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                // HasExpansion is set before isSelected, so listeners see its change first. The
                // type is read at this moment, so set BookingRecurrenceType before IsSelected, or
                // the guard sees the earlier type. For example, selecting a non-Never item raises
                // HasExpansion and then IsSelected, while selecting a Never item raises only
                // IsSelected.
                HasExpansion = value;
                SetProperty(ref isSelected, value);
            }
        }

        public bool HasExpansion
        {
            get
            {
                return hasExpansion;
            }

            set
            {
                // Items of type Never do not expand: the value is dropped and no change is raised,
                // so HasExpansion stays false.
                if(BookingRecurrenceType != BookingRecurrenceType.Never)
                {
                    SetProperty(ref hasExpansion, value);
                }
            }
        }

        /// <summary>
        /// Starts false and changes only through HasExpansion, so an item whose type was Never when
        /// selected keeps it false. Setting the type to Never afterwards does not clear a value
        /// that is already true.
        /// </summary>
        private bool hasExpansion = false;

        public string RecursEveryContent
        {
            get
            {
                return recursEveryContent;
            }
            set
            {
                SetProperty(ref recursEveryContent, value);
            }
        }

        public BookingRecurrenceEveryItem BookingRecurrenceEveryItem
        {
            get
            {
                return bookingRecurrenceEveryItem;
            }
            set
            {
                SetProperty(ref bookingRecurrenceEveryItem, value);
            }
        }

        #endregion
    }
}
