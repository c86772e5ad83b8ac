using System.CodeDom.Compiler;

using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.ViewModels.Search.Availability;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Search.Availability
{
	[XamlFilePath("Search\\Availability\\AvailableTimesPage.xaml")]
	public sealed partial class AvailableTimesPage : BaseContentPage<AvailableTimesViewModel>
	{
		[GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private BaseContentPage<AvailableTimesViewModel> RootPage;

		[GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private Common.Components.CustomScrollView scrollView;

		[GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private Common.Components.BookingSchedule.BookingScheduleView bookingScheduleView;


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
