/*
 * Shows a user's call divert entries and lets them switch each divert on or off. On navigation it
 * loads the country list once and caches it, then loads the divert entries. It matches each
 * divert's country to the cached list by three-letter ISO code, builds switch labels and formatted
 * numbers, and hands the entries to the bound collection on the main thread. A switch toggle sends
 * the inverted active state for that centre number, copies the returned active flags onto matching
 * entries and rebuilds their labels. Tapping an entry opens the edit page with that entry as a
 * navigation parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.ObjectModel;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.CallDivert;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Core.Common.Abstractions;

namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment
{
    public sealed class CallDivertSettingsPageViewModel : BaseViewModel
    {
        private readonly ICallDivertRemoteService callDivertRemoteService;
        private readonly ICountriesRemoteService countriesRemoteService;
        /// <summary>
        /// Cached countries, set only by a successful country request and kept across visits, so
        /// the request is skipped once it holds items.
        /// </summary>
        private IEnumerable<Country> countries;
        private ObservableRangeCollection<CallDivertPhones> callDiverts;

        public CallDivertSettingsPageViewModel(IBaseService baseService, ICallDivertRemoteService callDivertRemoteService, ICountriesRemoteService countriesRemoteService)
            : base(baseService)
        {
            this.callDivertRemoteService = callDivertRemoteService;
            this.countriesRemoteService = countriesRemoteService;
            this.NavigateToPhoneEdit = new CustomAsyncCommand<CallDivertPhones>(this.OnNavigateToEditPhoneEvent);
            this.CallDivertSwitchCommand = new CustomAsyncCommand<CallDivertPhones>(this.OnCallDivertSwitchChangeEvent);

            this.CallDiverts = new ObservableRangeCollection<CallDivertPhones>();
        }

        public ObservableRangeCollection<CallDivertPhones> CallDiverts
        {
            get => this.callDiverts;

            set => this.SetProperty(ref this.callDiverts, value);
        }

        public IAsyncCommand<CallDivertPhones> NavigateToPhoneEdit { get; }

        public IAsyncCommand<CallDivertPhones> CallDivertSwitchCommand { get; }

        public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            this.ShowLoader();
            return base.InitializeAwareAsync(navigationParameters);
        }

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            // On a return visit with countries already cached, this list holds only the divert
            // request.
            var getCountriesTasks = new List<Func<Task<ResponseData>>>();

            if (this.countries.IsNullOrEmpty())
                getCountriesTasks.Add(() => this.GetCountriesAsync(cancellationToken));

            // The lambda below assigns this local, so the result can be read after ProcessRequests
            // completes; it stays null if that lambda never runs.
            ResponseData<IReadOnlyList<CallDivertPhones>> getCallDiverts = null;
            getCountriesTasks.Add(async () =>
            {
                getCallDiverts = await this.callDivertRemoteService.GetCallDivertPhonesAsync(cancellationToken).ConfigureAwait(false);
                return getCallDiverts;
            });

            await this.ProcessRequests(getCountriesTasks);

            // A missing or failed response leaves the collection with its previous items.
            if (getCallDiverts?.IsSuccessful ?? false)
            {
                var data = getCallDiverts.Data;

                // Each divert's country is swapped for the cached country with the same ISO
                // three-letter code, which supplies the dial code used in formatting. A divert
                // with no country, or a code absent from the cache, ends up with a null Country.
                data.SelectMany(d => d.Diverts).ToList().ForEach(d => d.Country = this.countries.FirstOrDefault(c => c.IsoCodeThreeLetter == d.Country?.IsoCodeThreeLetter));

                // Labels and formatted numbers are computed before the items reach the bound
                // collection.
                this.SetSwitchStatus(data);

                // ReplaceRange swaps all items in one call, and the change is dispatched to the
                // main thread. The call is not awaited, so base navigation can run before the
                // items appear.
                DeviceExtensions.InvokeOnMainThreadAndForget(() => this.CallDiverts.ReplaceRange(getCallDiverts.Data));
            }

            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
        }

        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            this.ShowLoader();
            return base.OnNavigatedFromAsync(navigationParameters);
        }

        private async Task OnCallDivertSwitchChangeEvent(CallDivertPhones phone)
        {
            this.ShowLoader(true);

            // The switch binds IsActive one way, so the model still holds the state before the toggle.
            var changeCallDivertTask = new Func<Task<ResponseData<IReadOnlyList<CallDivertPhones>>>>(() =>
                this.callDivertRemoteService.ChangeCallDivertStatusAsync(phone.CentreNumber, !phone.IsActive));

            var callDivertsResponse = await this.ProcessRequest(changeCallDivertTask);

            this.HideLoader();
            if (callDivertsResponse.IsSuccessful)
            {
                var data = callDivertsResponse.Data;
                // Entries are paired with response items by CentreNumber, and only IsActive is
                // copied across. Entries missing from the response keep their old state. For
                // example, if the response holds only centre A as inactive, entry A turns inactive
                // and entry B is untouched.
                var foundCallDiverts = this.CallDiverts.Join(data, x => x.CentreNumber, x => x.CentreNumber, (e, pPage) => new { e, pPage }).ToList();
                foundCallDiverts.ForEach(x => x.e.IsActive = x.pPage.IsActive);

                // Labels are rebuilt for every entry because their text depends on IsActive.
                this.SetSwitchStatus(this.callDiverts);
            }
        }

        private async Task<ResponseData> GetCountriesAsync(CancellationToken cancellationToken = default)
        {
            var getCountriesResponse = await this.countriesRemoteService.GetCountries(cancellationToken);
            // Failed responses leave the cache unchanged but are still returned, so
            // ProcessRequests sees the failure.
            if (getCountriesResponse.IsSuccessful)
                this.countries = getCountriesResponse.Data;

            return getCountriesResponse;
        }

        private void SetSwitchStatus(IEnumerable<CallDivertPhones> callDiverts)
        {
            foreach (var callDivert in callDiverts)
            {
                // The translation key is the INACTIVE_ON prefix joined with the on or off suffix
                // chosen by IsActive.
                var translatedKey = Translator.Translate(LocalizationKeys.INACTIVE_ON + (callDivert.IsActive ? LocalizationKeys.INACTIVE_SWITCH_ON : LocalizationKeys.INACTIVE_SWITCH_OFF), letterCase: LetterCase.SentenceCase);
                // The translated status fills the status placeholder in the switch label template.
                callDivert.SwitchLabel = Translator[LocalizationKeys.ENTRY_DIVERT_SETTINGS_SWITCH_LABEL].Interpolate(new Dictionary<string, string> { { LocalizationKeys.SZ_INACTIVE_ON_STATUS, translatedKey } });
                callDivert.FormatedPhoneNumber = this.GetFormattedNumber(callDivert);
            }
        }

        private string GetFormattedNumber(CallDivertPhones callDivert)
        {
            string formatedPhoneNumber = null;
            // Only the divert whose Type equals the entry's Selected type is shown; if none
            // matches, the result is null.
            var divert = callDivert.Diverts.FirstOrDefault(d => d.Type == callDivert.Selected);

            if (divert != null)
            {
                var type = this.GetTranslatedPhoneType(divert.Type);

                // The template receives the translated type, the dial code and the number without
                // its dial code. With no country, a null dial code is passed to both calls. A
                // divert with no value shows only its type.
                if (divert.Value != null)
                    formatedPhoneNumber = string.Format(Translator.CurrentCultureInfo, LocalizationKeys.CALL_DIVERT_FORMATED_NUMBER, type, divert.Country?.DialCode, PhoneNumberExtensions.RemoveDialCodeFromNumber(divert.Value, divert.Country?.DialCode));
                else
                    formatedPhoneNumber = type;
            }

            return formatedPhoneNumber;
        }

        private string GetTranslatedPhoneType(CallDivertPhoneType type)
        {
            // The key is the call type pattern filled with the enum's integer value; for example,
            // a type whose value is 2 produces the pattern with 2 in its placeholder.
            var translatedType = Translator[string.Format(LocalizationKeys.BSKTN_CALL_DIVERT_SETTINGS_CALL_TYPE, (int)type)];
            return translatedType;
        }

        private async Task OnNavigateToEditPhoneEvent(CallDivertPhones phone)
        {
            // The same entry is passed under two keys.
            var navParam = new NavigationParameters
            {
                { LocalizationKeys.SESSION_DIVERT_SETTINGS, phone },
                { LocalizationKeys.CALL_DIVERT_NAV_PARAM, phone },
            };
            await this.NavigationService.NavigateAsync<CallDivertEditPhonePageViewModel>(navParam);
        }
    }
}
