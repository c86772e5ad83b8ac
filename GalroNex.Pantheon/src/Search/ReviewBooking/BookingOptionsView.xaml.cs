/*
 * Code-behind for a Xamarin.Forms view whose layout comes from XAML compiled at build time; it
 * adds no logic of its own.
 */
using GalroNex.Pantheon.Common.Components;
using GalroNex.Pantheon.Common.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.ReviewBooking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class BookingOptionsView : ContentView
    {
        public BookingOptionsView()
        {
            // Builds the view's children from its XAML; without this call the view would show
            // nothing.
            InitializeComponent();
        }
    }
}
