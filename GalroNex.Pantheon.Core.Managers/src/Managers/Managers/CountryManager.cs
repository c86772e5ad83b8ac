/*
 * Supplies country data for address forms by caching a name-sorted country list fetched from the
 * countries remote service, fetching states per country, choosing a default country from an IP
 * lookup, and resolving the home centre's country by chaining the account and centre lookups.
 * Every remote call goes through the base class's ProcessRequest. GetDefaultCountry reads only the
 * cache, so LoadCountries must have run first for it to match anything, while GetHomeCentreCountry
 * loads the cache itself. It also adds or removes a required rule on a post code field from the
 * country's options, and Destroy empties the cache.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Core.Managers.Managers
{
    /// <inheritdoc cref="ICountryManager" />
    public sealed class CountryManager : BaseManager, ICountryManager
    {
        private readonly ICountriesRemoteService _countriesRemoteService;
        private readonly ISwitchableAccountsRemoteService _switchableAccountsRemoteService;
        private readonly ICentreRemoteService _centreRemoteService;

        /// <summary>
        /// Initialise CountryManager
        /// </summary>
        public CountryManager(ITranslator translator, IToastService toastService, ICountriesRemoteService countriesRemoteService, ISwitchableAccountsRemoteService switchableAccountsRemoteService, ICentreRemoteService centreRemoteService)
            : base(translator, toastService)
        {
            _countriesRemoteService = countriesRemoteService;
            _switchableAccountsRemoteService = switchableAccountsRemoteService;
            _centreRemoteService = centreRemoteService;

            // Starts empty rather than null, so HasCountries and the FirstOrDefault lookups work
            // before any load.
            Countries = new List<Country>();
        }

        /// <inheritdoc cref="ICountryManager.HasCountries" />
        public bool HasCountries => !Countries.IsNullOrEmpty();

        /// <inheritdoc cref="ICountryManager.CountriesLoadingFailed" />
        public bool CountriesLoadingFailed { get; private set; }

        /// <inheritdoc cref="ICountryManager.Countries" />
        public IList<Country> Countries { get; set; }

        /// <inheritdoc cref="ICountryManager.LoadCountries" />
        public async Task<ResponseData<IEnumerable<Country>>> LoadCountries(CancellationToken cancellationToken = default)
        {
            // Once a non-empty list is held, the remote service is not called again and the cache
            // is wrapped in a 200 response; a list assigned through the public setter is served
            // the same way.
            if (!Countries.IsNullOrEmpty())
            {
                return new ResponseData<IEnumerable<Country>>(Countries, 200);
            }

            var response = await ProcessRequest(() => _countriesRemoteService.GetCountries(cancellationToken));

            // A successful but empty result counts as a failure, which leaves the cache empty so
            // the next call fetches again.
            if (response.IsSuccessful && response.Data.Any())
            {
                Countries = response.Data.OrderBy(x => x.Name).ToList();
                CountriesLoadingFailed = false;
            }
            else
            {
                CountriesLoadingFailed = true;
            }

            // The first load returns the remote data in its original order, while later calls
            // return the sorted cached copy.
            return response;
        }

        /// <inheritdoc cref="ICountryManager.LoadStates" />
        public async Task<ResponseData<IEnumerable<State>>> LoadStates(Country country, CancellationToken cancellationToken = default)
        {
            // The null-conditional short-circuits the whole chain, so a null country sends null as
            // the code.
            return await ProcessRequest(() => _countriesRemoteService.GetStates(country?.IsoCodeThreeLetter.ToString(CultureInfo.InvariantCulture), cancellationToken));
        }

        /// <inheritdoc cref="ICountryManager.SetPostCodeValidation" />
        public void SetPostCodeValidation(Country country, Validatable<string> postCode, string validationMessage = null)
        {
            if (country?.Options is null)
            {
                return;
            }

            if (country.Options.IsPostCodeMandatory)
            {
                // The required rule is added only when the field has no rules at all, which stops
                // repeated calls from stacking duplicates; any existing rule, of whatever type,
                // also prevents it.
                if (!postCode.ValidationRules.Any())
                {
                    postCode.AddRule(new RequiredValidationRule<string>
                    {
                        ValidationMessage = validationMessage is null ? Translator[StringResources.Validation_Postcode] : validationMessage
                    });
                }
            }
            else
            {
                // Only the first rule in the list is removed, whatever its type, and an empty list
                // is left alone.
                var rule = postCode.ValidationRules.FirstOrDefault();

                if (rule is null)
                {
                    return;
                }

                postCode.RemoveRule(rule);
            }
        }

        /// <inheritdoc cref="ICountryManager.GetDefaultCountry" />
        public async Task<Country> GetDefaultCountry(CancellationToken cancellationToken = default)
        {
            var response = await ProcessRequest(() => _countriesRemoteService.GetCountryFromIp(cancellationToken));

            Country selectedCountry = null;

            if (response.IsSuccessful && response.Data != null)
            {
                // The IP lookup result is matched to the cached list by three-letter ISO code.
                selectedCountry = Countries.FirstOrDefault(x => x.IsoCodeThreeLetter == response.Data.IsoCodeThreeLetter);
            }

            // Falls back to the first cached country, which is alphabetically first after
            // LoadCountries, or to null when the cache is empty.
            return selectedCountry ?? Countries.FirstOrDefault();
        }

        /// <inheritdoc cref="ICountryManager.GetHomeCentreCountry" />
        public async Task<Country> GetHomeCentreCountry(CancellationToken cancellationToken = default)
        {
            // An empty country list ends the lookup early with null, before any account or centre
            // call is made.
            var countriesResponse = await LoadCountries();

            if (countriesResponse.Data.IsNullOrEmpty())
            {
                return null;
            }

            var response = await ProcessRequest(() => _switchableAccountsRemoteService.GetSwitchableAccount(cancellationToken), showErrorMessage: true);

            if (response.IsSuccessful && response.Data != null)
            {
                // The chain runs from account to primary financial account, then its centre
                // number, the centre, the centre's address ISO code and finally the matching
                // country. A missing link at any step yields null.
                var centreNumber = response.Data.PrimaryFinancialAccount?.CentreNumber;

                if (centreNumber.HasValue)
                {
                    var centreResponse = await ProcessRequest(() => _centreRemoteService.GetCentreByCentreNumber(centreNumber.Value, cancellationToken), showErrorMessage: true);

                    if (centreResponse.IsSuccessful && centreResponse.Data?.Address != null)
                    {
                        return countriesResponse.Data.FirstOrDefault(x => x.IsoCodeThreeLetter == centreResponse.Data.Address.CountryIsoCode);
                    }
                }
            }

            return null;
        }

        /// <inheritdoc cref="BaseManager.Destroy" />
        public new void Destroy()
        {
            // Declared with new, this hides BaseManager.Destroy, so a call made through a
            // BaseManager reference runs only the base version and leaves the list intact.
            base.Destroy();

            // Clearing in place makes HasCountries false and the next LoadCountries fetch again.
            // Anyone holding the same list instance also sees it emptied.
            Countries?.Clear();
        }
    }
}
