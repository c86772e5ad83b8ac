/*
 * Contract that creates a popup page and its typed view model, returned together as one tuple.
 */
using Rg.Plugins.Popup.Pages;

namespace GalroNex.Pantheon.Core.Navigation
{
    public interface IPopupFactory
    {
        (PopupPage popupPage, TPopupViewModel popupViewModel) CreatePopupPageAndViewModel<TPopupViewModel>();
    }
}
