/*
 * Contract for anything that can be told to scroll back to its top.
 */
namespace GalroNex.Pantheon.Core.Navigation
{
    public interface IScrollToTopAware
    {
        void ScrollToTop();
    }
}
