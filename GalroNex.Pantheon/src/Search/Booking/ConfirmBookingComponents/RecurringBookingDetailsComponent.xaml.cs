/*
 * Exposes a one-way bindable Centre value on a Xamarin.Forms StackLayout whose child views come
 * from its compiled XAML, so a parent page can bind the centre into it.
 */
using GalroNex.Pantheon.Models.Models.Centres;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Booking.ConfirmBookingComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class RecurringBookingDetailsComponent : StackLayout
    {
        //custom properties declaration
        public static readonly BindableProperty CentreProperty = BindableProperty.Create("Centre", typeof(Centre), typeof(RecurringBookingDetailsComponent), null, BindingMode.OneWay);
        /// <summary>
        /// Stores its value in CentreProperty, not a field, so bindings see every change; it
        /// defaults to null.
        /// </summary>
        public Centre Centre
        {
            get { return (Centre)GetValue(CentreProperty); }
            set { SetValue(CentreProperty, value); }
        }

        public RecurringBookingDetailsComponent()
        {
            // Builds the XAML-defined children.
            InitializeComponent();
        }
    }
}
