/*
 * Builds the booking-confirmation view from the booking details, configuration and office, and
 * binds it to a page model made from them. It also shows or hides each weekday's colour marker
 * when a caller reports a change to that day's switch.
 */
using GalroNex.Pantheon.Configuration;
using GalroNex.Pantheon.Core;
using GalroNex.Pantheon.Extensions;
using GalroNex.Pantheon.Models.Models.Booking;
using GalroNex.Pantheon.Models.Models.Office;
using GalroNex.Pantheon.Search.Booking.Confirmation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking.ConfirmBookingComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmBookingComponentView : StackLayout
    {
        #region Private Fields
        /// <summary>
        /// Static, so every instance of this view shares one page model, and each new view replaces
        /// the one the earlier views were given.
        /// </summary>
        private static ConfirmBookingComponentPageModel pageModel;

        #endregion Private Fields

        #region Public Constructors

        public ConfirmBookingComponentView(BookingDetails bookingDetails, AppConfigurationBase configuration, OfficeModel officeModel)
        {
            // The XAML loads first, so its bindings resolve against the page model once it is set
            // as the binding context.
            InitializeComponent();
            pageModel = new ConfirmBookingComponentPageModel(bookingDetails, configuration, officeModel);
            BindingContext = pageModel;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Reset the membership days boxes
        /// </summary>
        public void ResetMembershipDaysBoxes()
        {
        }

        /// <summary>
        /// Updates the selected day
        /// </summary>
        /// <param name="component">Component</param>
        /// <param name="isChecked">True or False</param>
        public void UpdateSelectedDay(string component, bool isChecked)
        {
            // The component is matched against the names of the weekday switches. For example,
            // "MondaySwitch" with true shows MondayColourLabel. Any other name matches no case, so
            // nothing changes.
            switch (component)
            {
                case nameof(MondaySwitch):
                    MondayColourLabel.IsVisible = isChecked;

                    break;

                case nameof(TuesdaySwitch):
                    TuesdayColourLabel.IsVisible = isChecked;
                    break;

                case nameof(WednesdaySwitch):
                    WednesdayColourLabel.IsVisible = isChecked;
                    break;

                case nameof(ThursdaySwitch):
                    ThursdayColourLabel.IsVisible = isChecked;
                    break;

                case nameof(FridaySwitch):
                    FridayColourLabel.IsVisible = isChecked;
                    break;

                case nameof(SaturdaySwitch):
                    SaturdayColourLabel.IsVisible = isChecked;

                    break;

                case nameof(SundaySwitch):
                    SundayColourLabel.IsVisible = isChecked;

                    break;
            }
        }

        #endregion Public Methods
    }
}
