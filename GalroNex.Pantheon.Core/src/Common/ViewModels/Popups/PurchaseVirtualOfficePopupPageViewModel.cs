/*
 * Popup view model typed to a string result; it adds no members and only passes the service to its
 * base.
 */
namespace GalroNex.Pantheon.Core.Common.ViewModels.Popups
{
    using GalroNex.Pantheon.Core.Common.Abstractions;

    public class PurchaseVirtualOfficePopupPageViewModel : BasePopupViewModel<string>
    {
        public PurchaseVirtualOfficePopupPageViewModel(IBaseService baseService) : base(baseService)
        {
        }
    }
}
