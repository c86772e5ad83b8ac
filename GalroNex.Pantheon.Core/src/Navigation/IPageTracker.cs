/*
 * Exposes a settable main page, plus read-only references to the current page, the current popup
 * and the previous page.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Navigation
{
    public interface IPageTracker
    {
        Page MainPage { get; set; }

        Page CurrentPage { get; }

        Page CurrentPopup { get; }

        Page PreviousPage { get; }
    }
}
