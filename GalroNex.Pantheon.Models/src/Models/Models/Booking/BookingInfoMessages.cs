/*
 * Wraps a message text, its ToastType and a visibility flag. Only IsVisible raises change
 * notifications, so bindings follow showing and hiding but not later edits to Message or Type.
 */
using GalroNex.Pantheon.Models.Models.Common.View;
using Xamarin.CommunityToolkit.ObjectModel;
namespace GalroNex.Pantheon.Models.Models.Booking
{
    public sealed class BookingInfoMessages : ObservableObject
    {
        #region Constructors

        public BookingInfoMessages(string message, bool isVisible = true, ToastType type = ToastType.Warning)
        {
            Message = message;
            // Sets the field directly, so no change event fires during construction.
            this.isVisible = isVisible;
            Type = type;
        }

        #endregion

        #region Properties  
        private bool isVisible;
        public string Message { get; set; }
        public ToastType Type { get; set; }
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }

            set
            {
                SetProperty(ref isVisible, value);
            }
        }

        #endregion
    }
}
