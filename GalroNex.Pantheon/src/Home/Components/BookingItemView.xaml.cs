/*
 * Code-behind that builds a BaseBookingView subclass from its XAML markup.
 */
namespace GalroNex.Pantheon.Home.Components
{
    using Xamarin.Forms.Xaml;

    [XamlFilePath("Home/Components/BookingItemView.xaml")]
    public partial class BookingItemView : BaseBookingView
    {
        public BookingItemView()
        {
            // Loads the XAML markup; named elements stay unset until this runs.
            this.InitializeComponent();
        }
    }
}
