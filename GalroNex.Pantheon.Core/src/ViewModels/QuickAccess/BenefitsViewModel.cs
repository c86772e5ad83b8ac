/*
 * Drives an offers tab: it loads the countries that allow online booking, picks a default country
 * for the user, and fetches that country's partner offers grouped by category for display.
 * OnNavigatedToAsync and OnSwitchedTo both load the countries field lazily, settle SelectedCountry
 * and then call RefreshPartnerBenefits, which rebuilds Offers on the main thread. The country
 * picker command opens a picker page whose confirmation callback sets the new country and
 * refreshes the offers. The offer command opens a URI in the browser.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Benefits;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Profile;
using GalroNex.Pantheon.Models.Models.QuickAccess;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;

namespace GalroNex.Pantheon.Core.ViewModels.QuickAccess
{
    public class BenefitsViewModel : BaseViewModel, ITabSwitchedToAware
    {
        private readonly ICountriesRemoteService countriesRemoteService;
        private readonly IBenefitsRemoteService benefitsRemoteService;
        private readonly IAccountRemoteService accountRemoteService;
        private readonly IProfileRemoteService profileRemoteService;

        /// <summary>
        /// Holds only the countries whose Options allow online booking. It stays null until a
        /// GetCountries request succeeds, and a failed request leaves the previous value in place.
        /// </summary>
        private IList<Country> countries;
        private Country selectedCountry;
        /// <summary>
        /// The last successful offers response, whose names and descriptions are overwritten with
        /// translations.
        /// </summary>
        private List<PartnerOffer> partnerOffers;
        private ObservableCollection<OfferGroup> offers;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly IAsyncCommand countryPickerCommand;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly IAsyncCommand<string> offerCommand;

        public BenefitsViewModel(IBaseService baseService,
            ICountriesRemoteService countriesRemoteService,
            IBenefitsRemoteService benefitsRemoteService,
            IAccountRemoteService accountRemoteService,
            IProfileRemoteService profileRemoteService)
            : base(baseService)
        {
            this.countriesRemoteService = countriesRemoteService;
            this.benefitsRemoteService = benefitsRemoteService;
            this.accountRemoteService = accountRemoteService;
            this.profileRemoteService = profileRemoteService;

            Offers = new ObservableCollection<OfferGroup>();

            // Both commands can execute only while the view model is not busy.
            countryPickerCommand = new CustomAsyncCommand(CountryPicker, CanExecuteCountryPicker);
            offerCommand = new CustomAsyncCommand<string>(OfferCommandHandler, CanExecuteOffer);
        }

        public IAsyncCommand CountryPickerCommand => countryPickerCommand;

        public IAsyncCommand<string> OfferCommand => offerCommand;

        public bool CanExecuteCountryPickerCommand => !IsBusy;

        public bool CanExecuteOfferCommand => !IsBusy;

        public Country SelectedCountry
        {
            get => selectedCountry;
            set => SetProperty(ref selectedCountry, value);
        }

        public ObservableCollection<OfferGroup> Offers
        {
            get => offers;
            set => SetProperty(ref offers, value);
        }
        
        public async override Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Countries are fetched only when they are null or empty, so a failed or empty load is
            // tried again on the next navigation.
            if (countries.IsNullOrEmpty())
            {
                await GetCountries(cancellationToken);
            }

            // Back navigation keeps the current country and offers, so nothing below runs and no
            // reload happens.
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                return;
            }

            IsLoading = true;

            await DeviceExtensions.InvokeOnMainThreadAsync(() => Offers = new ObservableCollection<OfferGroup>());

            // The default is worked out again on each forward navigation, which replaces any
            // country chosen earlier in the picker.
            SelectedCountry = await GetDefaultCountry(cancellationToken);

            await RefreshPartnerBenefits(SelectedCountry, cancellationToken);

            IsLoading = false;
        }

        public async Task OnSwitchedTo(CancellationToken cancellationToken = default)
        {
            IsLoading = true;

            if (countries.IsNullOrEmpty())
            {
                await GetCountries(cancellationToken);
            }

            // Unlike forward navigation, a switch keeps a country the user already chose and works
            // out the default only when none is set.
            if (SelectedCountry == null)
            {
                SelectedCountry = await GetDefaultCountry(cancellationToken);
            }

            AnalyticsService.ScreenViewTelemetry(GetType().Name, Translator[TranslationConstants.Offers]);

            await RefreshPartnerBenefits(SelectedCountry, cancellationToken);

            IsLoading = false;
        }

        private async Task GetCountries(CancellationToken cancellationToken = default)
        {
            var response = await ProcessRequest(() => countriesRemoteService.GetCountries(cancellationToken));

            if (response.IsSuccessful)
            {
                countries = response.Data.Where(x => x.Options?.CanBookOnline ?? false).ToList();
            }
        }
        
        private async Task<Country> GetDefaultCountry(CancellationToken cancellationToken = default)
        {
            // Both requests start before either is awaited, so they run at the same time.
            var accountResponse = ProcessRequest(() => accountRemoteService.GetMyAccount(cancellationToken));
            var profileResponse = ProcessRequest(() => profileRemoteService.GetMyProfile(cancellationToken));

            await Task.WhenAll(accountResponse, profileResponse);

            // The billing address country is tried first and the profile country second. For
            // example, if billing is "DEU" but Germany was filtered out because it cannot book
            // online, and the profile says "AUT" and Austria is listed, the result is Austria. The
            // result is null when countries is null or neither code matches.
            var country = countries?.FirstOrDefault(x =>
                x.IsoCodeThreeLetter == accountResponse.Result.Data?.BillingAddress.CountryIsoCode);

            if (country == null)
            {
                country = countries?.FirstOrDefault(x => x.IsoCodeThreeLetter == profileResponse.Result.Data?.CountryIsoCode);
            }

            return country;
        } 

        private async Task RefreshPartnerBenefits(Country country, CancellationToken cancellationToken = default)
        {
            // With no country, Offers is left as it is and no request is made.
            if (country is null)
            {
                return;
            }
            
            IsLoading = true;
            
            // Offers is cleared on the main thread because the UI binds to it, so old offers
            // disappear while the request runs.
            await DeviceExtensions.InvokeOnMainThreadAsync(() => Offers = new ObservableCollection<OfferGroup>());
            
            var response = await ProcessRequest(() =>
                benefitsRemoteService.GetPartnerOffers(country.IsoCodeThreeLetter, cancellationToken));

            // If the request fails, Offers stays empty and partnerOffers keeps its earlier
            // contents.
            if (response.IsSuccessful)
            {
                partnerOffers = response.Data.ToList();
                
                // The response objects are changed in place: each name and description is looked
                // up by a translation key built from the offer's Offer value.
                partnerOffers.ForEach(x =>
                {
                    x.Name = Translator[string.Format(TranslationConstants.BenefitKeyFormat, x.Offer)];
                    x.Description = Translator[string.Format(TranslationConstants.BenefitDescriptionKeyFormat, x.Offer)];
                });
                
                // Offers are grouped by Category and the groups are sorted by category key. Within
                // each group the offers are sorted by Order, and the group gets a translated name.
                // For example, offers in categories 2, 1 and 2 make two groups: category 1 first,
                // then category 2 with its two offers sorted by Order.
                await DeviceExtensions.InvokeOnMainThreadAsync(() => Offers = new ObservableCollection<OfferGroup>(
                    partnerOffers
                        .GroupBy(x => x.Category)
                        .OrderBy(x => x.Key)
                        .Select(x => new OfferGroup(x.OrderBy(y => y.Order))
                        {
                            Name = Translator[string.Format(TranslationConstants.BenefitCategoryKeyFormat, x.Key)]
                        })
                ));
            }

            IsLoading = false;
        }

        private async Task CountryPicker()
        {
            // The picker gets the countries from a factory when it needs them and shows the
            // current country as selected. Confirming a choice runs CountryPickerCallback.
            var parameters = new PickerParameters
            {
                ItemsSourceFactory = () => GetItemsSourceFactory(),
                TitleSelector = item => ((Country) item).Name,
                SelectedItems = new List<Country>() {SelectedCountry},
                DataSelectionConfirmed =
                    new CustomAsyncCommand<Country>(CountryPickerCallback)
            };

            INavigationParameters navigationParameters = new NavigationParameters
            {
                { PickerConstants.Item, parameters },
                { NavigationPropertiesConstants.DisplayName, Translator[TranslationConstants.SelectCountry] },
                { NavigationPropertiesConstants.AddCloseButton, true },
                { NavigationPropertiesConstants.Title, Translator[TranslationConstants.SearchCountry] },
                { NavigationPropertiesConstants.AddBackButtonToNavigationBar, false },
            };

            await NavigationService.NavigateAsync<Common.ViewModels.Picker.CountryPickerViewModel>(navigationParameters);
        }

        private async Task<ResponseData<IEnumerable>> GetItemsSourceFactory()
        {
            // This loads only when countries is null, not when it is empty. The list is wrapped
            // with a fixed status of 200 whether or not the load succeeded.
            if (countries == null)
            {
                await GetCountries();
            }
            
            return new ResponseData<IEnumerable>(countries, 200);
        }

        private async Task CountryPickerCallback(Country item)
        {
            SelectedCountry = item;
            // The refresh runs without a cancellation token, so it cannot be cancelled.
            await RefreshPartnerBenefits(item);
        }

        private Task OfferCommandHandler(string uri)
        {
            // Opens the URI in the platform browser through Xamarin.Essentials.
            return Browser.OpenAsync(uri);
        }

        private bool CanExecuteCountryPicker() => CanExecuteCountryPickerCommand;

        /// <summary>
        /// The command argument is ignored; the result depends only on IsBusy.
        /// </summary>
        private bool CanExecuteOffer(object arg) => CanExecuteOfferCommand;
    }
}
