using GalroNex.Pantheon.Common.Behaviors;
using GalroNex.Pantheon.Common.Converters;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public sealed partial class MultiFileUploadView : ContentView
    {
    }
}
