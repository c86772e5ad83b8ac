using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using GalroNex.Pantheon.Core.Home.Models;
using GalroNex.Pantheon.Core.Home.ViewModels;
using GalroNex.Pantheon.Core.Home.Views;

namespace GalroNex.Pantheon.Home.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingItemView : BaseBookingView
    {
    }
}
