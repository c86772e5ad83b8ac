/*
 * Describes a view whose content is built later by LoadView and tracked through IsLoaded.
 */
using Xamarin.Forms;

namespace GalroNex.Pantheon.Common.Components.CustomTabs
{
    public interface ILazyView
    {
        View Content { get; set; }
        Color AccentColor { get; }
        bool IsLoaded { get; set; }
        void LoadView();
    }
}
