using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed partial class MultiFileUploadView : ContentView
    {
        public MultiFileUploadView()
        {
            // Builds the markup layout; named child views are null until this runs.
            InitializeComponent();
        }
    }
}
