using GalroNex.Pantheon.Core.ViewModels.Search.CentreDetails;
using GalroNex.Pantheon.Models.Models.Bookings;

using Xamarin.Forms.Xaml;

using Settings = GalroNex.Pantheon.Core.Settings;

namespace GalroNex.Pantheon.Search.CentreDetails
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class CentreDetailsPage
    {
    }
}
