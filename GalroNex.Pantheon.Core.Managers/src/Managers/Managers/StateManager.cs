using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Managers.Helpers;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Core.Abstractions.Data;
using System;
using System.Linq;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace GalroNex.Pantheon.Core.Managers.Managers;

public sealed class StateManager : BaseManager, IStateManager
{
    private readonly ICountryManager _countryManager;

    private IList<State> _counties;
    private State _county;
    private string _statePickerLabelTranslation;
    private string _initialCounty;

    public StateManager(
        ITranslator translator,
        IToastService toastService,
        ICountryManager countryManager) : base(translator, toastService)
    {
        _countryManager = countryManager;
    }

	/// <summary>
	/// The picker shows only while a loaded list has at least one entry. A null list counts as
	/// empty.
	/// </summary>
	public bool IsStatePickerVisible => _counties?.Any() ?? false;

    /// <summary>
    /// Checks the selected state against the Selected Country to see if the field is mandatory
    /// returns true if the field IS NOT mandatory or if the field is mandatory
    /// and has a value.
    /// </summary>
    /// <param name="selectedCountry">selected country</param>
    public bool IsStateValid(Country selectedCountry) => 
                       selectedCountry is not { Options.IsStateMandatory: true } || 
                       County is not null;

    [ExcludeFromCodeCoverage]
    public bool InitialStateValueHasChanged => County?.StateName != InitialCounty;

    [ExcludeFromCodeCoverage]
    public string InitialCounty
    {
        get => _initialCounty;
        set => _initialCounty = value;
    }

    /// <summary>
	/// The selected county
	/// </summary>
    public State County
    {
        get => _county;
        set => SetProperty(ref _county, value);
    }

    /// <summary>
    /// Internal use of State/Province/County picker label, used for fiscal status
    /// </summary>
    public string StatePickerLabelTranslation
    {
        get => _statePickerLabelTranslation;
        set => SetProperty(ref _statePickerLabelTranslation, value);
    }

    /// <summary>
    /// Populates the state property by matching the id of the state.
    /// </summary>
    /// <param name="countyStateProvinceId">id of the state to select</param>
    public void PopulateCounty(string countyStateProvinceId)
    {
        // Before any list is loaded, or when it is empty, the current pick and the initial value
        // are left untouched.
        if (_counties.IsNullOrEmpty()) return;

        // Ids are compared as invariant-culture strings. An id with no match sets both the pick
        // and the initial value to null.
        County = _counties.FirstOrDefault(x => x.Id.ToString(CultureInfo.InvariantCulture) == countyStateProvinceId);
        InitialCounty = County?.StateName;
    }

    /// <summary>
    /// Loads all the states and counties based on the user's selected country
    /// </summary>
    /// <param name="selectedCountry">selected country</param>
    public async Task LoadStates(Country selectedCountry, CancellationToken cancellationToken = default)
    {
        var statesResult = await _countryManager.LoadStates(selectedCountry, cancellationToken);

        // On failure the previous list is kept, so the picker can still show the states of the
        // earlier country. Visibility is raised either way.
        if (statesResult.IsSuccessful)
        {
            _counties = statesResult.Data.ToList();
        }

        OnPropertyChanged(nameof(IsStatePickerVisible));
    }

    /// <summary>
    /// Sets the county property from a selected country and  if the selected country
    /// is not null, then fetch & set the statepicker label translation key.
    /// </summary>
    /// <param name="selectedCountry">selected country by the user</param>
    /// <param name="mainIsoThreeLetterCode">main ISO three letter country code</param>
    public void SetCountyBasedOnCountryCode(Country selectedCountry, string mainIsoThreeLetterCode = null)
    {
        // Runs only when the held pick belongs to a different country than the one now selected.
        // Re-selecting the same country keeps the pick, label and visibility as they are. A null
        // pick with a null country also counts as matching, so nothing is reset.
        if (County?.CountryIsoCodeThreeLetter != selectedCountry?.IsoCodeThreeLetter)
        {
            County = null;
            // A given main ISO code takes precedence over the selected country's code for the
            // label lookup. A missing country or missing options give a label without the
            // mandatory marker.
            SetPickerLabelTranslationKey(mainIsoThreeLetterCode ?? selectedCountry?.IsoCodeThreeLetter, selectedCountry?.Options?.IsStateMandatory ?? default);
            OnPropertyChanged(nameof(IsStatePickerVisible));
        }
    }

    /// <summary>
    /// Checks if the state value is equal to the originating fiscal status country.
    /// </summary>
    /// <param name="fiscalStatusCountryIsoCode">user's fiscal status document country.</param>
    public string GetApiTaxVatValidationStateId(string fiscalStatusCountryIsoCode) => 
        County?.CountryIsoCodeThreeLetter == fiscalStatusCountryIsoCode ? County?.Id.ToString() : null;

    /// <summary>
    /// Sets state/province/county picklist label translation. Used for fiscal status.
    /// </summary>
    /// <param name="isoCode">iso country code</param>
    /// <param name="isMandatory">set as mandatory</param>
    private void SetPickerLabelTranslationKey(string isoCode, bool isMandatory)
    {
        // Looks up the country-specific key first and checks its translation with the helper. If
        // that check fails, the label falls back to the default key.
        var isTranslationValid = FiscalStatusTooltipHelper.ValidateTranslation($"FiscalStatusHelper_PlaceOfIssue_{isoCode}", Translator[$"FiscalStatusHelper_PlaceOfIssue_{isoCode}"]);
        StatePickerLabelTranslation = isTranslationValid 
                ? Translator[$"FiscalStatusHelper_PlaceOfIssue_{isoCode}"] 
                : Translator["FiscalStatusHelper_PlaceOfIssue_DEF"];

        // The asterisk is appended after the translation is chosen. Every call therefore starts
        // from a fresh translation and never stacks asterisks.
        if (isMandatory)
        {
            // Add an asterisk to highlight the field is mandatory
            StatePickerLabelTranslation += "*";
        }
    }
}
