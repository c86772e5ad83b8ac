/*
 * Backs a page that lists configurable services grouped by country, loaded from one of two remote
 * sources chosen by a guest flag passed at navigation. Initialization reads the guest flag and an
 * optional title, shows the loader and sets NoAccess from a permission check unless the user is a
 * guest. The first forward navigation then loads the data and hides the loader. Loading runs a
 * countries request and a services request through ProcessRequests, copies flag image names across
 * by three-letter ISO code, and replaces the bound collection on the main thread. Selecting a
 * service opens a detail page chosen by its type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Constants;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
    public sealed class ServiceSettingsPageViewModel : BaseListViewModel
    {
        #region Private fields

        private readonly IServiceSettingsRemoteService serviceSettingsRemoteServce;
        private readonly IMailForwardingSettingsRemoteService mailForwardingSettingsRemoteService;
        private readonly ICountriesRemoteService countriesRemoteService;
        private ObservableCollection<ConfigurableServiceCountry> serviceSettings;
        /// <summary>
        /// Set only from the Guest navigation parameter. When true it switches the data source to
        /// mail forwarding configurations, skips the read permission check and changes the
        /// empty-list text.
        /// </summary>
        private bool guest;

        #endregion

        #region Bindable commands

        private readonly IAsyncCommand<ConfigurableService> openDetailsCommand;

        #endregion

        #region Constructors

        public ServiceSettingsPageViewModel(IBaseService baseService,
            IServiceSettingsRemoteService serviceSettingsRemoteService,
            IMailForwardingSettingsRemoteService mailForwadingSettingsRemoteService,
            ICountriesRemoteService countriesRemoteService) : base(baseService)
        {
            this.serviceSettingsRemoteServce = serviceSettingsRemoteService;
            this.mailForwardingSettingsRemoteService = mailForwadingSettingsRemoteService;
            this.countriesRemoteService = countriesRemoteService;
            serviceSettings = new ObservableCollection<ConfigurableServiceCountry>();
            Title = Translator.Translate(PageTitles.ServiceSettings);
            openDetailsCommand = new CustomAsyncCommand<ConfigurableService>(ExecuteOpenDetailsCommandAsync);
            NoAccessDescription = Translator[MessageTexts.NoAccessDescription];
        }

        #endregion

        #region Bindable commands

        public IAsyncCommand<ConfigurableService> OpenDetailsCommand => openDetailsCommand;

        #endregion

        #region Bindable properties

        public ObservableCollection<ConfigurableServiceCountry> ServiceSettings
        {
            get => serviceSettings;

            set => SetProperty(ref serviceSettings, value);
        }

        /// <summary>
        /// Computed from guest on every read, so it reflects the flag set during initialization.
        /// </summary>
        public string NoResultsText => guest ? Translator[MessageTexts.NoResultsFound] : Translator[MessageTexts.NoItemsAvailable];

        #endregion

        #region Overrides

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // Hidden again in OnNavigatedToAsync, so the loader stays visible until that call
            // follows initialization.
            ShowLoader();

            if (navigationParameters.TryGetValue(Parameters.Guest, out bool isGuest)) guest = isGuest;

            if (navigationParameters.TryGetValue(GalroNex.Pantheon.Core.Consts.NavigationKeys.Title, out string title)) Title = title;

            // Set no access
            NoAccess = !guest && !UserContext.HasPermission(Permissions.ServiceSettingsRead);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // Data loads only on the first arrival, and only with access and not on back
            // navigation, so returning to the page keeps the existing list; HideLoader runs in
            // every case.
            if (!Initialized && !NoAccess && navigationParameters.NavigationMode != NavigationMode.Back) await RefreshData(cancellationToken);

            HideLoader();

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        public override async Task ExecuteRefreshCommand()
        {
            // Stops overlapping pull-to-refresh loads. This path passes no cancellation token, so
            // RefreshData runs with the default token.
            if (IsRefreshing) return;

            IsRefreshing = true;

            await RefreshData();

            IsRefreshing = false;
        }

        #endregion

        #region Private methods

        private async Task RefreshData(CancellationToken cancellationToken = default)
        {
            // Captured by the local functions below so ProcessRequests handles only the base
            // ResponseData while the typed results stay readable after it returns.
            ResponseData<IEnumerable<Country>> countries = default;
            ResponseData<IEnumerable<ConfigurableServiceCountry>> serviceSettings = default;

            async Task<ResponseData> getCountiesFunction()
            {
                countries = await countriesRemoteService.GetCountries(cancellationToken);

                return countries;
            }

            async Task<ResponseData> getServiceSettingsFunction()
            {
                serviceSettings = guest
                    ? await mailForwardingSettingsRemoteService.GetMfaConfigurations(cancellationToken)
                    : await serviceSettingsRemoteServce.GetConfigurableServices(cancellationToken);

                return serviceSettings;
            }

            // Results are read only after ProcessRequests has awaited both functions; either
            // variable stays null if its function did not run.
            await ProcessRequests(new Func<Task<ResponseData>>[] { getCountiesFunction, getServiceSettingsFunction });

            // Assign flag images to countries
            void assignCountryFlagImage(ConfigurableServiceCountry configurableCountry)
            {
                configurableCountry.FlagImageName = countries.Data.FirstOrDefault(c => c.IsoCodeThreeLetter == configurableCountry.IsoCodeThreeLetter)?.FlagImageName;
            }

            var configurableServiceCountries = Enumerable.Empty<ConfigurableServiceCountry>();

            // A failed services response or null data leaves the list empty. Flags are copied only
            // when the countries call succeeded with at least one item. For example, a service
            // country coded DEU gets the FlagImageName of the DEU country, while an unmatched code
            // gets null.
            if ((serviceSettings?.IsSuccessful ?? false) && serviceSettings.Data != null)
            {
                if ((countries?.IsSuccessful ?? false) && countries.Data.Any()) serviceSettings.Data.ToList().ForEach(assignCountryFlagImage);

                configurableServiceCountries = serviceSettings.Data;
            }

            // Assigning a new collection raises one change through SetProperty instead of one
            // notification per item, and runs on the main thread because the UI binds to it.
            await DeviceExtensions.InvokeOnMainThreadAsync(() => ServiceSettings = new ObservableCollection<ConfigurableServiceCountry>(configurableServiceCountries));
        }

        private async Task ExecuteOpenDetailsCommandAsync(ConfigurableService configurableService)
        {
            // The centre number is passed to every detail page.
            var navigationParameters = new NavigationParameters
            {
                { Parameters.CentreNumber, configurableService.CentreNumber }
            };

            // A CCA service adds its name and opens call answering settings, and an MFA service
            // opens mail forwarding address details. The two checks compare one type value, so at
            // most one navigation runs, and any other type navigates nowhere.
            if (configurableService.ConfigurableServiceType == ConfigurableServiceType.CCA)
            {
                navigationParameters.Add(Parameters.Name, configurableService.Name);

                await NavigationService.NavigateAsync<CallAnsweringSettingsPageViewModel>(navigationParameters);
            }

            if (configurableService.ConfigurableServiceType == ConfigurableServiceType.MFA)
            {
                await NavigationService.NavigateAsync<MailForwardingAddressDetailsPageViewModel>(navigationParameters);
            }
        }

        #endregion
    }
}
