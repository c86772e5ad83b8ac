/*
 * A Xamarin.Forms view whose constructor loads its compiled XAML layout and whose toggle method
 * logs an error for a null time slot.
 */
using GalroNex.Pantheon.Diagnostics;
using GalroNex.Pantheon.Models.Models.TemporaryReservation;
using GalroNex.Pantheon.Models.Models.Workspace;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static GalroNex.Pantheon.DependencyInjection;

namespace GalroNex.Pantheon.Search.ReviewBooking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class BookingSlotsView : ContentView
    {
        #region Control Declarations 

        #endregion

        #region Lifecycle Events 

        public BookingSlotsView()
        {
            // Builds the XAML-declared controls, so it must run before any named element in the
            // layout is used.
            InitializeComponent();
        }
        #endregion

        #region Component Methods 

        public void ToggleBookingCard(TimeSlot booking)
        {
            // A null slot is logged and the method returns early instead of throwing.
            if (booking == null)
            {
                Logger.Error("Unable to toggle booking slot as the passed value is null");

                return;
            }
        }

        #endregion
    }
}
