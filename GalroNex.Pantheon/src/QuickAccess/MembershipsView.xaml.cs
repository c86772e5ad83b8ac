using GalroNex.Pantheon.Common.Pages;
using GalroNex.Pantheon.Core.Navigation;
using Xamarin.Forms;

namespace GalroNex.Pantheon.QuickAccess
{
    public partial class MembershipsView : BaseContentView, IScrollToTopAware
    {
        public MembershipsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Scroll to the top of the current page
        /// </summary>
        public void ScrollToTop()
        {
            // Not awaited; animation is off so the view jumps straight to the top.
            ScrollView.ScrollToAsync(0, 0, false);
        }
    }
}
