/*
 * Parameterless constructor that builds this scrollable view from its XAML markup, compiled at
 * build time.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Accounts.NetworkDevices
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class PriorityInternetPasswordSettingsView : ScrollView
	{
		public PriorityInternetPasswordSettingsView()
		{
			// Named XAML elements stay null until this call creates them.
			InitializeComponent();
		}
	}
}
