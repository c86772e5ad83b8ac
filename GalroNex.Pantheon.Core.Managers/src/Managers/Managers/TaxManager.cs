/*
 * Holds an account's editable tax/VAT number as a Validatable<string>, along with a "not VAT
 * registered" flag, country-specific labels and the current TaxNumberSetting, and keeps the
 * validation rules in step with that setting. SetTaxVatNumberValidation must run first, because it
 * creates the field and stores the change handler that the IsNotVatRegistered setter and
 * ClearTaxVatNumber use. ValidateTaxNumberWithExistingRules builds local rules. ValidateTaxNumber
 * asks the account financials service to check the number under strict settings and uses the local
 * rules otherwise. TaxVatNumberValidValue keeps the last value that passed, and Destroy detaches
 * the handlers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Managers.Helpers;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.FiscalStatus;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.Managers.Managers;

public sealed class TaxManager : BaseManager, ITaxManager
{
    private readonly ICountriesRemoteService _countriesRemoteService;
    private readonly IAccountFinancialsRemoteService _accountFinancialsRemoteService;
    /// <summary>
    /// Stays NotSet until a setting is passed in by a caller or fetched in
    /// ValidateTaxNumberWithoutExistingRules.
    /// </summary>
    private TaxNumberSetting _taxNumberSetting = TaxNumberSetting.NotSet;
    private Validatable<string> _taxVatNumber;
    private bool _isNotVatRegistered;
    /// <summary>
    /// This flag and the number below are snapshots taken by SetInitialTaxNumberValues; the
    /// Initial...HasChanged properties compare against them.
    /// </summary>
    private bool _initialIsNotVatRegistered;
    private string _initialTaxVatNumber;
    private bool _skipTaxNumberValidation;
    private string _taxVatRegistredLabel;
    private string _taxVatNumberLabel;
    private string _taxVatNumberTooltip;
    private string _isoThreeLetterCode;
    /// <summary>
    /// The IsNotVatRegistered setter invokes this directly, so that setter needs
    /// SetTaxVatNumberValidation to have stored a handler first.
    /// </summary>
    private EventHandler _taxVatValueChanged;

    public TaxManager(ITranslator translator, IToastService toastService, ICountriesRemoteService countriesRemoteService, IAccountFinancialsRemoteService accountFinancialsRemoteService) : base(translator, toastService)
    {
        _countriesRemoteService = countriesRemoteService;
        _accountFinancialsRemoteService = accountFinancialsRemoteService;
    }

    /// <summary>
    /// When the account has opted out, it counts as valid whatever the field holds; otherwise the
    /// field's own validity decides.
    /// </summary>
    public bool IsTaxVatNumberValid => IsNotVatRegistered || TaxVatNumber.IsValid;

    public bool InitialIsTaxVatNumberValidHasChanged => IsNotVatRegistered != _initialIsNotVatRegistered;

    /// <summary>
    /// If the field is null, the comparison uses null, which equals a null snapshot.
    /// </summary>
    public bool InitialTaxVatNumberHasChanged => TaxVatNumber?.Value != _initialTaxVatNumber;

    public bool InitialTaxVatValuesHasChanged => InitialIsTaxVatNumberValidHasChanged || InitialTaxVatNumberHasChanged;

    /// <summary>
    /// Changes only after a passing Validate, an accepted remote check or a clear (which sets it to
    /// empty), so it can lag behind the typed value.
    /// </summary>
    public string TaxVatNumberValidValue { get; private set; }

    public void SetInitialTaxNumberValues(Account account, bool isNotVatRegistered)
    {
        _initialTaxVatNumber = account.TaxVat.Number;
        _initialIsNotVatRegistered = isNotVatRegistered;
    }

    public Validatable<string> TaxVatNumber
    {
        get => _taxVatNumber;
        set => SetProperty(ref _taxVatNumber, value);
    }

    public bool IsNotVatRegistered
    {
        get => _isNotVatRegistered;

        set
        {
            SetProperty(ref _isNotVatRegistered, value);
            if (_isNotVatRegistered)
            {
                // Opting out throws away the number and its rules by putting in a fresh field.
                ClearTaxVatNumber();
            }

            // Runs on every set, even when the value did not change and whether or not the number
            // was cleared.
            _taxVatValueChanged(null, EventArgs.Empty);
        }
    }

    public TaxNumberSetting TaxNumberSetting
    {
        get => _taxNumberSetting;
        set => SetProperty(ref _taxNumberSetting, value);
    }

    public bool SkipTaxNumberValidation
    {
        get => _skipTaxNumberValidation;
        set => SetProperty(ref _skipTaxNumberValidation, value);
    }

    public string TaxVatRegistredLabel
    {
        get => _taxVatRegistredLabel;
        set => SetProperty(ref _taxVatRegistredLabel, value);
    }

    public string TaxVatNumberLabel
    {
        get => _taxVatNumberLabel;
        set => SetProperty(ref _taxVatNumberLabel, value);
    }

    public string TaxVatNumberTooltip
    {
        get => _taxVatNumberTooltip;
        set => SetProperty(ref _taxVatNumberTooltip, value);
    }

    public void SetTaxVatNumberValidation(EventHandler taxVatValueChangedHandler)
    {
        _taxVatValueChanged = taxVatValueChangedHandler;
        // The field starts empty, and both the internal SetValueChanged and the caller's handler
        // are attached to it.
        TaxVatNumber = new Validatable<string>
        {
            Value = string.Empty,
        };
        TaxVatNumber.ValueChanged += SetValueChanged;
        TaxVatNumber.ValueChanged += taxVatValueChangedHandler;
    }

    public void PopulateTaxVatNumberData(TaxNumberSetting taxNumberSetting, Account account, bool resetTaxVatNumber = true)
    {
        TaxNumberSetting = taxNumberSetting;
        if (resetTaxVatNumber)
        {
            TaxVatNumber.Value = account.TaxVat.Number;
        }

        // Checks the current field value, so with resetTaxVatNumber false a typed value is kept.
        if (string.IsNullOrWhiteSpace(TaxVatNumber.Value))
        {
            // A blank field is handled by setting: every setting except Mandatory marks the
            // account registered, clears the rules and records the value if it validates, while
            // Mandatory sets the opt-out flag, which clears the field.
            switch (taxNumberSetting)
            {
                case TaxNumberSetting.NotSet:
                case TaxNumberSetting.Plain:
                case TaxNumberSetting.ValidatedByExternalSource:
                case TaxNumberSetting.WithCheckDigit:
                    IsNotVatRegistered = false;
                    TaxVatNumber.ValidationRules.Clear();
                    if (TaxVatNumber.Validate())
                    {
                        TaxVatNumberValidValue = TaxVatNumber.Value;
                    }

                    break;
                case TaxNumberSetting.Mandatory:
                    IsNotVatRegistered = true;
                    break;
            }
        }
    }

    public void ValidateTaxNumberWithExistingRules(TaxNumberSetting taxNumberSetting)
    {
        TaxNumberSetting = taxNumberSetting;
        // The label is refreshed after the setting is stored, because SetVatLabel reads
        // TaxNumberSetting to decide on the asterisk.
        SetVatLabel();
        switch (taxNumberSetting)
        {
            case TaxNumberSetting.Mandatory:
            case TaxNumberSetting.WithCheckDigit:
                TaxVatNumber.ValidationRules.Clear();

                // A registered account gets a required rule and an opted-out one gets none. With
                // _isoThreeLetterCode "FRA", the message key is "TaxNumberRequired_FRA", falling
                // back to "TaxNumberRequired_DEFAULT".
                if (!IsNotVatRegistered)
                {
                    TaxVatNumber.AddRule(new RequiredValidationRule<string>
                    {
                        ValidationMessage = FiscalStatusTooltipHelper.GetCountrySpecificTranslationOrDefault($"TaxNumberRequired_{_isoThreeLetterCode}", Translator[$"TaxNumberRequired_{_isoThreeLetterCode}"], Translator["TaxNumberRequired_DEFAULT"]),
                    });
                }

                break;
            case TaxNumberSetting.Plain:
            case TaxNumberSetting.NotSet:
            case TaxNumberSetting.ValidatedByExternalSource:
                TaxVatNumber.ValidationRules.Clear();
                break;
        }

        // The valid value is recorded only when validation passes; otherwise the previous one is
        // kept.
        if (TaxVatNumber.Validate())
        {
            TaxVatNumberValidValue = TaxVatNumber.Value;
        }
    }

    public void ResetIsNotVatRegistered(TaxNumberSetting taxNumberSetting)
    {
        // Mandatory leaves the flag as it is. Any other setting turns it off, and the setter then
        // also fires the change handler.
        if (taxNumberSetting != TaxNumberSetting.Mandatory)
        {
            IsNotVatRegistered = false;
        }
    }

    public void SetTaxVatLabels(string isoThreeLetterCode)
    {
        // The code is stored first because all three label methods build their translation keys
        // from it.
        _isoThreeLetterCode = isoThreeLetterCode;
        SetVatRegistredLabel();
        SetVatLabel();
        SetTooltip();
    }

    public async Task ValidateTaxNumberWithoutExistingRules(Country selectedCountry, string countryIsoCodeThreeLetter)
    {
        if (selectedCountry == null)
        {
            return;
        }

        // An empty ISO code, a failed response or an empty response keeps the current
        // TaxNumberSetting.
        if (!countryIsoCodeThreeLetter.IsNullOrEmpty())
        {
            var taxVatNumberSettingsResponse = await _countriesRemoteService.GetFiscalStatus(countryIsoCodeThreeLetter);
            if (taxVatNumberSettingsResponse.IsSuccessful && taxVatNumberSettingsResponse.Data != null)
            {
                TaxNumberSetting = taxVatNumberSettingsResponse.Data.TaxNumberSetting;
            }
        }

        // When the setting is lenient, only the first rule is removed, so a rule left from an
        // earlier strict setting stops applying.
        if (TaxNumberSetting == TaxNumberSetting.NotSet || TaxNumberSetting == TaxNumberSetting.Plain || TaxNumberSetting == TaxNumberSetting.ValidatedByExternalSource)
        {
            var taxVatValidationRule = TaxVatNumber.ValidationRules.FirstOrDefault();
            if (taxVatValidationRule != null)
            {
                TaxVatNumber.RemoveRule(taxVatValidationRule);
            }
        }
    }

    public async Task ValidateTaxNumber(string countryIsoCode, string vatNumber, string stateId, int? fiscalStatusTypeId, string token = null)
    {
        // The remote check runs only when all four hold: non-empty number, strict setting,
        // registered account and validation not skipped. Example: WithCheckDigit, "123",
        // registered, not skipped → remote call; the same input under Plain → local rules.
        var isTaxVatNumberValidationValid = TaxNumberSetting is TaxNumberSetting.ValidatedByExternalSource or TaxNumberSetting.WithCheckDigit or TaxNumberSetting.Mandatory;
        var addValidationNeeded = !string.IsNullOrEmpty(vatNumber) && isTaxVatNumberValidationValid && !IsNotVatRegistered && !SkipTaxNumberValidation;
        if (addValidationNeeded)
        {
            var taxNumberValidationRequest = BuildTaxNumberValidationRequest(countryIsoCode, vatNumber, stateId, fiscalStatusTypeId);

            using (LoadingWorker.Loading())
            {
                var taxNumberValidationResponse = await _accountFinancialsRemoteService.ValidateTaxNumber(token, taxNumberValidationRequest);

                // An unsuccessful response changes nothing: rules and the valid value stay as they
                // were.
                if (taxNumberValidationResponse.IsSuccessful)
                {
                    if (!taxNumberValidationResponse.Data.IsValid)
                    {
                        // A rejected number replaces all rules with one failing rule that carries
                        // the translated message, and the field is marked dirty.
                        TaxVatNumber.ValidationRules.Clear();
                        TaxVatNumber.AddRule(new TaxVatNumberValidationRule
                        {
                            IsTaxVatNumberValid = false,
                            ValidationMessage = GetTranslatedValidationMessage(taxNumberValidationResponse.Data.ErrorCode, countryIsoCode),
                        });

                        TaxVatNumber.IsDirty = true;
                    }
                    else
                    {
                        // An accepted number has its first rule removed and is recorded as the
                        // valid value.
                        var taxVatValidationRule = TaxVatNumber.ValidationRules.FirstOrDefault();
                        TaxVatNumber.RemoveRule(taxVatValidationRule);
                        TaxVatNumberValidValue = TaxVatNumber.Value;
                    }
                }
            }
        }
        else
        {
            // The local path also covers an empty number, an opted-out account and skipped
            // validation.
            ValidateTaxNumberWithExistingRules(TaxNumberSetting);
        }
    }

    private bool CheckValidationNeeded(string taxNumber)
    {
        // Returns true only for an empty number under a setting other than WithCheckDigit, except
        // for Mandatory with a registered account. Examples: "" with Plain → true; "" with
        // Mandatory, opted out → true; "" with Mandatory, registered → false; any non-empty number
        // → false.
        if (!(string.IsNullOrEmpty(taxNumber) && TaxNumberSetting != TaxNumberSetting.WithCheckDigit) || TaxNumberSetting == TaxNumberSetting.Mandatory && !IsNotVatRegistered)
        {
            return false;
        }

        return true;
    }

    private TaxNumberValidationRequest BuildTaxNumberValidationRequest(string countryIso, string vatNumber, string stateId, int? fiscalStatusTypeId)
    {
        return new TaxNumberValidationRequest
        {
            CountryIsoCode = countryIso,
            VatNumber = vatNumber,
            StateId = stateId,
            FiscalStatusTypeId = fiscalStatusTypeId,
        };
    }

    private void SetVatRegistredLabel() => TaxVatRegistredLabel = FiscalStatusTooltipHelper.GetCountrySpecificTranslationOrDefault($"TaxNumberRegistered_{_isoThreeLetterCode}", Translator[$"TaxNumberRegistered_{_isoThreeLetterCode}"], Translator["TaxNumberRegistered_DEFAULT"]);

    private void SetVatLabel()
    {
        TaxVatNumberLabel = FiscalStatusTooltipHelper.GetCountrySpecificTranslationOrDefault($"TaxNumberLabel_{_isoThreeLetterCode}", Translator[$"TaxNumberLabel_{_isoThreeLetterCode}"], Translator["TaxNumberLabel_DEFAULT"]);
        // The label gets an asterisk only under the strict settings WithCheckDigit and Mandatory.
        if (TaxNumberSetting is TaxNumberSetting.WithCheckDigit or TaxNumberSetting.Mandatory)
        {
            TaxVatNumberLabel += "*";
        }
    }

    /// <summary>
    /// The message for the service's error code comes first, for example "X" → key
    /// "TaxNumberError_X", used when FiscalStatusTooltipHelper.ValidateTranslation accepts it.
    /// Otherwise the message keyed by the countryIsoCode parameter is used, then the default.
    /// </summary>
    private string GetTranslatedValidationMessage(string errorCode, string countryIsoCode)
    {
        var errorTranslationKey = $"TaxNumberError_{errorCode}";
        var errorTranslationValue = Translator[errorTranslationKey];

        if (FiscalStatusTooltipHelper.ValidateTranslation(errorTranslationKey, errorTranslationValue))
        {
            return errorTranslationValue;
        }

        return FiscalStatusTooltipHelper.GetCountrySpecificTranslationOrDefault($"TaxNumberError_{countryIsoCode}", Translator[$"TaxNumberError_{countryIsoCode}"], Translator["TaxNumberError_DEFAULT"]);
    }

    private void SetTooltip()
        => TaxVatNumberTooltip = FiscalStatusTooltipHelper.GetCountrySpecificTranslationOrDefault($"TaxNumberPlaceholder_{_isoThreeLetterCode}", Translator[$"TaxNumberPlaceholder_{_isoThreeLetterCode}"], Translator["TaxNumberPlaceholder_DEFAULT"]);

    private void ClearTaxVatNumber()
    {
        // The new instance has no rules; the handlers are moved over from the old instance, so
        // later edits still raise the stored handler and SetValueChanged.
        TaxVatNumber.ValueChanged -= SetValueChanged;
        TaxVatNumber.ValueChanged -= _taxVatValueChanged;
        TaxVatNumber = new Validatable<string>
        {
            Value = string.Empty,
        };
        TaxVatNumber.ValueChanged += SetValueChanged;
        TaxVatNumber.ValueChanged += _taxVatValueChanged;
        // Matches the valid value to the cleared, empty field.
        TaxVatNumberValidValue = TaxVatNumber.Value;
    }

    private void SetValueChanged(object sender, EventArgs e)
    {
        // Edits are validated only when CheckValidationNeeded allows it, and the value is recorded
        // only if it passes.
        if (CheckValidationNeeded(TaxVatNumber.Value) && TaxVatNumber.Validate())
        {
            TaxVatNumberValidValue = TaxVatNumber.Value;
        }
    }

    /// <summary>
    /// Detaches both handlers from the current field; ClearTaxVatNumber already moved them off any
    /// field it replaced.
    /// </summary>
    public void Destroy()
    {
        TaxVatNumber.ValueChanged -= _taxVatValueChanged;
        TaxVatNumber.ValueChanged -= SetValueChanged;
    }
}
