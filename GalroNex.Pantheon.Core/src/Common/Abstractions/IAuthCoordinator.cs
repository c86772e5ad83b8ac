using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;

namespace GalroNex.Pantheon.Core.Common.Abstractions
{
    /// <summary>
    /// Opens pages that need a signed-in user: a signed-out user is sent through sign-in first and
    /// the destination is kept in UserFlowState to resume afterwards.
    /// </summary>
    public interface IAuthCoordinator
    {
        UserFlowState UserFlowState { get; set; }

        Task NavigateAuthenticated<TViewModel>(INavigationParameters navigationParameters = null,
                                               INavigationParameters loginParameters = null,
                                               IEnumerable<Type> excludeFromStack = null) where TViewModel : BaseViewModel;

        Task AuthenticateOnTab(string tagId);

        void ResumeUserFlow(UserFlowState userFlowState);

        Task NavigateAuthenticatedDeeplink<TViewModel>(INavigationParameters loginParameters,
                                                       INavigationParameters navigationParameters) where TViewModel : BaseViewModel;

        Task NavigateAuthenticatedDeeplinkTab(INavigationParameters loginParameters,
                                              INavigationParameters navigationParameters, string tabPageId);
    }
}
