using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Helpers;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Baidu;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.GoogleApi;
using GalroNex.Pantheon.Models.Models.Maps;
using GalroNex.Pantheon.Models.Models.Search;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Services
{
    /// <inheritdoc cref="ICentresSearchService" />
    public sealed class CentresSearchService : BaseSearchService, ICentresSearchService
    {
        private readonly ICentreRemoteService centreRemoteService;
        private readonly IUserContext userContext;
        private readonly IDebounceDispatcher debounceDispatcher;
        private readonly ICentreLocationService centreLocationService;
        private readonly IAuthService authService;
        private MapProvider mapProvider = MapProvider.Google;
        private const int MapSearchMaxResults = 5;
        private bool shouldShowMapSuggestions;
        private List<CentreSuggestion> centreSuggestions;
        private IEnumerable mapSuggestions;
        private CentreSuggestion selectedSuggestion;
        private string text;
        private bool isValidationEnabled;
        private Validatable<string> validatableText = new Validatable<string>();
        
        /// <inheritdoc />
        public CentresSearchService(ICentreRemoteService centreRemoteService, ITranslator translator, IUserContext userContext, IDebounceDispatcher debounceDispatcher, ICentreLocationService centerLocationService, IAuthService authService)
            : base(translator)
        {
            this.centreRemoteService = centreRemoteService;
            this.userContext = userContext;
            this.debounceDispatcher = debounceDispatcher;
            centreLocationService = centerLocationService;
            this.authService = authService;
        }
        
        public override string Text
        {
            get => text;
            set => SetText(value);
        }

        public bool IsValidationEnabled
        {
            get => isValidationEnabled;
            set => SetProperty(ref isValidationEnabled, value);
        }
        
        /// <summary>
        /// Validated text
        /// </summary>
        public Validatable<string> ValidatableText 
        {
            get => validatableText;
            set => SetProperty(ref validatableText, value);
        }
        
        public bool ShouldShowMapSuggestions
        {
            get => shouldShowMapSuggestions;
            set => SetProperty(ref shouldShowMapSuggestions, value);
        }

        /// <summary>
        /// The booking page's name for SuggestionsVisible.
        /// </summary>
        public bool? IsPopupOpened
        {
            get => SuggestionsVisible;
            set => SuggestionsVisible = value.GetValueOrDefault();
        }

        /// <summary>
        /// A new command is built on every read of this property.
        /// </summary>
        public override IAsyncCommand ReturnCommand => new CustomAsyncCommand(ExecuteReturnCommand);
        
        public IAsyncCommand NearMeSelectedCommand => new CustomAsyncCommand(ExecuteNearMeSelectedCommand);
        
        public ICommand OnApiSuggestionSelected => new Command<CentreSuggestion>(ExecuteOnApiSuggestionSelected, CanHandleApiSuggestionSelected);
        
        public IAsyncCommand<string> OnMapSuggestionSelected => new CustomAsyncCommand<string>(ExecuteOnMapSuggestionSelected);
        
        public bool CanHandleApiSuggestionSelected(object item) => item != null;

        public CentreSearchContext Context { get; } = new CentreSearchContext();

        public Task InitializeAwareAsync() => InitializeAsync();

        public Task InitializeAfterNavigateBackAsync(CancellationToken cancellationToken = default) => LoadSuggestionsAsync(cancellationToken);

        public Task SearchForSuggestionsIfNecessaryAsync(CancellationToken cancellationToken = default) => LoadSuggestionsAsync(cancellationToken);

        public bool DataIsAlreadyLoaded => centreSuggestions != null;

        public async Task InitializeAsync()
        {
            // reset the manager to its original state
            ResetManager();
            
            // update the map provider to be used
            mapProvider = await centreLocationService.GetMapProviderAsync();
        }
        
        public override void ResetManager()
        {
            Text = null;
            selectedSuggestion = null;
            SuggestionsVisible = false;
            mapSuggestions = null;
            ShouldShowMapSuggestions = false;
        }
        
        public async Task LoadSuggestionsAsync(CancellationToken cancellationToken = default)
        {
            // Saved suggestions are only fetched for an authenticated user whose company setup is
            // done; otherwise the list holds only near me.
            if (authService.IsAuthenticated && userContext.IsCompanySetupCompleted)
            {
                // get the remote data
                var remoteData = await centreRemoteService.GetSuggestions(cancellationToken);
                
                // convert the remote data
                centreSuggestions = remoteData?.Data?.ToList() ?? new List<CentreSuggestion>();
                
                // add the near me option
                centreSuggestions.Insert(0, new NearMe());
                
                // set the suggestions
                if ((Text?.Length ?? 0) < 3)
                {
                    Suggestions = centreSuggestions;
                }
            }
            else
            {
                // add the near me option
                centreSuggestions = new List<CentreSuggestion>
                {
                    new NearMe()
                };
                
                // set the suggestions
                Suggestions = centreSuggestions;
            }
        }
        
        private async Task ExecuteReturnCommand()
        {
            // use the selected suggestion, otherwise resolve the typed text
            object selectedItem = selectedSuggestion;

            // The item passed on may still be null when there is no text or the provider is
            // neither Google nor Baidu.
            if (selectedItem == null)
            {
                selectedItem = await GetSelectedCentreAsync();
            }

            // raise the update, pass as param, this way we can handle internal logic in AppShell, granted we will have to subscribe/unsubscribe
            RaiseValueObtained(selectedItem);
        }

        private async Task ExecuteNearMeSelectedCommand()
        {
            var value = Translator[RemoteStringConstants.NearMeText];
            var existingLocation = await centreLocationService.GetLocationNearMeAsync(value);

            // When no near me location is found nothing is raised and the text stays as it was.
            if (existingLocation == null)
            {
                return;
            }

            // get the address
            var address = await centreLocationService.GetFormattedAddressAsync(mapProvider, existingLocation);
                    
            // set the text
            if (!string.IsNullOrEmpty(address))
            {
                // The backing field is set directly so the address is shown without starting a map
                // search or clearing the selection.
                text = address;
             
                // validate
                ValidateText(text);
                
                // notify
                OnPropertyChanged(nameof(Text));
            }
            
            // raise the update, pass as param, this way we can handle internal logic in AppShell, granted we will have to subscribe/unsubscribe
            RaiseValueObtained(existingLocation);
        }

        private async Task<CentreLocation> GetSelectedCentreAsync(string value = null)
        {
            // assign the text if null
            value ??= text;
            
            // if value is null, we do nothing
            if (value is null)
            {
                return null;
            }
            
            // check for the map provider and get them async
            if (mapProvider == MapProvider.Google)
            {
                var googleLocation = await centreLocationService.GetGoogleLocationAsync(value);

                return googleLocation;
            }

            if (mapProvider == MapProvider.Baidu)
            {
                // Baidu resolves the value against the last map suggestions, so it depends on a
                // search having run.
                var baiduLocation = await centreLocationService.GetBaiduLocationAsync(value, mapSuggestions);
                
                return baiduLocation;
            }

            // no location for any other provider
            return null;
        }
        
        private void ExecuteOnApiSuggestionSelected(CentreSuggestion item)
        {
            selectedSuggestion = item;
            Context.CentreId = item?.CentreNumber.ToString();
            
            // raise the selected suggestion
            RaiseValueObtained(selectedSuggestion);
            
            // The value is raised before the text is set, and only a non-null item updates the
            // text.
            if (selectedSuggestion != null)
            {
                // it has only one catch, when the user clicks the autocomplete, it will raise two events, so we need to protect the access
                SetText(selectedSuggestion.CentreName, false);
            }
        }

        private async Task ExecuteOnMapSuggestionSelected(string value)
        {
            // get the location and pass as a param, this way we can handle it internally in the app shell on ValueObtainedCommand execution
            var existingLocation = await GetSelectedCentreAsync(value);
                    
            // The location is raised even when it is null, before the text is updated.
            RaiseValueObtained(existingLocation);
            
            // show the selected text without searching again
            SetText(value, false);
        }

        /// <summary>
        /// Typing passes shoudDebounce as true; selections pass false so the picked text is shown
        /// without starting a new map search and the suggestion list closes.
        /// </summary>
        private void SetText(string value, bool shoudDebounce = true)
        {
            // do not continue if the value is made only of white spaces
            if (!string.IsNullOrEmpty(value) && string.IsNullOrWhiteSpace(value))
            {
                return;
            }
            
            // assign
            var shouldRaiseEvent = SetProperty(ref text, value, nameof(Text));
            
            // only if we raise the event, we toggle the visibility
            if (shouldRaiseEvent)
            {
                SuggestionsVisible = !string.IsNullOrEmpty(text);
            }
            
            // validate input
            ValidateText(value);
            
            // notify
            CommandExtensions.SafeExecute(TextChangedCommand, null, false);
            
            if (!shoudDebounce) 
            {
                SuggestionsVisible = false;
                return;
            }
                    
            // assign to null so we clear the selection when text is changed
            selectedSuggestion = null;
            
            // search the map provider once the query is long enough
            if ((value?.Length ?? 0) >= 3)
            {
                DebounceSearch(value);
            }
            else
            {
                // dispose the de-bouncer so we cancel the last search (if available)
                debounceDispatcher.DisposeDebounce();
                
                // assign the suggestions
                Suggestions = centreSuggestions;
                        
                // we no longer want to show the map suggestions
                ShouldShowMapSuggestions = false;
            }
        }

        private void DebounceSearch(string value)
        {
            // Only the latest typed value is searched: each call replaces the pending one, so a
            // request goes out after typing pauses for 1000 ms.
            debounceDispatcher.DebounceAsync(async () => await SearchAsync(value), 1000);
        }

        /// <summary>Executes the search and feedback in the UI.</summary>
        /// <returns>The result of the asynchronous operation.</returns>
        /// <param name="value">The string search.</param>
        private async Task SearchAsync(string value)
        {
            try
            {
                // show the result
                var remoteResult = await centreLocationService.GetAutoCompleteSuggestionsAsync(mapProvider, value);
                // ignore the response when the text has changed since the request was made
                if (!string.Equals(value, text))
                {
                    return;
                }
                // Without results the previous suggestions and the map suggestions flag are left
                // as they were.
                if (remoteResult.HasResults)
                {
                    // enable the suggestions
                    ShouldShowMapSuggestions = true;

                    // check if this is a google map object or baidu
                    if (remoteResult is GoogleAutocompleteResponseModel googleModel)
                    {
                        // At most 5 descriptions are shown, while the full prediction list is kept
                        // for resolving a chosen place later.
                        Suggestions = googleModel.Predictions.Take(MapSearchMaxResults).Select(model => model.Description);
                        // The Baidu lookup reads these stored results, so they must match what the
                        // user picked from.
                        mapSuggestions = googleModel.Predictions;
                    }

                    if (remoteResult is BaiduSuggestionsResponseModel baiduModel)
                    {
                        Suggestions = baiduModel.Result.Take(MapSearchMaxResults).Select(model => model.Name);
                        mapSuggestions = baiduModel.Result;
                    }
                }
            }
            finally
            {
                // let the view know the query has finished
                AfterTextQueryFinish?.Invoke();
            }
        }
        
        private void RaiseValueObtained(object obj)
        {
            // raise the event, so we can have internal logic for the high-level handling
            CommandExtensions.SafeExecute(ValueObtainedCommand, obj, true);
        }

        private void ValidateText(string value)
        {
            // Only while validation is enabled does the text reach ValidatableText; otherwise it
            // keeps its last value.
            if (IsValidationEnabled)
            {
                ValidatableText.Value = value;
            }
        }
    }
}
