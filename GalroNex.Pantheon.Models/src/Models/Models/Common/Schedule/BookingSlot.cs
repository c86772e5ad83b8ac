/*
 * Holds the shown state of one booked schedule slot, adding a message, a height and a selection
 * flag to EmptySlot.
 */
namespace GalroNex.Pantheon.Models.Models.Common.Schedule
{
    public sealed class BookingSlot : EmptySlot
    {
        private bool isUserSelected;
        public string Message { get; set; }
        public int HeightRequest { get; set; }
        /// <summary>
        /// Only this property goes through SetProperty; the other properties here just store
        /// values.
        /// </summary>
        public bool IsUserSelected
        {
            set => SetProperty(ref isUserSelected, value);
            get => isUserSelected;
        }
        public bool ShowUnavailableLabel { get; set; }
    }
}
