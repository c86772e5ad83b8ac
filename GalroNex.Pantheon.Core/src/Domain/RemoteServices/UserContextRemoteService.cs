/*
 * Keeps the shared user context in step with the signed-in profile. When a token is present,
 * initialization loads the current profile context, copies its fields into the user context, and
 * publishes identifying telemetry together with the current culture's three-letter language code.
 * Clearing resets the same fields and sends null telemetry. The constructor runs a first-launch
 * migration before any other call can reach this instance. Preferences and the lock service are
 * reset separately, through ClearUserSpecificPreferences.
 */
using System;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Diagnostics.Monitoring.Models;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Profile;

namespace GalroNex.Pantheon.Core.Domain.RemoteServices
{
    public sealed class UserContextRemoteService : DataManagerBase, IUserContextRemoteService
    {
        private readonly IProfileRemoteService _profileRemoteService;
        private readonly ITokenProvider _tokenProvider;
        private readonly IUserContext _userContext;
        private readonly ISettings _settings;
        private readonly IPreferences _preferences;
        private readonly IAnalyticsService _analyticsService;
        private readonly ICaltetoLockService _caltetoLockService;
        private readonly ITranslator _translator;

        /// <summary>
        /// Every dependency comes from the wrapper, including the execution policy and exception
        /// handler handed to the base class.
        /// </summary>
        public UserContextRemoteService(IDependencyWrapper<IUserContextRemoteService> dependencyWrapper) : base(dependencyWrapper.Get<IExecutionPolicy>(), dependencyWrapper.Get<IExceptionHandler>())
        {
            _profileRemoteService = dependencyWrapper.Get<IProfileRemoteService>();
            _tokenProvider = dependencyWrapper.Get<ITokenProvider>();
            _userContext = dependencyWrapper.Get<IUserContext>();
            _settings = dependencyWrapper.Get<ISettings>();
            _preferences = dependencyWrapper.Get<IPreferences>();
            _analyticsService = dependencyWrapper.Get<IAnalyticsService>();
            _caltetoLockService = dependencyWrapper.Get<ICaltetoLockService>();
            _translator = dependencyWrapper.Get<ITranslator>();

            // This runs during construction, so on a first launch the token is removed before
            // InitializeUserContext checks IsAuthenticated, and that call then takes the
            // unauthenticated path.
            PerformUserContextMigration();
        }

        public async Task<ResponseData> InitializeUserContext()
        {
            if (_tokenProvider.IsAuthenticated)
            {
                await LoadCurrentUserContext();
            }

            // IsAuthenticated is read again here, and the telemetry uses whatever the user context
            // holds. If the profile load returned early, those are the values left from before,
            // not fresh ones.
            var telemetryModel = _tokenProvider.IsAuthenticated
                ? new UserDataTelemetryModel
                {
                    AccountId = _userContext.AccountId,
                    ContactId = _userContext.ContactId,
                    EmailAddress = _userContext.EmailAddress,
                    ProfileId = _userContext.ProfileId
                }
                : null;

            _analyticsService.SetGlobalPropertiesTelemetry(telemetryModel, _translator.CurrentCultureInfo.ThreeLetterISOLanguageName);

            // The returned ResponseData is created fresh and does not carry the outcome of the
            // profile load.
            return new ResponseData();
        }

        public void ClearUserContext()
        {
            // These assignments mirror the fields filled in LoadCurrentUserContext, so a field
            // added there needs a matching reset here.
            _userContext.AccountId = null;
            _userContext.ProfileId = null;
            _userContext.CompanyName = null;
            _userContext.ContactId = null;
            // PersonalName is reset to an empty instance and HomeLocation to -1, not null like the
            // other fields.
            _userContext.PersonalName = new PersonalName();
            _userContext.EmailAddress = null;
            _userContext.Permissions = null;
            _userContext.PrimaryFinancialAccountNumber = null;
            _userContext.HomeLocation = -1;
            _userContext.CustomerTypeId = null;
            _userContext.AccountCreateDate = null;
            _userContext.ContextOptions = null;
            _userContext.CountryIsoCode = null;

            // A null model drops the identifying telemetry properties, while the language code is
            // still sent.
            _analyticsService.SetGlobalPropertiesTelemetry(null, _translator.CurrentCultureInfo.ThreeLetterISOLanguageName);
        }

        public void ClearUserSpecificPreferences()
        {
            _preferences.ClearUserSpecificPreferences();
            _caltetoLockService.Reset();
        }

        private async Task LoadCurrentUserContext()
        {
            ResponseData<CurrentProfileContext> result = await _profileRemoteService.GetMyCurrentContext();

            // A failed call or missing data returns without touching the user context, so every
            // field keeps its earlier value.
            if (!result.IsSuccessful || result.Data is null)
            {
                return;
            }

            _userContext.AccountId = result.Data.AccountId;
            _userContext.ProfileId = result.Data.ProfileId;
            // Some source names differ from the target: AccountName goes to CompanyName, and
            // HomeCenter goes to HomeLocation.
            _userContext.CompanyName = result.Data.AccountName;
            _userContext.ContactId = result.Data.ContactId;
            _userContext.EmailAddress = result.Data.EmailAddress;
            _userContext.PersonalName = new PersonalName(result.Data.FirstName, result.Data.LastName, result.Data.Title);
            _userContext.Permissions = result.Data.Permissions;
            _userContext.PrimaryFinancialAccountNumber = result.Data.PrimaryFinancialAccountNumber;
            _userContext.HomeLocation = result.Data.HomeCenter;
            _userContext.CustomerTypeId = result.Data.CustomerTypeId;
            _userContext.AccountCreateDate = result.Data.AccountCreateDate;
            _userContext.ContextOptions = result.Data.ContextOptions;
            _userContext.CountryIsoCode = result.Data.CountryIsoCode;
        }

        private void PerformUserContextMigration()
        {
            if (_settings.IsFirstAppLaunch)
            {
                // The token is removed and secure storage cleared only while the first-launch flag
                // is set. Setting the flag to false makes later constructions skip this block,
                // provided the setting persists.
                _tokenProvider.RemoveToken();
                _settings.IsFirstAppLaunch = false;
                _preferences.ClearSecureStorage();
            }
        }
    }
}
