using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.NetworkDevices
{
    public sealed partial class PriorityInternetPasswordSettingsView : ScrollView
    {
        ///<summary>
        ///Initializes a new instance of our <see cref="PriorityInternetPasswordSettingsView"/> view.
        ///</summary>
        public PriorityInternetPasswordSettingsView()
        {
            // Builds the child elements declared in the paired XAML file; named elements stay null
            // until this runs.
            InitializeComponent();
        }
    }
}
