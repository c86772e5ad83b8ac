/*
 * Bundles seven shared app services into one object: translation, toasts, navigation, popups, user
 * context, analytics and the base manager. A consumer can take it as a single constructor
 * dependency and read each service through a get-only property. Each dependency is stored once at
 * construction and never replaced, so every consumer sees the same instances for this object's
 * lifetime.
 */
using System.Diagnostics;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Diagnostics.Abstractions;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public sealed class BaseService : IBaseService
    {
        /// <summary>
        /// Backing fields are hidden from the debugger so each dependency appears only once,
        /// through its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IBaseManager _baseManager;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ITranslator _translator;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IToastService _toastService;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly INavigationService _navigationService;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IPopupService _popupService;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IUserContext _userContext;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Arguments are stored as given; no null checks run here, so a property returns null if
        /// its argument was null.
        /// </summary>
        public BaseService(ITranslator translator, IToastService toastService, INavigationService navigationService, IPopupService popupService, 
            IUserContext userContext, IAnalyticsService analyticsService, IBaseManager baseManager)
        {
            _translator = translator;
            _toastService = toastService;
            _navigationService = navigationService;
            _popupService = popupService;
            _userContext = userContext;
            _analyticsService = analyticsService;
            _baseManager = baseManager;
        }

        public IBaseManager BaseManager => _baseManager;

        public ITranslator Translator => _translator;

        public IToastService ToastService => _toastService;

        public INavigationService NavigationService => _navigationService;

        public IPopupService PopupService => _popupService;

        public IUserContext UserContext => _userContext;

        public IAnalyticsService AnalyticsService => _analyticsService;
    }
}
