/*
 * Drives a three-page onboarding carousel that also lets the user pick a language. The constructor
 * builds the pages from app resources and translated texts and wires up the commands.
 * InitializeAwareAsync restores the carousel position, and OnNavigatedToAsync loads the language
 * list, picks a starting language and stores it as the device culture. Next moves Position forward
 * until the last page and then finishes the same way Skip does, by marking onboarding as viewed
 * and opening the login welcome flow. Confirming a language in the picker updates the translations
 * and settings, then reopens onboarding at the same Position.
 */
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Constants;
using GalroNex.Pantheon.Core.Common.Services.Translation;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Common;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.OnBoarding
{
    /// <summary>
    /// Exposes Position, the page list and the language selection for binding, and routes every
    /// navigation through NavigationService from the base class.
    /// </summary>
    public sealed class OnboardingPageViewModel : BaseViewModel
    {
        private readonly ISettings _settings;
        private readonly ITranslationManager _translationManager;
        private readonly IOnBoardingRemoteService _onBoardingRemoteService;
        private readonly IFlowDirectionHelper _flowDirectionHelper;
        /// <summary>
        /// Index of the page currently shown; it starts at zero unless a navigation parameter
        /// restores it.
        /// </summary>
        private int _position;
        private bool _canChangeLanguage;
        private Language _selectedLanguage;
        /// <summary>
        /// Stays null until OnNavigatedToAsync receives a non-empty language list; the picker's
        /// items source reads it.
        /// </summary>
        private IList<Language> _availLanguages;
        private List<OnboardingItem> _onboardingItems;
        private IAsyncCommand _nextCommand;
        private IAsyncCommand _skipCommand;
        private IAsyncCommand _languagePickerCommand;

        public OnboardingPageViewModel(
            IBaseService baseService,
            ISettings settings,
            ITranslationManager translationManager,
            IOnBoardingRemoteService onBoardingRemoteService,
            IFlowDirectionHelper flowDirectionHelper) : base(baseService)
        {
            _settings = settings;
            _translationManager = translationManager;
            _onBoardingRemoteService = onBoardingRemoteService;
            _flowDirectionHelper = flowDirectionHelper;

            // The pages are built only when application resources exist, so OnboardingItems can
            // stay null; NextCommandExecutedAsync checks for that case.
            if (Application.Current?.Resources is not null)
            {
                Application.Current.Resources.TryGetValue(StyleConstants.Color.FontIconPantheonTransparent, out object fontAwesomeSolid);
                Application.Current.Resources.TryGetValue(StyleConstants.Color.Secondary, out object secondaryColor);

                // Titles and descriptions are read from Translator once, here, so they keep the
                // culture that was active when this instance was built.
                OnboardingItems = new List<OnboardingItem>
                {
                    new OnboardingItem { Icon = new FontImageSource { FontFamily = fontAwesomeSolid as string, Size = 250, Color = (Color)secondaryColor, Glyph = FontAwesomeIcons.Yelp}, Title = Translator[TextConstants.WHAT_TITL], Description = Translator[TextConstants.WHAT_BODY]},
                    new OnboardingItem { Icon = new FontImageSource { FontFamily = fontAwesomeSolid as string, Size = 250, Color = (Color)secondaryColor, Glyph = FontAwesomeIcons.Search}, Title = Translator[TextConstants.FIND_TITL], Description = Translator[TextConstants.FIND_BODY]},
                    new OnboardingItem { Icon = new FontImageSource { FontFamily = fontAwesomeSolid as string, Size = 250, Color = (Color)secondaryColor, Glyph = FontAwesomeIcons.SchreddersInjury }, Title = Translator[TextConstants.BOOK_TITL], Description = Translator[TextConstants.BOOK_BODY] }
                };
            }

            NextCommand = new CustomAsyncCommand(NextCommandExecutedAsync);
            SkipCommand = new CustomAsyncCommand(SkipCommandExecutedAsync);
            LanguagePickerCommand = new CustomAsyncCommand(LanguagePickerCommandExecutedAsync);
        }

        public IAsyncCommand NextCommand { get => _nextCommand; private set => _nextCommand = value; }

        public IAsyncCommand SkipCommand { get => _skipCommand; private set => _skipCommand = value; }

        public IAsyncCommand LanguagePickerCommand { get => _languagePickerCommand; private set => _languagePickerCommand = value; }

        /// <summary>
        /// Skip is hidden only on the last page: with three items, Position 2 gives 2 + 1 == 3, so
        /// the value is false.
        /// </summary>
        public bool IsSkipVisible => !((Position + 1) == OnboardingItems.Count);

        public Language SelectedLanguage
        {
            get => _selectedLanguage;
            set
            {
                SetProperty(ref _selectedLanguage, value);
            }
        }
        public List<OnboardingItem> OnboardingItems
        {
            get => _onboardingItems;
            set
            {
                SetProperty(ref _onboardingItems, value);
            }
        }
        public int Position
        {
            get => _position;
            set
            {
                SetProperty(ref _position, value);
                // IsSkipVisible is computed from Position, so it gets its own change notification
                // whenever Position is set.
                OnPropertyChanged(nameof(IsSkipVisible));
            }
        }
        /// <summary>
        /// Set to true only after a non-empty language list has been loaded in OnNavigatedToAsync.
        /// </summary>
        public bool CanChangeLanguage { get => _canChangeLanguage; set => SetProperty(ref _canChangeLanguage, value); }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // Restores the page index that is passed in when this page is reopened after a
            // language or flow-direction change, so the user stays on the same page.
            if (navigationParameters.TryGetValue(NavigationParameterKeys.OnboardingPageCurrentPosition, out int position))
                Position = position;
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Populate the list of available languages
            var response = await _onBoardingRemoteService.GetLanguages(cancellationToken);
            // When the service returns no languages, nothing below runs: SelectedLanguage stays
            // unset and CanChangeLanguage stays false.
            var availLanguages = response.ToList();

            if (availLanguages.Any())
            {
                _availLanguages = availLanguages;

                // The culture is tried in this order: the saved device culture, then the current
                // UI culture, then the Lcid fallback. Each later step runs only while
                // SelectedLanguage is still null.
                var culture = _settings.DeviceCultureInfo;

                // try to set the language based on device settings
                if (culture is not null)
                {
                    SelectedLanguage = _availLanguages.FirstOrDefault(l => l.CultureName == culture.Name);
                }

                // if the device setting is not matching try the current UI culture
                if (SelectedLanguage is null)
                {
                    SelectedLanguage = _availLanguages.FirstOrDefault(l => l.CultureName == CultureInfo.CurrentUICulture.Name);
                }

                // otherwise fall back to English (United Kingdom) and reset the flow direction
                if (SelectedLanguage is null)
                {
                    // Neither the device culture nor the current UI culture matched, so pick the
                    // entry whose Lcid is 2057; if no entry has it, SelectedLanguage stays null
                    // and no device culture is saved below.
                    SelectedLanguage = _availLanguages.FirstOrDefault(l => l.Lcid == 2057); 
                    
                    // The old direction is read before it is reset to MatchParent, because the
                    // page only needs to be rebuilt if it was laid out right to left.
                    var isRightToLeft = _flowDirectionHelper.IsRightToLeft;
                    _flowDirectionHelper.SetDirection(FlowDirection.MatchParent);
                    if (isRightToLeft)
                    {
                        _flowDirectionHelper.ForcePlatformFlowDirectionChangeAction?.Invoke();
#pragma warning disable CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed. Consider applying the 'await' operator to the result of the call.
                        // This call is not awaited, so the method goes on to save the culture and
                        // enable the picker while the page is replaced. The reopened page runs
                        // OnNavigatedToAsync again, at the saved Position.
                        NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, OnboardingPageViewModel>(
                                new NavigationParameters
                                {
                                    { NavigationParameterKeys.OnboardingPageCurrentPosition, Position }
                                }).FireAndForgetSafeAsync();
#pragma warning restore CS4014 // Because this call is not awaited, execution of the current method continues before the call is completed. Consider applying the 'await' operator to the result of the call.
                    }
                }

                // Saving the chosen culture lets the first, device-culture check match directly on
                // later visits.
                if (SelectedLanguage is not null)
                    _settings.DeviceCultureInfo = new CultureInfo(SelectedLanguage.CultureName);

                CanChangeLanguage = true;
            }
        }

        private async Task NextCommandExecutedAsync()
        {
            // Does nothing when the pages were never built because resources were missing.
            if (_onboardingItems is not null)
            {
                int position = Position + 1;

                // From the last page the index would run past the end. For example, with three
                // items Position 2 gives 3, which is not less than 3, so onboarding finishes
                // instead.
                if (position < OnboardingItems.Count)
                {
                    Position = position;
                }
                else
                {
                    await SkipCommandExecutedAsync();
                }
            }
        }

        private async Task SkipCommandExecutedAsync()
        {
            // The flag is written before navigation starts, so onboarding counts as seen even if
            // the navigation that follows fails.
            _settings.HasViewedOnboarding = true;

            await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>();
        }

        /// <summary>
        /// Serves the cached language list wrapped as a response with status 200, so the picker
        /// does not call the remote service again.
        /// </summary>
        private Task<ResponseData<System.Collections.IEnumerable>> ItemsSourceFactory() => Task.FromResult(new ResponseData<System.Collections.IEnumerable>(_availLanguages, 200));

        private async Task LanguagePickerCommandExecutedAsync()
        {
            // The picker marks an item as selected only when both its CultureName and DisplayName
            // match the current language. Its per-item selection callback does nothing, so a
            // choice takes effect only through DataSelectionConfirmed.
            var pickerParameters = new PickerParameters()
            {
                ItemsSourceFactory = new(ItemsSourceFactory),
                TitleSelector = (o) => ((Language)o).DisplayName,
                SelectedItems = new List<Language> { _selectedLanguage },
                CheckIsSelectedFunc = (s) => _selectedLanguage is not null && s is Language language && _selectedLanguage.CultureName == language.CultureName && _selectedLanguage.DisplayName == language.DisplayName,
                DataSelectionConfirmed = new CustomAsyncCommand<Language>(UpdateSelectedLanguageAsync),
                ItemSelected = (_, _) => { }
            };

            // Opens the picker with a confirmation button, so UpdateSelectedLanguageAsync runs
            // only after the user confirms.
            var parameters = new NavigationParameters
            {
                { PickerParameters.ViewModelBindingContextKey, pickerParameters },
                { PickerParameters.ShowConfirmationButtonKey, true },
                { PickerParameters.ConfirmationButtonTextKey, Translator[TextConstants.CONFIRM] },
                { PickerParameters.HeaderTextKey, Translator[TextConstants.TITLE_PLEASE_SELECT_LANGUAGE] }
            };

            await NavigationService.NavigateAsync<LanguagePickerViewModel>(parameters);
        }

        private async Task UpdateSelectedLanguageAsync(Language language)
        {
            SelectedLanguage = language;

            // Translator's culture is set first, because the settings, the translation update and
            // the telemetry below all read from it or from SelectedLanguage.
            Translator.CurrentCultureInfo = new CultureInfo(language.CultureName);
            _settings.CurrentCultureInfo = Translator.CurrentCultureInfo;
            // The device culture is overwritten too, so the next OnNavigatedToAsync picks this
            // language at its first check.
            _settings.DeviceCultureInfo = Translator.CurrentCultureInfo;

            await _translationManager.UpdateTranslations(Translator.CurrentCultureInfo);

            AnalyticsService.LanguageChangedRequestSuccessTelemetry(null, _selectedLanguage.CultureName);

            // Onboarding is reopened at the same Position so that a fresh view model builds its
            // page texts under the new culture.
            await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, OnboardingPageViewModel>(
                    new NavigationParameters
                    {
                        { NavigationParameterKeys.OnboardingPageCurrentPosition, Position }
                    });
        }
    }
}
