/*
 * Drives a three-slide onboarding carousel with a language picker and a finish step. The
 * constructor builds the slides from app resources and translated strings and wires the commands.
 * Position tracks the current slide: Next advances or finishes, and Skip finishes at once. On
 * arrival the page fetches the languages, picks one through a chain of fallbacks and may reload
 * itself. A language chosen in the picker updates the translator and settings, then reloads the
 * page with ResumePosition, which InitializeAwareAsync reads back to restore the slide. Finishing
 * records HasViewedOnboarding and replaces the main page with the login welcome page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Services.Translation;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Domain.Models.Common;
using GalroNex.Pantheon.Core.Domain.RemoteServices;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.OnBoarding.Models;
using GalroNex.Pantheon.Core.ViewModels;

namespace GalroNex.Pantheon.Core.OnBoarding
{
    public class OnboardingPageViewModel : BaseViewModel
    {
        private readonly ISettings _settings;
        private readonly ITranslationManager _translationManager;
        private readonly IOnBoardingRemoteService _onBoardingRemoteService;
        private readonly IFlowDirectionHelper _flowDirectionHelper;
        private int _position;
        private bool _canChangeLanguage;
        private Language _selectedLanguage;
        private IList<Language> _availableLanguages;
        private List<OnboardingItem> _onboardingItems;

        public OnboardingPageViewModel(IBaseService baseService, ISettings settings, ITranslationManager translationManager, IOnBoardingRemoteService onBoardingRemoteService, IFlowDirectionHelper flowDirectionHelper)
            : base(baseService)
        {
            _settings = settings;
            _translationManager = translationManager;
            _onBoardingRemoteService = onBoardingRemoteService;
            _flowDirectionHelper = flowDirectionHelper;

            // The slides are built only when application resources exist; otherwise
            // OnboardingItems stays null and NextAsync does nothing.
            if (Application.Current?.Resources != null)
            {
                // TryGetValue leaves the out value null for a missing key; the font family is read
                // through an 'as OnPlatform<string>' conversion, so a resource of another type
                // gives null there.
                Application.Current.Resources.TryGetValue("IconsFontFamily", out var iconsFontFontFamilyValue);
                Application.Current.Resources.TryGetValue("InverseJeansColor", out var inverseJeansColorvalue);

                var onboardingItems = new List<OnboardingItem>
                {
                    new OnboardingItem
                    {
                        Icon = new FontImageSource {FontFamily = (string) (iconsFontFontFamilyValue as OnPlatform<string>), Size = 250, Color = (Color) inverseJeansColorvalue, Glyph = IconFont.Cup},
                        Title = Translator[StringConstants.Onboarding_Title_1], Description = Translator[StringConstants.Onboarding_Text_1]
                    },
                    new OnboardingItem
                    {
                        Icon = new FontImageSource {FontFamily = (string) (iconsFontFontFamilyValue as OnPlatform<string>), Size = 250, Color = (Color) inverseJeansColorvalue, Glyph = IconFont.Popup},
                        Title = Translator[StringConstants.Onboarding_Title_2], Description = Translator[StringConstants.Onboarding_Text_2]
                    },
                    new OnboardingItem
                    {
                        Icon = new FontImageSource {FontFamily = (string) (iconsFontFontFamilyValue as OnPlatform<string>), Size = 250, Color = (Color) inverseJeansColorvalue, Glyph = IconFont.History},
                        Title = Translator[StringConstants.Onboarding_Title_3], Description = Translator[StringConstants.Onboarding_Text_3]
                    }
                };

                OnboardingItems = onboardingItems;
            }

            // Next and Skip start their async work without awaiting the returned task, while the
            // language picker uses an async command.
            NextCommand = new Command(() => NextAsync());
            SkipCommand = new Command(() => NextMainActionAsync());
            LanguagePickerCommand = new CustomAsyncCommand(ShowLanguagePickerAsync);
        }

        public Command NextCommand { get; private set; }

        public Command SkipCommand { get; private set; }

        public IAsyncCommand LanguagePickerCommand { get; private set; }

        /// <summary>
        /// Skip is hidden only on the last slide: with three items, Position 2 gives 3, which
        /// equals Count.
        /// </summary>
        public bool IsSkipVisible => Position + 1 != OnboardingItems.Count;

        public Language SelectedLanguage
        {
            get => _selectedLanguage;
            set => SetProperty(ref _selectedLanguage, value);
        }

        public List<OnboardingItem> OnboardingItems
        {
            get => _onboardingItems;
            set => SetProperty(ref _onboardingItems, value);
        }

        public int Position
        {
            get => _position;
            // IsSkipVisible is derived from Position, so its change notice is raised here too,
            // even when SetProperty finds the value unchanged.
            set
            {
                SetProperty(ref _position, value);
                OnPropertyChanged(nameof(IsSkipVisible));
            }
        }

        public bool CanChangeLanguage
        {
            get => _canChangeLanguage;
            set => SetProperty(ref _canChangeLanguage, value);
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // The page reloads itself after a language or flow-direction change and passes its
            // slide index under this key, so the carousel resumes where it was.
            if (navigationParameters.TryGetValue(Constants.NavigationKeys.ResumePosition, out int pageIndex))
            {
                Position = pageIndex;
            }
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, System.Threading.CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // A null result leaves the language list unset and CanChangeLanguage untouched.
            var availableLanguages = await _onBoardingRemoteService.GetLanguages(cancellationToken);

            if (availableLanguages != null)
            {
                _availableLanguages = availableLanguages;

                // The fallback order is the culture stored in settings, then the current UI
                // culture, then the entry with LCID 2057; each step runs only while nothing is
                // selected yet.
                var currentUiCulture = _settings.DeviceCultureInfo;

                if (currentUiCulture != null)
                {
                    SelectedLanguage = _availableLanguages.FirstOrDefault(x => x.CultureName == currentUiCulture.Name);
                }

                if (SelectedLanguage == null)
                {
                    // default Culture fall back.
                    SelectedLanguage = _availableLanguages.FirstOrDefault(x => x.CultureName == CultureInfo.CurrentUICulture.Name);
                }

                // This last fallback can still leave SelectedLanguage null if no entry has that
                // LCID.
                if (SelectedLanguage == null)
                {
                    // default Culture fall back.
                    SelectedLanguage = _availableLanguages.FirstOrDefault(x => x.Lcid == 2057);

                    // The right-to-left state is read before forcing left-to-right, so the
                    // platform change and reload happen only when the layout really was
                    // right-to-left.
                    var currentFlowDirection = _flowDirectionHelper.IsRightToLeft;

                    _flowDirectionHelper.SetDirection(FlowDirection.LeftToRight);

                    if (currentFlowDirection)
                    {
                        _flowDirectionHelper.ForcePlatformFlowDirectionChangeAction?.Invoke();
                        // The reload is fire-and-forget, so the method goes on to store the
                        // culture and enable language changes without waiting for it.
                        NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, OnboardingPageViewModel>(new NavigationParameters { { Constants.NavigationKeys.ResumePosition, Position } })
                                         .FireAndForgetSafeAsync();
                    }
                }

                // Storing the chosen culture lets the first lookup in this method match directly
                // on later visits.
                if (SelectedLanguage != null)
                {
                    _settings.DeviceCultureInfo = new CultureInfo(SelectedLanguage.CultureName);
                }

                CanChangeLanguage = true;
            }
        }

        private async Task NextAsync()
        {
            if (OnboardingItems != null)
            {
                // With three slides, Position 1 gives pos 2 and moves on; Position 2 gives pos 3,
                // which is not below Count, so onboarding finishes.
                var pos = Position + 1;

                if (pos < OnboardingItems.Count)
                {
                    // Position is bound to the carousel, so it is set on the main thread.
                    await DeviceExtensions.InvokeOnMainThreadAsync(() => Position = pos);
                }
                else
                {
                    await NextMainActionAsync();
                }
            }
        }

        /// <summary>
        /// The picker gets the cached list wrapped in an OK response without a remote call; the
        /// list is null if no languages were loaded.
        /// </summary>
        private Task<ResponseData<IEnumerable>> GetLanguageDataFactory()
        {
            return Task.FromResult(new ResponseData<IEnumerable>(_availableLanguages, System.Net.HttpStatusCode.OK));
        }

        /// <summary>
        /// A match needs both CultureName and DisplayName; it is false when nothing is selected or
        /// the item is not a Language.
        /// </summary>
        private bool IsLanguageSelected(object item)
        {
            return _selectedLanguage is not null && item is Language lang && _selectedLanguage.CultureName == lang.CultureName && _selectedLanguage.DisplayName == lang.DisplayName;
        }

        /// <summary>
        /// The translator culture is set first so both settings copy it, and translations are
        /// loaded for it before the reload, so the rebuilt page's constructor reads strings in the
        /// new language.
        /// </summary>
        private async Task OnLanguageSelected(Language language)
        {
            SelectedLanguage = language;

            Translator.CurrentCultureInfo = new CultureInfo(language.CultureName);
            _settings.CurrentCultureInfo = Translator.CurrentCultureInfo;
            _settings.DeviceCultureInfo = Translator.CurrentCultureInfo;

            // Translations load with the default cancellation token, so this call cannot be
            // cancelled.
            await _translationManager.UpdateTranslations(Translator.CurrentCultureInfo, default);

            // The onboarding page is rebuilt with the current slide index, so the carousel does
            // not jump back to the first slide.
            await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, OnboardingPageViewModel>(new NavigationParameters { { Constants.NavigationKeys.ResumePosition, Position } });
        }

        private async Task ShowLanguagePickerAsync()
        {
            // The picker runs in single-selection mode; SelectedItems can hold a null entry when
            // nothing is selected, ItemSelected ignores taps, and only confirmation calls
            // OnLanguageSelected.
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = GetLanguageDataFactory,
                TitleSelector = (object x) => ((Language)x).DisplayName,
                SelectedItems = new List<Language> { _selectedLanguage },
                CheckIsSelectedFunc = IsLanguageSelected,
                DataSelectionConfirmed = new CustomAsyncCommand<Language>(OnLanguageSelected),
                ItemSelected = (_, _) => { }
            };

            NavigationParameters navigationParameters = new NavigationParameters
            {
                { Constants.NavigationKeys.PickerParameterKey, pickerParameters },
                { Constants.NavigationKeys.IsSingleMode, true },
                { Constants.NavigationKeys.Title, Translator[StringConstants.Picker_SelectLanguage_Title] },
                { Constants.NavigationKeys.SearchPlaceholder, Translator[StringConstants.Picker_SelectLanguage_SearchPlaceholder] }
            };

            await NavigationService.NavigateAsync<LanguagePickerViewModel>(navigationParameters);
        }

        private async Task NextMainActionAsync()
        {
            // The flag is set before navigating, so it stays recorded even if the navigation
            // fails.
            _settings.HasViewedOnboarding = true;

            await NavigationService.ReplaceMainPageWithNavigationPageAsync<ApplicationNavigationPageViewModel, LoginWelcomePageViewModel>();
        }
    }
}
