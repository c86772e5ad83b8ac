/*
 * Loads the user's per-centre invoice preferences and shows them grouped first by country and then
 * by centre, and opens an edit page for a chosen centre. On a fresh visit it fetches the centre
 * list, then fetches each centre's invoice languages into a cache keyed by centre number. It then
 * builds the nested groups, filling in PO number group labels and language names on each
 * preference along the way. When navigation comes back carrying a saved preference, it swaps that
 * item into the cached centre list, rebuilds the groups without refetching centres, and shows a
 * confirmation toast. Permission flags set in the constructor decide whether any of this runs.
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
using GalroNex.Pantheon.Core.Common.Helpers;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Diagnostics.Abstractions;
using GalroNex.Pantheon.Models.Models.Accounts.InvoicePreferences;
using GalroNex.Pantheon.Models.Models.Common;

using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using GalroNex.Pantheon.Core.Common;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.InvoicePreferences
{
    #region Using Directives

    #endregion

    public sealed class ViewInvoicePreferencesViewModel : BaseViewModel
    {
        #region Private Fields

        private readonly IInvoicePreferencesRemoteService _invoicePreferencesRemoteService;
        private readonly ICountriesRemoteService _countriesRemoteService;
        private readonly ITelemetryService _telemetryService;

        private bool _canEditPreferences;

        /// <summary>
        /// Cache of languages per centre number. An entry is added only after a successful response
        /// and nothing in this class removes one, so later loads skip the request for centres
        /// already cached.
        /// </summary>
        private readonly Dictionary<int, IEnumerable<Language>> _invoiceLanguages = new Dictionary<int, IEnumerable<Language>>();
        private ObservableCollection<NestedGroupedCollection<CentreInvoicePreference, InvoicePreference>> _locationSpecificInvoicePreferences;
        /// <summary>
        /// Centres from the last successful fetch. Saved edits coming back from the update page are
        /// patched into these objects in place instead of being refetched.
        /// </summary>
        private List<CentreInvoicePreference> _centreInvoicePreferences;

        #endregion

        #region Commands

        /// <summary>
        /// Bound per centre row. It opens the update page with that centre's details and cached
        /// languages.
        /// </summary>
        public IAsyncCommand<CentreInvoicePreference> ManageLocationSpecificPreferencesCommand { get; }

        #endregion

        #region Constructors

        public ViewInvoicePreferencesViewModel(
            IBaseService baseService,
            IInvoicePreferencesRemoteService invoicePreferencesRemoteService,
            ICountriesRemoteService countriesRemoteService,
            ITelemetryService telemetryService) : base(baseService)
        {
            _countriesRemoteService = countriesRemoteService;
            _telemetryService = telemetryService;
            _invoicePreferencesRemoteService = invoicePreferencesRemoteService;

            HasBottomNavigationBar = true;

            ManageLocationSpecificPreferencesCommand = new CustomAsyncCommand<CentreInvoicePreference>(ManageLocationSpecificPreferencesAsync);

            // Runs in the constructor so NoAccess is already set when the first OnNavigatedToAsync
            // checks it.
            SetUserPermissions();
        }

        #endregion

        #region Bindable Properties

        public ObservableCollection<NestedGroupedCollection<CentreInvoicePreference, InvoicePreference>> LocationSpecificInvoicePreferences
        {
            get => _locationSpecificInvoicePreferences;
            set => SetProperty(ref _locationSpecificInvoicePreferences, value);
        }

        public bool CanEditPreferences
        {
            get => _canEditPreferences;
            set => SetProperty(ref _canEditPreferences, value);
        }

        #endregion

        #region Overridden Methods

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            // Without the view permission nothing is fetched, the loader is never shown and the
            // base navigation handler is not called.
            if (NoAccess)
            {
                return;
            }

            // A plain back navigation with no saved preference keeps the list already on screen. A
            // back navigation that carries PreferenceSelected falls through to the patch path
            // below.
            if (navigationParameters.NavigationMode == NavigationMode.Back && !navigationParameters.ContainsKey(NavigationParameterConstants.PreferenceSelected))
            {
                return;
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            try
            {
                ShowLoader(false);

                bool reloadNeeded = false;
                InvoicePreference invoicePreference;
                // A preference in the parameters marks a return from a save. The matching entry is
                // replaced locally using the CentreNumber parameter sent with it, and the centres
                // are not fetched again.
                if (navigationParameters.TryGetValue<InvoicePreference>(NavigationParameterConstants.PreferenceSelected, out invoicePreference))
                {
                      
                    reloadNeeded = true;
                    int centreNumberPreferenceSelected = navigationParameters.GetValue<int>(NavigationParameterConstants.CentreNumber);

                    // Any exception from finding or replacing the entry is tracked here, and the
                    // rebuild below still runs with the cached list.
                    try
                    {
                        var centreInvoicePreference =
                            _centreInvoicePreferences.Find(preference => preference.CentreNumber == centreNumberPreferenceSelected);
                        if (centreInvoicePreference != null)
                        {
                            var index = centreInvoicePreference.InvoicePreferences.IndexOf(preference => preference.ProductTypeId == invoicePreference.ProductTypeId);
                            // Removing and then inserting at the same index keeps the entry's
                            // position. For example, with [A (type 1), B (type 2)] and a returned
                            // B' of type 2, the index is 1 and the result is [A, B'].
                            centreInvoicePreference.InvoicePreferences.RemoveAt(index);
                            centreInvoicePreference.InvoicePreferences.Insert(index, invoicePreference);
                        }
                    }
                    catch (Exception ex)
                    {
                        _telemetryService.TrackError(ex);
                    }
                }
                else
                {
                    // A fresh visit fetches centres and their languages before grouping.
                    await GetCentreLocationList(cancellationToken);
                }

                // The groups are rebuilt on both paths, so countries are fetched again each time.
                LocationSpecificInvoicePreferences = await GetLocationSpecificInvoicePreferencesAsync(cancellationToken);

                if (reloadNeeded)
                {
                    // The toast is shown only after a patched save, and it is marshalled to the
                    // main thread because it touches the UI.
                    await DeviceExtensions.InvokeOnMainThreadAsync(ToastPreferenceSaved);
                }
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex);
            }
            finally
            {
                // Runs on success and on error, so the loader shown above is always dismissed.
                HideLoader();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Groups the cached centres by three-letter country code, keeping the order in which each
        /// code first appears. For example, centres with codes X, Y, X give two country groups, X
        /// (two centres) and Y (one centre). Each country group holds one inner group per centre,
        /// and each inner group lists that centre's preferences.
        /// </summary>
        private async Task<ObservableCollection<NestedGroupedCollection<CentreInvoicePreference, InvoicePreference>>> GetLocationSpecificInvoicePreferencesAsync(
            CancellationToken cancellationToken = default)
        {
            var countriesResponse = await ProcessRequest(() => _countriesRemoteService.GetCountries(cancellationToken));

            var items = new ObservableCollection<NestedGroupedCollection<CentreInvoicePreference, InvoicePreference>>();

            var groupedByCountry = _centreInvoicePreferences.GroupBy(preference => preference.CountryIsoCode);

            foreach (var rm in groupedByCountry)
            {
                // If the countries data is null or has no matching code, country is null and the
                // group title below is null.
                var country = countriesResponse.Data?.FirstOrDefault(c => c.IsoCodeThreeLetter == rm.Key);

                var centres = new List<GroupedObservableCollection<CentreInvoicePreference, InvoicePreference>>();

                foreach (var centreInvoicePreference in rm)
                {
                    if (centreInvoicePreference.IsOpsCentre)
                    {
                        // This overwrites the name on the cached object, so the translated label
                        // also goes to the update page through the command.
                        centreInvoicePreference.CentreName = Translator.Translate(StaticResources.MyCentresItem);
                    }

                    foreach (var invoicePreference in centreInvoicePreference.InvoicePreferences)
                    {
                        // Each preference is enriched in place before being wrapped, so the
                        // grouped view shows the same objects as the cache.
                        SetPoNumberGroups(invoicePreference.SplitInvoicingTypeId, invoicePreference.PoNumbers);
                        SetLanguageAndSpot(centreInvoicePreference, invoicePreference);
                    }

                    var group = new GroupedObservableCollection<CentreInvoicePreference, InvoicePreference>(
                        centreInvoicePreference, centreInvoicePreference.InvoicePreferences);

                    centres.Add(group);
                }

                items.Add(
                    new NestedGroupedCollection<CentreInvoicePreference, InvoicePreference>(country?.Name, centres));
            }

            return items;
        }

        private async Task GetCentreLocationList(CancellationToken cancellationToken = default)
        {
            var response = await ProcessRequest(() => _invoicePreferencesRemoteService.GetInvoicePreferences(cancellationToken));
            // On failure the cached centre list keeps its previous value.
            if (!response.IsSuccessful)
            {
                return;
            }

            _centreInvoicePreferences =  response.Data.ToList();

            // The language requests for all centres are started together and awaited as a whole.
            await Task.WhenAll(_centreInvoicePreferences.Select(item => SetCentreInvoiceLanguages(item.CentreNumber, cancellationToken)));
        }

        private async Task SetCentreInvoiceLanguages(int centreId, CancellationToken cancellationToken = default)
        {
            // A centre already in the cache is not requested again.
            if (_invoiceLanguages.ContainsKey(centreId))
            {
                return;
            }

            try
            {
                var response = await ProcessRequest( () => _invoicePreferencesRemoteService.GetCentreInvoiceLanguages(centreId, cancellationToken));
                if (!response.IsSuccessful)
                {
                    return;
                }

                // Null data is stored as an empty list so later lookups never get null. Add throws
                // if the same key was added after the check above; that exception is tracked and
                // the first entry is kept. An unsuccessful response stores nothing, so the centre
                // is tried again on the next fresh load.
                _invoiceLanguages.Add(centreId, response.Data ?? new List<Language>());
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex);
            }
        }

        private void SetLanguageAndSpot(CentreInvoicePreference centreInvoicePreference, InvoicePreference invoicePreference)
        {
            // An id of zero or less means no language is set. If the centre has no cache entry,
            // LanguageName is left unchanged.
            if (invoicePreference.InvoiceLanguageId > 0 &&
                _invoiceLanguages.TryGetValue(centreInvoicePreference.CentreNumber, out IEnumerable<Language> languages))
            {
                // Language ids are strings, so the numeric id is compared as text; for example, 3
                // matches Id "3". An id with no match yields an empty name.
                invoicePreference.LanguageName = languages.FirstOrDefault(language => language.Id == invoicePreference.InvoiceLanguageId.ToString())?.DisplayName ?? string.Empty;
            }
        }

        private void SetPoNumberGroups(SplitInvoicingType splitInvoicingType, List<InvoiceSplitPoNumber> poNumbers)
        {
            // Only preferences that have PO numbers get group labels.
            if (!poNumbers.Any())
            {
                return;
            }

            try
            {
                // Each split type maps GroupId strings to labels. Standard labels only the first
                // PO number, and types not listed here leave every label untouched.
                switch (splitInvoicingType)
                {
                    case SplitInvoicingType.Standard:
                        var poNumber = poNumbers.FirstOrDefault();
                        SetGroupDescription(poNumber, PoNumberGroups.SharedGroup);
                        break;
                    case SplitInvoicingType.Option1:
                        var poNumberDouble = poNumbers.Find(number => number.GroupId == "1");
                        SetGroupDescription(poNumberDouble, PoNumberGroups.Ecommerce);
                        var poNumberDoubleTwo = poNumbers.Find(number => number.GroupId == "2");
                        SetGroupDescription(poNumberDoubleTwo, PoNumberGroups.SalesPartner);
                        break;
                    case SplitInvoicingType.Option2:
                        var poNumberThree = poNumbers.Find(number => number.GroupId == "1"); 
                        SetGroupDescription(poNumberThree, PoNumberGroups.SubTotal);
                        var poNumberThreeTwo = poNumbers.Find(number => number.GroupId == "2");
                        SetGroupDescription(poNumberThreeTwo, PoNumberGroups.Other);
                        break;
                    // For example, Option3 with GroupIds "1" and "3" labels Ecommerce and
                    // SalesPartner, and skips Business because Find returns null for "2".
                    case SplitInvoicingType.Option3:
                        var poNumberFour = poNumbers.Find(number => number.GroupId == "1");
                        SetGroupDescription(poNumberFour, PoNumberGroups.Ecommerce);
                        var poNumberFourTwo = poNumbers.Find(number => number.GroupId == "2");
                        SetGroupDescription(poNumberFourTwo, PoNumberGroups.Business);
                        var poNumberFourThree = poNumbers.Find(number => number.GroupId == "3");
                        SetGroupDescription(poNumberFourThree, PoNumberGroups.SalesPartner);
                        break;
                }
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex);
            }
           
        }

        /// <summary>
        /// Ignores a null entry, so a missing group id never throws.
        /// </summary>
        private static void SetGroupDescription(InvoiceSplitPoNumber poNumber, PoNumberGroups groupValue)
        {
            if (poNumber != null)
            {
                poNumber.GroupDescription = groupValue;
            }
        }

        #endregion

        /// <summary>
        /// Sends the centre's first preference as the one to edit, together with a copy of its
        /// cached languages, or an empty list if none are cached. OnNavigatedToAsync reads the
        /// PreferenceSelected and CentreNumber keys when it handles the return.
        /// </summary>
        private async Task ManageLocationSpecificPreferencesAsync(CentreInvoicePreference centreInvoicePreference)
        {
            List<Language> centreInvoiceLanguages = new List<Language>();

            if (_invoiceLanguages.ContainsKey(centreInvoicePreference.CentreNumber))
            {
                centreInvoiceLanguages = _invoiceLanguages[centreInvoicePreference.CentreNumber].ToList();
            }

            var navigationParameters = new NavigationParameters
            {
                {NavigationParameterConstants.CentreName, centreInvoicePreference.CentreName},
                {NavigationParameterConstants.CentreNumber, centreInvoicePreference.CentreNumber},
                {NavigationParameterConstants.PreferenceSelected, centreInvoicePreference.InvoicePreferences.First()},
                {NavigationParameterConstants.CentreLanguageList, centreInvoiceLanguages}
            };

            await NavigationService.NavigateAsync<UpdateInvoicePreferencesViewModel>(navigationParameters);
        }

        private void ToastPreferenceSaved()
        {
            ToastService.Success(null, Translator[StaticResources.PreferencesSaved]);
        }

        private void SetUserPermissions()
        {
            // Viewing and editing depend on separate permissions, so a user can see the
            // preferences without being able to change them.
            NoAccess = !UserContext.HasPermission(Permissions.ViewInvoicePreferencesPermission);
            CanEditPreferences = UserContext.HasPermission(Permissions.ManageInvoicePreferencesPermission);
        }
    }
}
