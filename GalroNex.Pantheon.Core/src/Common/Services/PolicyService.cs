/*
 * Opens the device mail composer or the system browser and hands platform failures to the
 * exception handler instead of letting them propagate. The email pattern comes from the remote UI
 * configuration and is read once at construction. Composition starts only for recipients that
 * match it. The browser takes the app's primary color when application resources exist.
 */
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Xamarin.Forms;
using static GalroNex.Pantheon.Core.Common.GlobalSetting;

namespace GalroNex.Pantheon.Core.Common.Services
{
    public class PolicyService : IPolicyService
    {
        protected readonly IExceptionHandler _exceptionHandler;
        protected readonly IToastService _toastService;
        protected readonly ITranslator _translator;

        private readonly IEmail _emailmanager;
        private readonly IBrowser _browserManager;
        private readonly string _emailRegex;

        public PolicyService(IToastService toastService, ITranslator translator, IExceptionHandler exceptionHandler, IEmail emailManager, IBrowser browserManager, IUiConfigurationRemoteService uiConfigurationRemoteService)
        {
            _translator = translator;
            _toastService = toastService;
            _exceptionHandler = exceptionHandler;

            _emailmanager = emailManager;
            _browserManager = browserManager;
            _emailRegex = uiConfigurationRemoteService.UiConfiguration.EmailRegex;
        }

        public virtual async Task OpenEmailApp(string recipient)
        {
            // A recipient that does not match the pattern is ignored silently, with no composer,
            // toast or error.
            if (Regex.IsMatch(recipient, _emailRegex))
            {
                var to = new List<string> { recipient };
                try
                {
                    var email = new EmailMessage
                    {
                        To = to
                    };
                    await _emailmanager.ComposeAsync(email);
                }
                catch (FeatureNotSupportedException featureNotSupportEx)
                {
                    // Only the unsupported-feature case shows the user a translated toast, taken
                    // from the EmailFeatureIsNotSupported key.
                    _toastService.Error(null, _translator["EmailFeatureIsNotSupported"]);
                    _exceptionHandler.HandleException(featureNotSupportEx);
                }
                catch (Exception ex)
                {
                    // Any other failure reaches the exception handler with no user feedback and is
                    // not rethrown.
                    _exceptionHandler.HandleException(ex);
                }
            }
        }

        public async Task OpenBrowser(Uri uri)
        {
            try
            {
                var options = new BrowserLaunchOptions
                {
                    LaunchMode = BrowserLaunchMode.SystemPreferred,
                    Flags = BrowserLaunchFlags.PresentAsPageSheet
                };

                // If Application.Current or its resources are absent, the browser keeps its
                // default control color.
                if (Application.Current?.Resources != null)
                {
                    Application.Current.Resources.TryGetValue(StaticResources.Primary, out var primaryColor);
                    options.PreferredControlColor = (Color)primaryColor;
                }

                await _browserManager.OpenAsync(uri, options);
            }
            catch (Exception ex)
            {
                // This catch wraps both building the options and the launch, so a failure in
                // either is handled here and the method still completes normally.
                _exceptionHandler.HandleException(ex);
            }
        }
    }
}
