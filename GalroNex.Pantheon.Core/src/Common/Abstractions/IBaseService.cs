/*
 * Bundles seven get-only dependencies (manager, analytics, navigation, popups, toasts, translation
 * and user context), so one object can be passed where all of them are needed.
 */
namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    using GalroNex.Pantheon.Core.Abstractions.Base;
    using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
    using GalroNex.Pantheon.Core.Navigation;
    using GalroNex.Pantheon.Diagnostics.Abstractions;

    public interface IBaseService
    {
        IBaseManager BaseManager { get; }
        IAnalyticsService AnalyticsService { get; }
        INavigationService NavigationService { get; }
        IPopupService PopupService { get; }
        IToastService ToastService { get; }
        ITranslator Translator { get; }
        IUserContext UserContext { get; }
    }
}
