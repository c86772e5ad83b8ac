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
        /// <summary>
        /// The row template reads MaxFiles, Files and RemoveItemCommand from this view's
        /// BindingContext, so the binding context must supply them.
        /// </summary>
        public MultiFileUploadView()
        {
            InitializeComponent();
        }
    }
}
