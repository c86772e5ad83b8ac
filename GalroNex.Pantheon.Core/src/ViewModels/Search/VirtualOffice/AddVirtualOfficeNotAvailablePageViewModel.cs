/*
 * Backs a page telling the user that a product is not available, and offers two ways on from it.
 * InitializeAwareAsync reads the centre, product type and three-letter country code from the
 * navigation parameters. From the product type it sets the title and button text. From the country
 * code it fetches the country name and a formatted sales phone number. The two commands later read
 * the same stored centre, product type and country name. So initialization has to run before
 * either command is used, or they see unset fields.
 */
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Search.Membership;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Enums;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Search.VirtualOffice
{
    public class AddVirtualOfficeNotAvailablePageViewModel : BaseViewModel
    {
        #region Private members

        private readonly ICountriesRemoteService countriesRemoteService;
        private readonly IPhoneNumbersRemoteService phoneNumbersRemoteService;
        /// <summary>
        /// Set only from the Centre navigation parameter, and passed on only in a virtual office
        /// enquiry.
        /// </summary>
        private Centre centre;
        private string countryIsoCode;
        private string countryName;
        private string centrePhoneNumber;
        /// <summary>
        /// Chooses the title, button text, enquiry parameters and the page
        /// NavigateToAddVirtualOffice opens.
        /// </summary>
        private ProductType productType;
        private string submitButtonText;
        #endregion

        #region public Properties

        public IAsyncCommand SubmitEnquiryCommand { get; set; }

        public IAsyncCommand NavigateToAddVirtualOfficeCommand { get; set; }

        public string CountryName
        {
            get => this.countryName;
            set => SetProperty(ref this.countryName, value);
        }

        public string CentrePhoneNumber
        {
            get => this.centrePhoneNumber;
            set => SetProperty(ref this.centrePhoneNumber, value);
        }

        public string SubmitButtonText
        {
            get => this.submitButtonText;
            set => SetProperty(ref this.submitButtonText, value);
        }
        /// <summary>
        /// Any product type other than VirtualOffice gets the dedicated-desk title and button text.
        /// </summary>
        public bool IsVirtualOffice => this.productType == ProductType.VirtualOffice;

        #endregion

        #region Constructor

        public AddVirtualOfficeNotAvailablePageViewModel(ICountriesRemoteService countriesRemoteService,
                                                         IPhoneNumbersRemoteService phoneNumbersRemoteService,
                                                         IBaseService baseService,
                                                         IKeyboardService keyboardService = null)
            : base(baseService, keyboardService)
        {
            this.countriesRemoteService = countriesRemoteService;
            this.phoneNumbersRemoteService = phoneNumbersRemoteService;
            
            // Both commands wrap private methods that run the navigation asynchronously.
            SubmitEnquiryCommand = new CustomAsyncCommand(async () => await NavigateToSubmitEnquiryPage());

            NavigateToAddVirtualOfficeCommand = new CustomAsyncCommand(async () => await NavigateToAddVirtualOffice());
        }

        #endregion

        #region Overrides

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // If a parameter is absent, the field keeps whatever value it already held.
            if (navigationParameters.TryGetValue(NavigationParameter.Centre, out Centre centre))
            {
                this.centre = centre;
            }

            if (navigationParameters.TryGetValue(NavigationParameter.ProductType, out ProductType productType))
            {
                this.productType = productType;
            }

            // Both texts are set before the country check below, so they are filled even when that
            // check returns early.
            Title = this.IsVirtualOffice
                ? Translator.Translate(TranslationConstants.Not_Available_Private_Offices)
                : Translator.Translate(TranslationConstants.Not_Available_Dedicated_Desks);

            SubmitButtonText = this.IsVirtualOffice
                ? Translator.Translate(TranslationConstants.SUBMIT_ENQUIRY_VIRTUAL_OFFICE)
                : Translator.Translate(TranslationConstants.SUBMIT_ENQUIRY_DEDICATED_DESK);

            // Without a country code there are no remote calls, and CountryName and
            // CentrePhoneNumber keep their current values.
            if (!navigationParameters.TryGetValue(NavigationParameter.CountryIsoCodeThreeLetter, out string countryIsoCodeThreeLetter))
            {
                return;
            }

            // The field holds the three-letter country ISO code, which is
            // the key the sales phone lookup receives.
            this.countryIsoCode = countryIsoCodeThreeLetter;

            CountryName = await GetCountryNameAsync(countryIsoCodeThreeLetter);
            // Runs after the country name lookup, not alongside it. countryIsoCode has to be set first
            // because the phone request reads it.
            CentrePhoneNumber = await GetFormattedSalePhoneNumberAsync();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Goes back to the navigation root before pushing the add page, so the new page sits
        /// directly above the root rather than above this one.
        /// </summary>
        private async Task NavigateToAddVirtualOffice()
        {
            ShowLoader();

            if (this.productType == ProductType.VirtualOffice)
            {
                await NavigationService.NavigateBackToRootAsync();

                await NavigationService.NavigateAsync<AddVirtualOfficePageViewModel>();

                HideLoader();
            }
            else if (this.productType == ProductType.DedicatedDesk)
            {
                await NavigationService.NavigateBackToRootAsync();

                await NavigationService.NavigateAsync<AddMembershipPageViewModel>();

                HideLoader();
            }
        }

        /// <summary>
        /// The parameters differ by product. A virtual office sends the centre object. A dedicated
        /// desk sends the looked-up country name under the CentreName key. Any other type navigates
        /// with no parameters.
        /// </summary>
        private async Task NavigateToSubmitEnquiryPage()
        {
            INavigationParameters parameters = new NavigationParameters();

            if (this.productType == ProductType.VirtualOffice)
            {
                parameters.Add(NavigationParameter.Centre, this.centre);
                parameters.Add(NavigationParameter.ContactWorkspaceType, ContactWorkspaceTypes.VirtualOffice);

            }
            else if (this.productType == ProductType.DedicatedDesk)
            {
                parameters.Add(NavigationParameter.CentreName, this.countryName);
                parameters.Add(NavigationParameter.ContactWorkspaceType, ContactWorkspaceTypes.DedicatedDesk);
            }

            await NavigationService.NavigateAsync<SubmitEnquiryPageViewModel>(parameters);
        }

        /// <summary>
        /// Fetches the whole country list and picks the first entry whose three-letter code
        /// matches. A failed response gives an empty string. A successful one with no data or no
        /// match gives null, so CountryName can be either.
        /// </summary>
        private async Task<string> GetCountryNameAsync(string countryIsoCodeThreeLetter, CancellationToken cancellationToken = default)
        {
            // The token defaults to none, and the only caller here passes none.
            ResponseData<System.Collections.Generic.IEnumerable<Country>> response = await ProcessRequest(() => countriesRemoteService.GetCountries(cancellationToken));

            if (response.IsSuccessful)
            {
                return response.Data?.FirstOrDefault(c => c.IsoCodeThreeLetter == countryIsoCodeThreeLetter)?.Name;
            }

            return string.Empty;
        }

        /// <summary>
        /// Always asks for the Sale purpose number for the stored country code. It needs
        /// countryIsoCode to be set first, which InitializeAwareAsync does before calling it.
        /// </summary>
        private async Task<string> GetFormattedSalePhoneNumberAsync()
        {
            ResponseData<Models.Models.PhoneNumbers.FormattedPhoneNumber> response = await ProcessRequest(() => phoneNumbersRemoteService.GetFormattedSalePhoneNumber(PhoneNumberPurposeType.Sale, this.countryIsoCode));

            if (response.IsSuccessful)
            {
                // Null data yields null, whereas a failed response yields an empty string.
                return response.Data?.FormattedNumber;
            }

            return string.Empty;
        }

        #endregion
    }
}
