/*
 * Opens a picker screen for choosing a country or a state. Each method packs a deferred item
 * loader, a title selector, a selection check and a confirmation command into PickerParameters,
 * then navigates to a picker view model with those parameters and a title. The loader is passed in
 * without being called, so items load whenever the picker invokes ItemsSourceFactory. Both loaders
 * rewrap the manager's typed response as a non-generic ResponseData, so the two pickers share one
 * result shape.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Models.Models.Common;

namespace GalroNex.Pantheon.Core.Common.Services.Picker
{
    public sealed class CompanyPickerService : ICompanyPickerService
    {
        private readonly ITranslator translationSource;
        private readonly INavigationService navigationService;

        public CompanyPickerService(ITranslator translator, INavigationService navigationService)
        {
            translationSource = translator;
            this.navigationService = navigationService;
        }

        public async Task SelectCountry(ICountryManager countryManager, Country country, ICommand countrySelectionCommand, bool showDialCodes = false, bool rorFilter = false, bool bookOnlineFilter = false)
        {
            async Task<ResponseData<IEnumerable>> LoadCountries()
            {
                var countryResponse = await countryManager.LoadCountries();

                // rorFilter wins over bookOnlineFilter: if both are true, only the
                // international-payment filter applies. Filtered lists are sorted by name, while
                // an unfiltered list keeps the manager's order.
                if (rorFilter)
                    countryResponse.Data = countryResponse.Data.Where(
                        c => c.Options.InternationalPaymentSupported).OrderBy(c => c.Name).ToList();
                else if (bookOnlineFilter)
                    countryResponse.Data = countryResponse.Data.Where(
                        c => c.Options.CanBookOnline).OrderBy(c => c.Name).ToList();

                // Message and StatusCode are copied along with Data, so the picker receives the
                // manager's status and not only the items.
                return new ResponseData<IEnumerable>
                {
                    Data = countryResponse.Data,
                    Message = countryResponse.Message,
                    StatusCode = countryResponse.StatusCode
                };
            }

            // A country counts as selected only when both its three-letter ISO code and its name
            // match. A null current country leaves every item unselected.
            bool CheckIsSelected(object s) => 
                country is not null && s is Country c 
                    ? country.IsoCodeThreeLetter == c.IsoCodeThreeLetter && country.Name == c.Name 
                    : false;

            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = LoadCountries,
                TitleSelector = c => ((Country)c).Name,
                SelectedItems = new List<Country> { country },
                CheckIsSelectedFunc = CheckIsSelected,
                DataSelectionConfirmed = countrySelectionCommand
            };

            var navParameters = new NavigationParameters
            {
                {Constants.Parameters.Data, pickerParameters},
                {Constants.Parameters.Title, translationSource[Constants.Pages.Picker.Country]},
                {Constants.Parameters.CanSelectMultipleEntries, true},
                {Constants.Parameters.Subtitle, translationSource[Constants.Pages.Picker.XSelected]},
                {Constants.Parameters.ShowDialCodes, showDialCodes }
			};

            // Countries open in CountryPickerViewModel, which also receives the ShowDialCodes
            // flag.
            await navigationService.NavigateAsync<CountryPickerViewModel>(navParameters);
        }

        public async Task SelectState(ICountryManager countryManager, Country country, State state, string pickerLabel, ICommand stateSelectionCommand)
        {
            async Task<ResponseData<IEnumerable>> LoadStates()
            {
                var response = await countryManager.LoadStates(country);

                return new ResponseData<IEnumerable>
                {
                    Data = response.Data,
                    Message = response.Message,
                    StatusCode = response.StatusCode
                };
            }

            var pickerParameters = new PickerParameters()
            {
                ItemsSourceFactory = LoadStates,
                TitleSelector = s => ((State)s).StateName,
                CheckIsSelectedFunc = (s) => s is State st && state is not null && st.Id == state.Id && st.CountryIsoCodeThreeLetter == state.CountryIsoCodeThreeLetter,
                DataSelectionConfirmed = stateSelectionCommand
            };

            var navParameters = new NavigationParameters
            {
                {Constants.Parameters.Title, pickerLabel?.TrimEnd('*')},
                {Constants.Parameters.Data, pickerParameters},
                {Constants.Parameters.CanSelectMultipleEntries, true},
                {Constants.Parameters.Subtitle, translationSource[Constants.Pages.Picker.XSelected]}
            };

            // States open in SingleSelectionPickerViewModel, which gets no dial-code flag.
            await navigationService.NavigateAsync<SingleSelectionPickerViewModel>(navParameters);
        }
    }
}
