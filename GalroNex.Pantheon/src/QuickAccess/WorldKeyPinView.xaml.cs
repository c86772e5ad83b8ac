/*
 * Hosts a content view whose scroll view can be sent back to its top on request.
 */
using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.QuickAccess
{
    public partial class WorldKeyPinView : BaseContentView, IScrollToTopAware
    {
        public WorldKeyPinView()
        {
            InitializeComponent();
        }

        public void ScrollToTop()
        {
            // Jumps without animation, and the returned task is not awaited.
            ScrollView.ScrollToAsync(0, 0, false);
        }
    }
}
