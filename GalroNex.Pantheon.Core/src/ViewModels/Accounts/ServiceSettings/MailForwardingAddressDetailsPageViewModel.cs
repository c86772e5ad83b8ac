/*
 * Shows one mail-forwarding configuration and its customer contact, and offers a command that
 * opens the edit page for them. On navigation it either takes the configuration and contact handed
 * back by the edit page, or, given a "call-centre-id" parameter, fetches the centre's first
 * configuration, then that configuration's contact, then the country list. After either path, when
 * an address exists, it fills in the address's country name and its translated type label. The
 * edit command passes both objects forward under the same keys that are read back on return.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.Enums;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Models.Models.ServiceSettings;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
    public sealed class MailForwardingAddressDetailsPageViewModel : BaseViewModel
    {
        private readonly IContactRemoteService _contactRemoteService;
        private readonly ICountryManager _countryManager;
        private readonly IMailForwardingSettingsRemoteService _mailForwardingSettingsRemoteService;
        private MfaConfiguration _mfaConfiguration;
        private Contact _customerContact;
        private readonly IAsyncCommand _editCustomerContactDetailsCommand;

        public MailForwardingAddressDetailsPageViewModel(
            IContactRemoteService contactRemoteService,
            ICountryManager countryManager,
            IMailForwardingSettingsRemoteService mailForwardingSettingsRemoteService,
            IBaseService baseService) : base(baseService)
        {
            _contactRemoteService = contactRemoteService;
            _countryManager = countryManager;
            _mailForwardingSettingsRemoteService = mailForwardingSettingsRemoteService;
            // The command can execute only while the view model is not busy, through
            // CanEditMailForwardingAddressDetailsCommand.
            _editCustomerContactDetailsCommand = new CustomAsyncCommand(this.EditMailForwardingAddressDetails, CanEditMailForwardingAddressDetailsCommand);
            _countryManager.Init(this);
        }

        public IAsyncCommand EditMailForwadingAddressDetailsCommand => _editCustomerContactDetailsCommand;

        public bool CanExecuteEditMailForwadingAddressDetailsCommand => !IsBusy;

        public MfaConfiguration MfaConfiguration
        {
            get => _mfaConfiguration;
            set => SetProperty(ref _mfaConfiguration, value);
        }

        public Contact Contact
        {
            get => _customerContact;
            set => SetProperty(ref _customerContact, value);
        }

        /// <summary>
        /// Separate from the command's can-execute check: this exposes whether the user holds the
        /// "mail-forwarding.edit" permission.
        /// </summary>
        public bool CanEditMailForwadingAddressDetails => UserContext.HasPermission("mail-forwarding.edit");

        private async Task EditMailForwardingAddressDetails()
        {
            // These keys must match the ones read in OnNavigatedToAsync, or a return from the edit
            // page will not restore the edited values.
            var parameters = new NavigationParameters {
                { Constants.MailForwardingConfigurationNavParam, MfaConfiguration },
                { nameof(Contact), Contact }
             };
            await NavigationService.NavigateAsync<EditMailForwardingAddressDetailsPageViewModel>(parameters);
        }

        private bool CanEditMailForwardingAddressDetailsCommand() => CanExecuteEditMailForwadingAddressDetailsCommand;

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            ShowLoader();

            // Both the configuration and the contact must be present on a back navigation; if
            // either is missing, the current values are kept.
            if (navigationParameters.NavigationMode == NavigationMode.Back && navigationParameters.TryGetValue(Constants.MailForwardingConfigurationNavParam, out MfaConfiguration config) && navigationParameters.TryGetValue(nameof(Contact), out Contact contact))
            {
                MfaConfiguration = config;
                Contact = contact;

                // The address helpers dereference Address directly, so they run only when it is
                // non-null.
                if (MfaConfiguration?.Address != null)
                {
                    LoadMailForwardingCountryInfo();
                    GetTranslatedAddressType();
                }
            }

            // This runs independently of the back branch, so a navigation carrying both sets of
            // parameters restores the values and then overwrites them with fresh data.
            if (navigationParameters.TryGetValue("call-centre-id", out int centreId))
            {
                // The contact lookup reads MfaConfiguration when it runs, so it depends on the
                // centre request having set it first.
                await ProcessRequests(new Func<Task<ResponseData>>[3] { () => Request(centreId), () => RequestCustomerContact(), async () => await _countryManager.LoadCountries() });
                if (MfaConfiguration?.Address != null)
                {
                    LoadMailForwardingCountryInfo();
                    GetTranslatedAddressType();
                }
            }

            // The loader is hidden before the base handler runs, whichever branch was taken.
            HideLoader();

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        #region Remote Requests
        private async Task<ResponseData> Request(int centreId)
        {
            var request = await ProcessRequest(() => _mailForwardingSettingsRemoteService.GetMfaConfigurationsForCentre(centreId));
            if (request.IsSuccessful && request.Data != null)
            {
                // Only the first configuration is kept; an empty list sets null, which skips the
                // address steps afterwards.
                MfaConfiguration = request.Data.FirstOrDefault();
            }
            return request;
        }

        private async Task<ResponseData> RequestCustomerContact()
        {
            var request = await ProcessRequest(() => _contactRemoteService.GetContact(MfaConfiguration?.ContactId));

            if (request.IsSuccessful && request.Data != null)
            {
                Contact = request.Data;
            }

            return request;
        }

        #endregion
        #region Private Methods
        private void LoadMailForwardingCountryInfo()
        {
            if (_countryManager.HasCountries)
            {
                // Matches on the three-letter ISO code; with no match Country becomes null, and
                // with no countries loaded it is left unchanged.
                MfaConfiguration.Address.Country = _countryManager.Countries.FirstOrDefault(d => d.IsoCodeThreeLetter == MfaConfiguration.Address.CountryISOCode)?.Name;
            }
        }

        private void GetTranslatedAddressType()
        {
            // The key is built from the upper-cased AddressType name, so a value named Home would
            // look up MAIL_FORWARDING_CONFIGURATION_ADDRESS_TYPE_HOME.
            MfaConfiguration.Address.AddressTypeLabel = Translator[$"MAIL_FORWARDING_CONFIGURATION_ADDRESS_TYPE_{MfaConfiguration.Address.AddressType.ToString().ToUpper()}"];
        }
        #endregion
    }
}
