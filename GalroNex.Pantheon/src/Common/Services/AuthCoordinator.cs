/*
 * Gates navigation behind sign-in. A signed-in user is sent straight to the requested page or tab.
 * Otherwise the wanted destination is stored in UserFlowState and the main page is replaced with
 * the login welcome flow. Entry points without login parameters first ask the user, via a popup,
 * whether to log in or register. ResumeUserFlow later replays the stored segments and tab into the
 * authorized tabbed page and clears the state, so a newer unauthenticated request replaces any
 * pending one.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Services.Translation;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Core.ViewModels.OnBoarding;

namespace GalroNex.Pantheon.Common.Services;

public sealed class AuthCoordinator : IAuthCoordinator
{
    private readonly INavigationService _navigationService;
    private readonly IPopupService _popupService;
    private readonly IUserFlowBuilder _userFlowBuilder;
    private readonly IAuthService _authService;
    private readonly ITranslationManager _translationManager;
    private readonly IExceptionHandler _exceptionHandler;

    public AuthCoordinator(INavigationService navigationService,
                           IPopupService popupService,
                           IUserFlowBuilder userFlowBuilder,
                           IAuthService authService,
                           ITranslationManager translationManager,
                           IExceptionHandler exceptionHandler)
    {
        _navigationService = navigationService;
        _popupService = popupService;
        _userFlowBuilder = userFlowBuilder;
        _authService = authService;
        _translationManager = translationManager;
        _exceptionHandler = exceptionHandler;
    }

    /// <summary>
    /// Holds the pending destination between an unauthenticated request and ResumeUserFlow, and is
    /// set back to null once resuming starts.
    /// </summary>
    public UserFlowState UserFlowState { get; set; }

    public async Task NavigateAuthenticated<TViewModel>(INavigationParameters navigationParameters = null,
                                                        INavigationParameters loginParameters = null,
                                                        IEnumerable<Type> excludeFromStack = null) where TViewModel : BaseViewModel
    {
        if (_authService.IsAuthenticated)
        {
            navigationParameters ??= new NavigationParameters();

            await _navigationService.NavigateAsync<TViewModel>(navigationParameters);

            // The page below the target is dropped only when the caller passes a true
            // "RemovePreviousPage" flag, and only after navigation completes, so it is the page
            // that preceded the target.
            if (navigationParameters.TryGetValue("RemovePreviousPage", out bool removePreviousPageFromStack) && removePreviousPageFromStack)
            {
                _navigationService.RemovePreviousFromStack();
            }

            return;
        }

        AuthSuggestionResult result;

        // Supplying login parameters means login was already chosen, so no popup is shown and the
        // result is treated as Login.
        if (loginParameters != null)
        {
            result = AuthSuggestionResult.Login;
        }
        else
        {
            result = await _popupService.ShowPopupWithResult<SuggestAuthenticatePopupViewModel, AuthSuggestionResult>(navigationParameters);
        }
        // On Cancel, UserFlowState is left untouched and the user stays on the current page.
        if (result == AuthSuggestionResult.Cancel)
        {
            return;
        }

        // The builder supplies the base flow, and the requested view model is appended as its last
        // segment with ShouldInitialize set, so it is initialized when replayed.
        UserFlowState = _userFlowBuilder.GetUserFlow();
        UserFlowState.NavigationSegments.Add(new NavigationSegment
        {
            Model = typeof(TViewModel),
            NavigationParameters = navigationParameters,
            ShouldInitialize = true
        });

        if (excludeFromStack != null)
        {
            // Removes every segment whose model equals an excluded type, including the
            // just-appended target if it is listed.
            foreach (Type pageToExclude in excludeFromStack)
            {
                UserFlowState.NavigationSegments.RemoveAll(x => x.Model == pageToExclude);
            }
        }

        await ShowAuthenticationFlow(result, loginParameters);
    }

    public async Task AuthenticateOnTab(string tagId)
    {
        if (_authService.IsAuthenticated)
        {
            await _navigationService.SelectTab(null, tagId);
            return;
        }

        AuthSuggestionResult result = await _popupService.ShowPopupWithResult<SuggestAuthenticatePopupViewModel, AuthSuggestionResult>(null);
        if (result == AuthSuggestionResult.Cancel)
        {
            return;
        }

        // A tab request starts with an empty segment list, so resuming only selects that tab.
        UserFlowState = new UserFlowState
        {
            TabIndex = tagId,
            NavigationSegments = new List<NavigationSegment>()
        };

        await ShowAuthenticationFlow(result);
    }

    public void ResumeUserFlow(UserFlowState userFlowState)
    {
        // The page replacement runs on the captured synchronization context once the translation
        // refresh finishes, even if that refresh faulted, because ContinueWith is called without
        // options. Failures of both tasks go to the exception handler.
        _translationManager.UpdateTranslationsFromPreferences()
                           .ContinueWith(_ =>
                           {
                               _navigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>(userFlowState.NavigationSegments, userFlowState.TabIndex, userFlowState.TabNavigationParameters).FireAndForgetSafeAsync(_exceptionHandler);
                           },
                           TaskScheduler.FromCurrentSynchronizationContext())
                           .FireAndForgetSafeAsync(_exceptionHandler);

        // This runs before the continuation does, which is fine because the lambda reads the
        // parameter rather than the property.
        UserFlowState = null;
    }

    public async Task NavigateAuthenticatedDeeplink<TViewModel>(INavigationParameters loginParameters,
                                                                INavigationParameters navigationParameters) where TViewModel : BaseViewModel
    {
        if (_authService.IsAuthenticated)
        {
            navigationParameters ??= new NavigationParameters();
            await _navigationService.NavigateAsync<TViewModel>(navigationParameters);
            return;
        }

        // Unlike NavigateAuthenticated, no popup is shown and loginParameters is passed on as is,
        // so no OpenAuthenticator or OpenRegistration key is added.
        UserFlowState = _userFlowBuilder.GetUserFlow();
        UserFlowState.NavigationSegments.Add(new NavigationSegment
        {
            Model = typeof(TViewModel),
            NavigationParameters = navigationParameters,
            ShouldInitialize = true
        });

        await ShowAuthenticationFlow(loginParameters);
    }

    public async Task NavigateAuthenticatedDeeplinkTab(INavigationParameters loginParameters,
                                                       INavigationParameters navigationParameters, string tabPageId)
    {
        if (_authService.IsAuthenticated)
        {
            navigationParameters ??= new NavigationParameters();
            await _navigationService.SelectTab(navigationParameters, tabPageId);
            return;
        }

        // The tab and its parameters are stored instead of a segment, so resuming selects that tab
        // with those parameters.
        UserFlowState = _userFlowBuilder.GetUserFlow();
        UserFlowState.TabIndex = tabPageId;
        UserFlowState.TabNavigationParameters = navigationParameters;

        await ShowAuthenticationFlow(loginParameters);
    }

    private async Task ShowAuthenticationFlow(AuthSuggestionResult result, INavigationParameters loginParameters = null)
    {
        // Any result other than Login opens registration.
        var method = result == AuthSuggestionResult.Login ? "OpenAuthenticator" : "OpenRegistration";
        var navParams = loginParameters ?? new NavigationParameters();
        // The chosen key is set to true on navParams, which is the caller's loginParameters object
        // when one was given.
        navParams.Update(method, true);

        await _navigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>(navParams);
    }

    /// <summary>
    /// Passes the parameters through unchanged. The deeplink entry points use this overload.
    /// </summary>
    private async Task ShowAuthenticationFlow(INavigationParameters navigationParameters)
    {
        await _navigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>(navigationParameters);
    }
}
