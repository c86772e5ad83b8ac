/*
 * Lets UI test runs inject state into the app: positional card parameters kept in a static
 * dictionary, a token that logs in and opens the main authorized page, and an authentication type.
 * The login and authentication-type methods each resolve services from their own container scope
 * and do nothing while the token provider reports authentication.
 */
using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Models.Models.Authentication;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EssentialDevice = GalroNex.Pantheon.Core.Abstractions.Application.DeviceExtensions;
using System.Threading.Tasks;
using DryIoc;

namespace GalroNex.Pantheon.Core.Common.Helpers.Test
{
    public static class UITestHelper
    {
        #region Methods

        /// <summary>
        /// True only when a previous SetCardParameters call left at least one entry.
        /// </summary>
        public static bool HasParameters => _parameters is not null && _parameters.Count > 0;

        public static void SetCardParameters(string parametersString)
        {
            // Null, empty or whitespace input clears earlier parameters, so HasParameters turns
            // false.
            if (string.IsNullOrWhiteSpace(parametersString))
            {
                _parameters = null;

                return;
            }

            var paramsStrings = parametersString.Split(SEPARATOR_PARAMS).ToList();

            _parameters = new Dictionary<string, string>();

            var keyPatterns = new List<string>() { TEST_DATA1, TEST_DATA2, TEST_DATA3, TEST_CARD_ID, TEST_DATA4 };

            // Values bind to the five keys by position; extras are dropped and missing values
            // leave later keys absent. For example, "a;;c" stores a, an empty string and c under
            // the first three keys.
            for (int i = 0; i < Math.Min(paramsStrings.Count, keyPatterns.Count); i++)
            {
                _parameters.Add(keyPatterns[i], paramsStrings[i]);
            }

        }

        /// <summary>
        /// Returns the stored dictionary itself, or null, rather than a copy, so callers' edits
        /// change the shared state.
        /// </summary>
        public static Dictionary<string, string> GetCardParameters() => _parameters;

        public static async Task SkipLoginAsync(string authToken)
        {
            using (var scope = AppContainer.Instance.OpenScope())
            {
                var tokenProvider = scope.Resolve<ITokenProvider>();

                // An already-authenticated session is left untouched. Otherwise the token is
                // stored first, then the user context is loaded, and navigation happens only if
                // that yields an account id.
                if (!tokenProvider.IsAuthenticated)
                {
                    await tokenProvider.SetToken(authToken);

                    var userContextRemoteService = scope.Resolve<IUserContextRemoteService>();

                    await userContextRemoteService.InitializeUserContext();

                    var userContext = scope.Resolve<IUserContext>();

                    if (userContext.AccountId is not null)
                        await EssentialDevice.InvokeOnMainThreadAsync(MainAuthorizedTabbedPageTest);

                    // The local function uses the enclosing scope, which stays open because
                    // navigation is awaited inside the using block.
                    async Task MainAuthorizedTabbedPageTest()
                    {
                        var navigationService = scope.Resolve<INavigationService>();

                        await navigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
                    }
                }
            } 
        }

        public static async Task SetAuthenticationTypeAsync(string authenticationType)
        {
            using (var scope = AppContainer.Instance.OpenScope())
            {
                var tokenProvider = scope.Resolve<ITokenProvider>();

                if (!tokenProvider.IsAuthenticated)
                {

                    // Parsing ignores case and also accepts numeric strings; anything unparsable
                    // falls back to the enum's zero value.
                    if (!Enum.TryParse(authenticationType,true, out AuthenticationType authenticationTypeTest))
                        authenticationTypeTest = default;

                    // ConfigureAwait(false) lets the scope's disposal run off the caller's
                    // context.
                    await tokenProvider.SetAuthenticationType(authenticationTypeTest).ConfigureAwait(false);
                }
            }
        }

        private static string Base64Decode(string value) => Encoding.UTF8.GetString(Convert.FromBase64String(value));

        #endregion Methods

        #region Fields

        private const char SEPARATOR_PARAMS = ';';

        /// <summary>
        /// Key names are stored Base64-encoded and decoded once at type initialization, in
        /// declaration order.
        /// </summary>
        private static readonly string TEST_DATA1 = Base64Decode("dGVzdERhdGEx");
        private static readonly string TEST_DATA2 = Base64Decode("dGVzdERhdGEy");
        private static readonly string TEST_DATA3 = Base64Decode("dGVzdERhdGEz");
        private static readonly string TEST_CARD_ID = Base64Decode("dGVzdENhcmRJZA==");
        private static readonly string TEST_DATA4 = Base64Decode("dGVzdERhdGE0");

        private static Dictionary<string, string> _parameters;

        #endregion Fields
    }
}
