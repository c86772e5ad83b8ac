using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Api.PantheonApi.Services;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Managers;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Preferences;
using Newtonsoft.Json;
using Refit;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.Common.Services.Translation
{
    public sealed class TranslationManager : DataManagerBase, ITranslationManager
    {
        private const string DefaultCultureCode = "en-GB";
        private readonly ITranslationApi _translationApi;
        private readonly IFileStorageCache _cache;
        private readonly IInMemoryCache _memoryCache;
        private readonly ITranslator _translator;
        private readonly ISettings _settings;
        private readonly IPreferencesRemoteService _preferencesRemoteService;
        private readonly IResourcesManager _resourcesManager;
        private readonly ITelemetryService _telemetryService;
        private readonly IFlowDirectionHelper _flowDirectionHelper;
        private bool _translationLoaded;

        public TranslationManager(IDependencyWrapper<ITranslationManager> dependencyWrapper) : base(dependencyWrapper.Get<IExecutionPolicy>(), dependencyWrapper.Get<IExceptionHandler>())
        {
            _translationApi = dependencyWrapper.Get<ITranslationApi>();
            _cache = dependencyWrapper.Get<IFileStorageCache>();
            _memoryCache = dependencyWrapper.Get<IInMemoryCache>();
            _translator = dependencyWrapper.Get<ITranslator>();
            _settings = dependencyWrapper.Get<ISettings>();
            _preferencesRemoteService = dependencyWrapper.Get<IPreferencesRemoteService>();
            _resourcesManager = dependencyWrapper.Get<IResourcesManager>();
            _telemetryService = dependencyWrapper.Get<ITelemetryService>();
            _flowDirectionHelper = dependencyWrapper.Get<IFlowDirectionHelper>();
        }

        public async Task<Dictionary<string, string>> InitializeTranslations()
        {
            // Set the current culture info so that it can be saved. This setting specifically for local/offline storage 
            // but used primarily for the cached/local translation retrieval and set within UpdateTranslations but we 
            // need to set it here as well to cater for offline mode
            _settings.CurrentCultureInfo = _translator.CurrentCultureInfo;

            // A stored copy still within its lifetime is used without contacting the server; only
            // a missing or expired copy causes a request.
            var translationsFromCache = _cache.Get<Dictionary<string, string>>(CacheKeys.Translations);

            if (translationsFromCache == null)
            {
                var apiResponse = await ExecuteAsync(() => GetTranslationsFromApi());
                if (apiResponse != null && apiResponse.IsSuccessStatusCode)
                {
                    // The stored copy lives as long as the server's Cache-Control max-age allows,
                    // or 24 hours when the header is missing, e.g. max-age=3600 keeps it for one
                    // hour.
                    var maxAge = apiResponse.Headers?.CacheControl?.MaxAge ?? TimeSpan.FromHours(24);
                    _cache.Set(CacheKeys.Translations, apiResponse.Content, maxAge);
                    _memoryCache.Set(CacheKeys.Translations, apiResponse.Content);
                    // A successful server load replaces any fallback in use, so the
                    // LocalTranslations marker is cleared to stop ReloadTranslationIfNeeded from
                    // reloading again.
                    _memoryCache.Remove(CacheKeys.LocalTranslations);
                    return apiResponse.Content;
                }

                // Reached when the request throws inside ExecuteAsync, returns null, or returns a
                // failure status; the bundled English file then resets the culture to en-GB.
                var translationsFromFile = await GetTranslationsFromLocalFile();
                return translationsFromFile;
            }

            _memoryCache.Set(CacheKeys.Translations, translationsFromCache);
            return translationsFromCache;
        }

        public async Task<Dictionary<string, string>> UpdateTranslations(CultureInfo cultureInfo, CancellationToken cancellationToken = default)
        {
            var response = await _translationApi.GetTranslations(TranslationTypes.All, cultureInfo.Name, cancellationToken);
            if (response == null || !response.IsSuccessStatusCode)
                return await GetTranslationsFromLocalFile();

            TimeSpan? maxAge = response?.Headers?.CacheControl?.MaxAge;
            if (!maxAge.HasValue)
            {
                maxAge = TimeSpan.FromHours(24);
            }

            _cache.Set(CacheKeys.Translations, response.Content, maxAge.Value);
            _memoryCache.Set(CacheKeys.Translations, response.Content);
            _memoryCache.Remove(CacheKeys.LocalTranslations);

            // The culture is only changed once the new texts have been stored, so a failed request
            // leaves the previous language settings in place.
            _translator.CurrentCultureInfo = cultureInfo;
            _settings.CurrentCultureInfo = cultureInfo;
            _translationLoaded = true;

            UpdateStyles(cultureInfo);

            // changeFlow is true only when the direction actually flips, so the costly
            // platform-level refresh runs once per switch and not on every language change within
            // the same direction.
            var changeFlow = false;
            if (cultureInfo.TextInfo.IsRightToLeft)
            {
                changeFlow = !_flowDirectionHelper.IsRightToLeft;
                _flowDirectionHelper.SetDirection(FlowDirection.RightToLeft);
            }
            else
            {
                changeFlow = _flowDirectionHelper.IsRightToLeft;
                _flowDirectionHelper.SetDirection(FlowDirection.LeftToRight);
            }
            if (changeFlow)
                _flowDirectionHelper.ForcePlatformFlowDirectionChangeAction?.Invoke();

            return response.Content;
        }

        private Task<ApiResponse<Dictionary<string, string>>> GetTranslationsFromApi() => _translationApi.GetTranslations(TranslationTypes.All, _translator.CurrentCultureInfo.Name);

        public void UpdateStyles(CultureInfo cultureInfo, bool appInitialisation = false)
        {
            //The nunito fonts will need to be use for some locales until the respective translations includes the nunito fonts
            //if the app is intialising dont use the translator culture info as this will still be set to English at this stage
            if(appInitialisation)
            {     
                // The saved culture is preferred; the device UI culture is used only when nothing
                // has been saved yet.
                cultureInfo = _settings.CurrentCultureInfo ?? CultureInfo.CurrentUICulture;
            }

            try
            {
                var resourceDictionary = _resourcesManager.GetResources().MergedDictionaries as ObservableCollection<ResourceDictionary>;
                var mergedResourceDictionary = resourceDictionary?.FirstOrDefault(dictionary => dictionary.GetType().Name == StylesResourceType.MergedResourceDictionary);
                if (mergedResourceDictionary == null) return;

                var lightDictionary = (mergedResourceDictionary.MergedDictionaries as ObservableCollection<ResourceDictionary>)
                    .FirstOrDefault(dictionary => dictionary.GetType().Name == StylesResourceType.LightTheme);

                // With no light theme, or an empty one, there is nothing to copy fonts from, so
                // the current fonts stay as they are.
                if (lightDictionary == null || lightDictionary.Count == 0) return;

                // The resource writes are wrapped in a local action because the resource
                // dictionary must be changed on the main thread; the action is queued there and
                // not awaited, so the styles may change after this method returns.
                void UpdateStylesAction()
                {                   
                    //use different fonts for the list of languages for which we need to 
                    //load the nunito fonts since the translations doesnt contain the nunito fonts
                    if (_resourcesManager.BrandSpecificFallbackLanguagesArray.Contains(cultureInfo.TwoLetterISOLanguageName))
                    {
                        var latoBodyFontRegular = lightDictionary[StylesResourceKey.NunitoBodyFontRegular];
                        var latoBodyFontBold = lightDictionary[StylesResourceKey.NunitoBodyFontBold];
                        AddOrUpdateResource(StylesResourceKey.BodyFontRegular, latoBodyFontRegular);
                        AddOrUpdateResource(StylesResourceKey.BodyFontBold, latoBodyFontBold);
                        AddOrUpdateResource(StylesResourceKey.BodyMediumFontRegular, latoBodyFontRegular);
                        AddOrUpdateResource(StylesResourceKey.BodyMediumFontBold, latoBodyFontBold);
                        AddOrUpdateResource(StylesResourceKey.BodyLargeFontRegular, latoBodyFontRegular);
                    }

                    //if the app is intialising dont update the app
                    //else if the app is loaded, the user is switching languages.
                    //in this case only update resources that need to be updated i.e resources that need to be updated
                    //to allow the current language (string type resources and language font resources)
                    else if (!appInitialisation)
                    {
                        AddOrUpdateResource(StylesResourceKey.BodyFontRegular, lightDictionary[StylesResourceKey.BodyFontRegular]);
                        AddOrUpdateResource(StylesResourceKey.BodyFontBold, lightDictionary[StylesResourceKey.BodyFontBold]);
                        AddOrUpdateResource(StylesResourceKey.BodyMediumFontRegular, lightDictionary[StylesResourceKey.BodyMediumFontRegular]);
                        AddOrUpdateResource(StylesResourceKey.BodyMediumFontBold, lightDictionary[StylesResourceKey.BodyMediumFontBold]);
                        AddOrUpdateResource(StylesResourceKey.BodyLargeFontRegular, lightDictionary[StylesResourceKey.BodyLargeFontRegular]);
                    }

                    
                    //use different fonts for the list of languages for which we need to 
                    //load the nunito fonts since the translations doesnt contain the nunito fonts
                    if (_resourcesManager.AllerFallbackLanguagesArray.Contains(cultureInfo.TwoLetterISOLanguageName))
                    {
                        AddOrUpdateResource(StylesResourceKey.HeaderMediumFontBold, lightDictionary[StylesResourceKey.NunitoBodyFontBold]);
                        AddOrUpdateResource(StylesResourceKey.HeaderLargeFontBold, lightDictionary[StylesResourceKey.NunitoHeaderFontBold]);
                    }

                    //if the app is intialising dont update the app
                    //else if the app is loaded, the user is switching languages.
                    //in this case only update resources that need to be updated i.e resources that need to be updated
                    //to allow the current language (string type resources and language font resources)
                    else if (!appInitialisation)
                    {
                        AddOrUpdateResource(StylesResourceKey.HeaderMediumFontBold, lightDictionary[StylesResourceKey.HeaderMediumFontBold]);
                        AddOrUpdateResource(StylesResourceKey.HeaderLargeFontBold, lightDictionary[StylesResourceKey.HeaderLargeFontBold]);
                    }

                    //use different fonts for the list of languages for which we need to 
                    //load the nunito fonts since the translations doesnt contain the nunito fonts
                    if (_resourcesManager.LatoFallbackLanguagesArray.Contains(cultureInfo.TwoLetterISOLanguageName))
                    {
                        var nunitoBodyFontRegular = lightDictionary[StylesResourceKey.NunitoBodyFontRegular];
                        var nunitoBodyFontBold = lightDictionary[StylesResourceKey.NunitoBodyFontBold];
                        var nunitoHeaderFontBold = lightDictionary[StylesResourceKey.NunitoHeaderFontBold];
                        AddOrUpdateResource(StylesResourceKey.BodyFontRegularLato, nunitoBodyFontRegular);
                        AddOrUpdateResource(StylesResourceKey.BodyFontBoldLato, nunitoBodyFontBold);
                        AddOrUpdateResource(StylesResourceKey.HeaderFontBoldLato, lightDictionary[StylesResourceKey.NunitoHeaderMediumFontBold]);
                        AddOrUpdateResource(StylesResourceKey.HeaderLargeFontBoldLato, nunitoHeaderFontBold);
                    }

                    //if the app is intialising dont update the app
                    //else if the app is loaded, the user is switching languages.
                    //in this case only update resources that need to be updated i.e resources that need to be updated
                    //to allow the current language (string type resources and language font resources)
                    else if (!appInitialisation)
                    {
                        AddOrUpdateResource(StylesResourceKey.BodyFontRegularLato, lightDictionary[StylesResourceKey.BodyFontRegularLato]);
                        AddOrUpdateResource(StylesResourceKey.BodyFontBoldLato, lightDictionary[StylesResourceKey.BodyFontBoldLato]);
                        AddOrUpdateResource(StylesResourceKey.HeaderFontBoldLato, lightDictionary[StylesResourceKey.HeaderFontBoldLato]);
                        AddOrUpdateResource(StylesResourceKey.HeaderLargeFontBoldLato, lightDictionary[StylesResourceKey.HeaderLargeFontBoldLato]);
                    }

                    // Each key is written separately so that one failing entry is reported to
                    // telemetry without stopping the rest of the swap.
                    void AddOrUpdateResource(string key, object value)
                    {
                        try
                        {
                            _resourcesManager.GetResources()[key] = value;
                        }
                        catch (Exception ex)
                        {
                            _telemetryService.TrackError(ex);
                        }
                    }
                }
                DeviceExtensions.InvokeOnMainThreadAndForget(UpdateStylesAction);
            }
            catch (Exception e)
            {
                _telemetryService.TrackError(e);
            }

        }

        public async Task<bool> UpdateTranslationsFromPreferences(CancellationToken cancellationToken = default)
        {
            var cultureInfo = await GetCultureInfoFromPreferences(cancellationToken);
            if (cultureInfo != null)
            {
                await UpdateTranslations(cultureInfo, cancellationToken);
                // _translationLoaded is false if UpdateTranslations fell back to the local file,
                // so callers learn whether the requested language really arrived.
                return _translationLoaded;
            }

            return false;
        }

        private async Task<CultureInfo> GetCultureInfoFromPreferences(CancellationToken cancellationToken = default)
        {
            var responseData = await _preferencesRemoteService.GetMyPreferences(cancellationToken);
            if (responseData.IsSuccessful && responseData.Data != null)
            {
                var cultureSetting = responseData.Data.FirstOrDefault(x => x.PreferenceSettingType == PreferenceSettingType.Language);
                if (cultureSetting != null)
                {
                    // The preference value is expected to be a numeric culture identifier; a
                    // non-numeric value is ignored. An unknown number makes the CultureInfo
                    // constructor throw.
                    if (int.TryParse(cultureSetting.Value, out var lcid))
                    {
                        var cultureInfo = new CultureInfo(lcid);
                        // Returns null when the saved language already matches the current one,
                        // which makes UpdateTranslationsFromPreferences report false and skip a
                        // needless server call.
                        if (cultureInfo.Name != _translator.CurrentCultureInfo.Name)
                        {
                            return cultureInfo;
                        }
                    }
                }
            }

            return null;
        }

        public async Task<bool> UpdateTranslationsFromDevicePreferences(CancellationToken cancellationToken = default)
        {
            // Compares by reference, not by culture name, so two separate CultureInfo objects for
            // the same language still count as different and trigger a reload.
            if (_settings.CurrentCultureInfo != _settings.DeviceCultureInfo)
            {
                await UpdateTranslations(_settings.DeviceCultureInfo, cancellationToken);
                return _translationLoaded;
            }

            return false;
        }

        public bool HasDevicePreferences()
        {
            return _settings.DeviceCultureInfo != null;
        }

        public async Task ReloadTranslationIfNeeded()
        {
            //reload the translations while the local fallback translations are in use
            var data = _memoryCache.Get<Dictionary<string, string>>(CacheKeys.LocalTranslations);
            // The LocalTranslations entry is set only while the bundled English file is in use and
            // is removed after every successful server load, so a non-empty value means the app is
            // still on the fallback and should retry.
            if (!data.IsNullOrEmpty())
                await InitializeTranslations();
        }

        private async Task<Dictionary<string, string>> GetTranslationsFromLocalFile()
        {
            // SingleOrDefault throws if the core assembly name is loaded more than once; if it is
            // missing, an empty dictionary is returned and the culture is left unchanged.
            Assembly resourceFile = AppDomain.CurrentDomain.GetAssemblies().SingleOrDefault(assembly => assembly.GetName().Name == ResourceFile.CoreAssembly);

            if (resourceFile != default(Assembly))
            {
                Stream localJsonTranslations = resourceFile.GetManifestResourceStream(ResourceFile.Translations);

                try
                {
                    using var streamReader = new StreamReader(localJsonTranslations);
                    var json = await streamReader.ReadToEndAsync();
                    // A blank bundled file yields an empty dictionary and leaves the culture and
                    // the LocalTranslations marker untouched.
                    if (!string.IsNullOrWhiteSpace(json))
                    {
                        var translations = JsonConvert.DeserializeObject<Dictionary<string, string>>(json);
                        _memoryCache.Set(CacheKeys.LocalTranslations, translations);

                        // The fallback file is English, so the translator, the saved culture and
                        // the device culture are all set to en-GB to match the texts actually
                        // shown.
                        _translator.CurrentCultureInfo = new CultureInfo(DefaultCultureCode);
                        _settings.CurrentCultureInfo = new CultureInfo(DefaultCultureCode);
                        _settings.DeviceCultureInfo = new CultureInfo(DefaultCultureCode);
                        // Marks that the requested language did not load, which the
                        // preference-based update methods return to their callers.
                        _translationLoaded = false;
                        return translations;
                    }

                    return new Dictionary<string, string>();
                }
                finally
                {
                    // Disposal is guarded because GetManifestResourceStream returns null when the
                    // resource name is not found.
                    if (localJsonTranslations != null)
                        await localJsonTranslations.DisposeAsync();
                }
            }

            return new Dictionary<string, string>();
        }
    }
}
