using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Consts;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.Main;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Preferences;
using DistanceUnit = GalroNex.Pantheon.Models.Models.Preferences.DistanceUnit;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
    /// <summary>
    /// The user's app language and distance unit. Both are picked from lists and saved together as
    /// preference settings when the user taps Done; a new language also reloads the translations
    /// and rebuilds the tabs.
    /// </summary>
    public sealed class SettingsAndPreferencesPageViewModel : BaseViewModel
    {
        private readonly IPreferencesRemoteService _preferencesRemoteService;
        private readonly ISettings _settingsService;
        private readonly ITranslationManager _translationManager;

        private string _profileId;
        private IList<Language> _languages = new List<Language>();
        private List<PreferenceSetting> _settings = new List<PreferenceSetting>();
        private Language _selectedLanguage;
        private DistanceUnit _selectedDistanceUnit = DistanceUnit.Mi;

        public SettingsAndPreferencesPageViewModel(
            IBaseService baseService,
            IPreferencesRemoteService preferencesRemoteService,
            ISettings settings,
            ITranslationManager translationManager)
            : base(baseService)
        {
            _preferencesRemoteService = preferencesRemoteService;
            _settingsService = settings;
            _translationManager = translationManager;

            LanguagePickerCommand = new CustomAsyncCommand(OpenLanguagePickerAsync);
            DistanceUnitsCommand = new CustomAsyncCommand(OpenDistanceUnitPickerAsync);
            DoneCommand = new CustomAsyncCommand(SaveAsync);
        }

        public IAsyncCommand LanguagePickerCommand { get; }

        public IAsyncCommand DistanceUnitsCommand { get; }

        public IAsyncCommand DoneCommand { get; }

        public Language SelectedLanguage
        {
            get => _selectedLanguage;
            set => SetProperty(ref _selectedLanguage, value);
        }

        public DistanceUnit SelectedDistanceUnit
        {
            get => _selectedDistanceUnit;
            set => SetProperty(ref _selectedDistanceUnit, value, onChanged: () => OnPropertyChanged(nameof(SelectedDistanceUnitLabel)));
        }

        public string SelectedDistanceUnitLabel => DistanceUnitLabel(SelectedDistanceUnit);

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            if (navigationParameters == null)
            {
                return;
            }

            navigationParameters.TryGetValue(NavigationKeyNames.ProfileExternalId, out _profileId);

            if (navigationParameters.TryGetValue(NavigationKeyNames.MyProfileLanguages, out IList<Language> languages) && languages != null)
            {
                _languages = languages;
            }

            if (navigationParameters.TryGetValue(NavigationKeyNames.MyProfileSettings, out List<PreferenceSetting> settings) && settings != null)
            {
                _settings = settings;
            }

            // The saved language is matched by its Lcid; without one, the current culture decides.
            var languageSetting = _settings.FirstOrDefault(s => s.PreferenceSettingType == PreferenceSettingType.Language);
            SelectedLanguage = _languages.FirstOrDefault(l => languageSetting?.Value == l.Lcid.ToString())
                ?? _languages.FirstOrDefault(l => l.CultureName == Translator.CurrentCultureInfo?.Name);

            var distanceSetting = _settings.FirstOrDefault(s => s.PreferenceSettingType == PreferenceSettingType.DistanceUnits);
            if (distanceSetting != null && Enum.TryParse(distanceSetting.Value, out DistanceUnit unit) && Enum.IsDefined(typeof(DistanceUnit), unit))
            {
                SelectedDistanceUnit = unit;
            }
        }

        private Task OpenLanguagePickerAsync()
        {
            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = () => Task.FromResult(new ResponseData<IEnumerable>(_languages, 200)),
                TitleSelector = item => ((Language)item).DisplayName,
                IdSelector = item => ((Language)item).CultureName,
                SelectedItems = SelectedLanguage == null ? new List<Language>() : new List<Language> { SelectedLanguage },
                CheckIsSelectedFunc = item => item is Language language && language.CultureName == SelectedLanguage?.CultureName,
                // The picker page closes itself after confirming.
                DataSelectionConfirmed = new Xamarin.Forms.Command<Language>(language => SelectedLanguage = language ?? SelectedLanguage)
            };

            return NavigationService.NavigateAsync<LanguagePickerViewModel>(new NavigationParameters
            {
                { NavigationKeys.PickerParameters, pickerParameters },
                { NavigationKeys.Title, Translator["ORGANISATION_AND_PROFILE.SETTINGS_AND_PREFERENCES_PAGE.LANGUAGE"] }
            });
        }

        private Task OpenDistanceUnitPickerAsync()
        {
            var units = new List<DistanceUnit> { DistanceUnit.Km, DistanceUnit.Mi };

            var pickerParameters = new PickerParameters
            {
                ItemsSourceFactory = () => Task.FromResult(new ResponseData<IEnumerable>(units, 200)),
                TitleSelector = item => DistanceUnitLabel((DistanceUnit)item),
                IdSelector = item => ((int)(DistanceUnit)item).ToString(CultureInfo.InvariantCulture),
                SelectedItems = new List<DistanceUnit> { SelectedDistanceUnit },
                CheckIsSelectedFunc = item => item is DistanceUnit unit && unit == SelectedDistanceUnit,
                DataSelectionConfirmed = new Xamarin.Forms.Command<object>(item =>
                {
                    if (item is DistanceUnit unit)
                    {
                        SelectedDistanceUnit = unit;
                    }
                })
            };

            return NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(new NavigationParameters
            {
                { NavigationKeys.PickerParameters, pickerParameters },
                { NavigationKeys.Title, Translator["ORGANISATION_AND_PROFILE.SETTINGS_AND_PREFERENCES_PAGE.DISTANCE_UNITS"] }
            });
        }

        private async Task SaveAsync()
        {
            var oldCulture = Translator.CurrentCultureInfo?.Name;
            var newSettings = new List<PreferenceSetting>
            {
                new PreferenceSetting
                {
                    ProfileId = _profileId,
                    PreferenceSettingType = PreferenceSettingType.DistanceUnits,
                    Value = ((int)SelectedDistanceUnit).ToString(CultureInfo.InvariantCulture)
                }
            };

            if (SelectedLanguage != null)
            {
                newSettings.Add(new PreferenceSetting
                {
                    ProfileId = _profileId,
                    PreferenceSettingType = PreferenceSettingType.Language,
                    Value = SelectedLanguage.Lcid.ToString(CultureInfo.InvariantCulture)
                });
            }

            ResponseData response;
            using (BusyLoading(true))
            {
                response = await ProcessRequest(() => _preferencesRemoteService.UpdatePreferenceSettings(newSettings));
            }

            if (!response.IsSuccessful)
            {
                return;
            }

            if (SelectedLanguage != null && SelectedLanguage.CultureName != oldCulture)
            {
                Translator.CurrentCultureInfo = new CultureInfo(SelectedLanguage.CultureName);
                _settingsService.DeviceCultureInfo = Translator.CurrentCultureInfo;
                await _translationManager.UpdateTranslations(Translator.CurrentCultureInfo, CancellationToken.None);
                AnalyticsService.LanguageChangedRequestSuccessTelemetry(oldCulture, SelectedLanguage.CultureName);

                // The tabs' titles were translated when they were built: the tabs are built again
                // in the new language, as the onboarding page is.
                await NavigationService.ReplaceMainPageAsync<MainAuthorizedTabbedPageViewModel>();
                return;
            }

            await NavigationService.NavigateBackAsync(null);
        }

        private string DistanceUnitLabel(DistanceUnit unit) =>
            Translator[$"ORGANISATION_AND_PROFILE.SETTINGS_AND_PREFERENCES_PAGE.DISTANCE_UNIT_{unit.ToString().ToUpperInvariant()}"];
    }
}
