/*
 * Mutable holder for one onboarding entry's title, description and icon, each null until set.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    public sealed class OnboardingItem
    {
        public string Description { get; set; }

        public ImageSource Icon { get; set; }

        public string Title { get; set; }
    }
}
