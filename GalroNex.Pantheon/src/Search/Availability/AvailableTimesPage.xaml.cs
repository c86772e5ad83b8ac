using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Availability;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Availability
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class AvailableTimesPage : BaseContentPage<AvailableTimesViewModel>
	{
		public AvailableTimesPage()
		{
			InitializeComponent();

			scrollView.On<Xamarin.Forms.PlatformConfiguration.iOS>().SetShouldDelayContentTouches(false);

			bookingScheduleView.SetScrollCommand = new Command<bool>(SetScroll);
		}

		private void SetScroll(bool obj)
		{
			scrollView.CanScroll = obj;
		}
	}
}
