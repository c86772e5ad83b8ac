/*
 * Plain settable data holder pairing a title and description with a Xamarin.Forms image source.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.OnBoarding.Models
{
	public class OnboardingItem
	{
		public string Description { get; set; }

		public ImageSource Icon { get; set; }

		public string Title { get; set; }
	}
}
