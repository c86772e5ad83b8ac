/*
 * Keeps a primary and a secondary phone number, each a Validatable<string> paired with a Country,
 * for a form that edits them. SetPhonePrimary and SetPhoneSecondary choose each number's country
 * and can load and validate a stored number. ValidatePhoneNumber sends a number to the remote
 * phone service and writes the formatted result back into the field. The field's ValueChanged
 * handler and the remote result both update IsValid, and IsPhoneNumberUpdating tells them apart.
 * The callback from SetGeneralValidationAction runs after each such change, and Destroy unhooks
 * the handlers and clears the state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.PhoneNumbers;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Core.Managers.Managers;

public sealed class PhoneNumberManager : BaseManager, IPhoneNumberManager
{
    private readonly IPhoneNumbersRemoteService _phoneNumbersRemoteService;
    private readonly ICountriesRemoteService _countriesRemoteService;
    /// <summary>
    /// Stays true only while setPhoneValue writes a formatted number back, so that
    /// OnPhoneValueChanged does not mark that write as invalid.
    /// </summary>
    private bool _isPhoneNumberUpdating;
    private Action _generalValidationAction;
    private Country _phonePrimaryCountry;
    private Country _phoneSecondaryCountry;
    public string InitialPhonePrimary { get; set; }

    public string InitialPhoneSecondary { get; set; }

    private Validatable<string> _phonePrimary = new Validatable<string>();
    private Validatable<string> _phoneSecondary = new Validatable<string>();

    public bool InitialPhonePrimaryHasChanged => PhonePrimary?.Value != InitialPhonePrimary;

    public bool InitialPhoneSecondaryHasChanged => PhoneSecondary?.Value != InitialPhoneSecondary;

    public bool InitialPhoneValuesHasChanged => InitialPhonePrimaryHasChanged || InitialPhoneSecondaryHasChanged;

    /// <summary>
    /// The primary must be valid, and the secondary must pass CheckSecondPhoneNumberValidity, which
    /// receives the secondary's value and its current IsValid flag.
    /// </summary>
    public bool PhoneNumbersAreValid => PhonePrimary.IsValid && PhoneSecondary.Value.CheckSecondPhoneNumberValidity(PhoneSecondary.IsValid);

    /// <summary>
    /// A null secondary field counts as valid here, unlike in PhoneNumbersAreValid.
    /// </summary>
    public bool IsSecondaryPhoneNumberValid => PhoneSecondary is null || PhoneSecondary.Value.CheckSecondPhoneNumberValidity(PhoneSecondary.IsValid);

    public bool IsPhoneNumberUpdating { get => _isPhoneNumberUpdating; set => SetProperty(ref _isPhoneNumberUpdating, value); }

    public Validatable<string> PhonePrimary { get => _phonePrimary; set => SetProperty(ref _phonePrimary, value); }

    public Validatable<string> PhoneSecondary { get => _phoneSecondary; set => SetProperty(ref _phoneSecondary, value); }

    public Country PhonePrimaryCountry { get => _phonePrimaryCountry; set => SetProperty(ref _phonePrimaryCountry, value); }

    public Country PhoneSecondaryCountry { get => _phoneSecondaryCountry; set => SetProperty(ref _phoneSecondaryCountry, value); }

    public bool IsPrimaryPhoneCountryManuallySelected { get; set; }

    public bool IsSecondaryPhoneCountryManuallySelected { get; set; }

    public PhoneNumberManager(ITranslator translator, IToastService toastService, IPhoneNumbersRemoteService phoneNumbersRemoteService, ICountriesRemoteService countriesRemoteService) : base(translator, toastService)
    {
        _phoneNumbersRemoteService = phoneNumbersRemoteService;
        _countriesRemoteService = countriesRemoteService;

        // Only the primary number is required. The secondary starts with IsValid true, so an
        // untouched empty secondary does not block the form.
        PhonePrimary.AddRules(new RequiredValidationRule<string> { ValidationMessage = Translator[StringTable.CachedString91()] });
        PhonePrimary.ValueChanged += OnPhoneValueChanged;
        PhoneSecondary.ValueChanged += OnPhoneValueChanged;
        PhoneSecondary.IsValid = true;
    }
    public void SetGeneralValidationAction(Action action) => _generalValidationAction = action;
    public Task ValidatePhonePrimaryNumber(string phonePrimaryValue) => ValidatePhoneNumber(phonePrimaryValue, PhonePrimaryCountry, PhonePrimary);

    public Task ValidatePhoneSecondaryNumber(string phoneSecondaryValue) => ValidatePhoneNumber(phoneSecondaryValue, PhoneSecondaryCountry, PhoneSecondary);

    #region Set Numbers

    /// <summary>
    /// Picks the primary country by trying these sources in order: the phone's own ISO code, the
    /// setPrimaryPhoneValue rule, the contact country, the address country, an IP lookup, and
    /// finally the first country in the list. It returns a number only when setInitialPhone is set
    /// and a country was found on the phone path.
    /// </summary>
    public async Task<string> SetPhonePrimary(PhoneNumber contactPhone, string contactCountryISOCode, string addressCountryISOCode, IList<Country> countries, bool setInitialPhone = false, CancellationToken cancellationToken = default)
    {
        if (contactPhone is not null)
        {
            PhonePrimaryCountry = countries.FirstOrDefault(x => x.IsoCodeThreeLetter == contactPhone.CountryIsoCode);

            // The phone's ISO code matched no country, so the choice falls to the rule based on
            // the dial code in the number.
            if (PhonePrimaryCountry is null)
            {
                setPrimaryPhoneValue(contactPhone, contactCountryISOCode, countries);
            }

            // When a country is found but setInitialPhone is false, the method goes on, but every
            // later step is skipped because the country is already set, and it returns null.
            if (PhonePrimaryCountry is not null && setInitialPhone)
            {
                return await setInitialValuesAndValidateAsync(contactPhone, cancellationToken);
            }
        }

        if (PhonePrimaryCountry is null && contactCountryISOCode is not null)
        {
            PhonePrimaryCountry = countries.FirstOrDefault(o => o.IsoCodeThreeLetter == contactCountryISOCode);
        }

        if (PhonePrimaryCountry is null && addressCountryISOCode is not null)
        {
            PhonePrimaryCountry = countries.FirstOrDefault(o => o.IsoCodeThreeLetter == addressCountryISOCode);
        }

        if (PhonePrimaryCountry is null)
        {
            await setCountryFromIp(countries, cancellationToken);
        }

        // If the IP lookup fails or matches nothing, the first country in the list is used. An
        // empty list leaves the country null.
        PhonePrimaryCountry ??= countries.FirstOrDefault();

        return null;
    }

    public async Task<string> SetPhoneSecondary(PhoneNumber contactPhone, IList<Country> countries, bool setInitialPhone = false, CancellationToken cancellationToken = default)
    {
        // With no usable ISO code on the phone, the secondary country simply follows the primary
        // country chosen earlier, so SetPhonePrimary should run first.
        if (contactPhone is not null && !string.IsNullOrWhiteSpace(contactPhone.CountryIsoCode))
        {
            PhoneSecondaryCountry = countries.FirstOrDefault(o => o.IsoCodeThreeLetter == contactPhone.CountryIsoCode);
        }
        else
        {
            PhoneSecondaryCountry = PhonePrimaryCountry;
        }
        if (PhoneSecondaryCountry is not null && setInitialPhone)
        {
            // The number is stored with its dial code, and the dial code is stripped before the
            // value is put into the field.
            string phone = contactPhone?.TelephoneNumber.GetPhoneWithoutDialCode(PhoneSecondaryCountry.DialCode);

            if (!string.IsNullOrWhiteSpace(phone))
            {
                PhoneSecondary.Value = phone;
                string validationResult = await ValidatePhoneNumber(PhoneSecondary.Value, PhoneSecondaryCountry,
                    PhoneSecondary);

                if (validationResult is not null)
                {
                    return validationResult;
                }
            }
        }

        return null;
    }
    #endregion
    /// <summary>
    /// Clears the callback and the countries and detaches both ValueChanged handlers before nulling
    /// the values, so clearing the values does not raise OnPhoneValueChanged.
    /// </summary>
    public void Destroy()
    {
        base.Destroy();
        _generalValidationAction = null;
        PhonePrimaryCountry = null;
        PhoneSecondaryCountry = null;
        if (PhonePrimary is not null)
        {
            PhonePrimary.ValueChanged -= OnPhoneValueChanged;
            PhonePrimary.Value = null;
        }

        if (PhoneSecondary is not null)
        {
            PhoneSecondary.ValueChanged -= OnPhoneValueChanged;
            PhoneSecondary.Value = null;
        }
    }

    /// <summary>
    /// Returns the formatted number when the remote service reports the number as valid. Otherwise
    /// it returns null and records the error state on the field.
    /// </summary>
    public async Task<string> ValidatePhoneNumber(string phoneValue, Country country, Validatable<string> phoneNumber, CancellationToken cancellationToken = default, bool? isPrimaryPhone = null, bool ? showLoader = false)
    {
        // Without a dial code the number cannot be checked. When isPrimaryPhone is not given, the
        // primary case is detected by reference equality with the backing primary field.
        if (country?.DialCode is null)
        {
            setErrorCustomMessage(phoneNumber, phoneValue, country, isPrimaryPhone ?? phoneNumber == _phonePrimary);

            return null;
        }

        // The remote call is made only if digits remain once the dial code is removed. For
        // example, a value of "+1" with dial code "+1" becomes empty and takes the error path,
        // while "+15551234" leaves "5551234" and is sent.
        if (!string.IsNullOrWhiteSpace(phoneValue?.Replace(country.DialCode, string.Empty)))
        {
            using IDisposable loading = showLoader.HasValue && showLoader.Value ? LoadingWorker.Loading(true) : LoadingWorker.Busy();

            ResponseData<FormattedPhoneNumber> validationResponse = await ProcessRequest(() => _phoneNumbersRemoteService.ValidatePhoneNumber(phoneValue, country.IsoCodeThreeLetter, cancellationToken));

            return setPhoneValue(validationResponse, phoneNumber);
        }
        
            setErrorCustomMessage(phoneNumber, phoneValue, country, isPrimaryPhone ?? phoneNumber == _phonePrimary);
        

        return null;
    }
    #region Setters
    /// <summary>
    /// Moves a phone country along with a changed form country, but only for a phone whose country
    /// still equals the previous selection and was not picked by hand.
    /// </summary>
    public void SetUpPhoneCountriesBasedOnSelectedCountry(Country selectedCountry, Country countryValue)
    {
        if (PhonePrimaryCountry is not null && PhonePrimaryCountry == selectedCountry &&
            !IsPrimaryPhoneCountryManuallySelected)
        {
            PhonePrimaryCountry = countryValue;
        }

        if (PhoneSecondaryCountry is not null && PhoneSecondaryCountry == selectedCountry &&
            !IsSecondaryPhoneCountryManuallySelected)
        {
            PhoneSecondaryCountry = countryValue;
        }
    }

    /// <summary>
    /// Applies the new country only to fields that are still empty and whose country was not picked
    /// by hand, so entered numbers keep their country.
    /// </summary>
    public void SetUpPhoneCountriesBasedOnSelectedCountry(Country countryValue)
    {
        if (string.IsNullOrWhiteSpace(PhoneSecondary.Value) && !IsSecondaryPhoneCountryManuallySelected)
        {
            PhoneSecondaryCountry = countryValue;
        }

        if (string.IsNullOrWhiteSpace(PhonePrimary.Value) && !IsPrimaryPhoneCountryManuallySelected)
        {
            PhonePrimaryCountry = countryValue;
        }
    }
    #endregion

    public void RemovePrimaryPhoneNumberValidation()
    {
        // Removes every rule, including the required rule added in the constructor, and then
        // validates again so the field's state reflects the empty rule set.
        PhonePrimary.ValidationRules.Clear();
        PhonePrimary.Validate();
    }

    private string setPhoneValue(ResponseData<FormattedPhoneNumber> validationResponse, Validatable<string> phoneNumber)
    {
        // When the request fails, the field is left unchanged and null is returned.
        if (validationResponse.IsSuccessful)
        {
            phoneNumber.IsValid = validationResponse.Data.IsValid;

            if (phoneNumber.IsValid)
            {
                // The flag wraps the write so the ValueChanged event it raises keeps IsValid as
                // set from the response.
                IsPhoneNumberUpdating = true;
                phoneNumber.Value = validationResponse.Data.FormattedNumber;
                IsPhoneNumberUpdating = false;
            }

            // Marks the field dirty and sets its error list so the result is shown, then lets the
            // form validate again.
            phoneNumber.IsDirty = true;
            phoneNumber.Errors = new List<string> { Translator[StringTable.CachedString97()] };
            _generalValidationAction?.Invoke();
        }

        return validationResponse.IsSuccessful && validationResponse.Data.IsValid
            ? validationResponse.Data.FormattedNumber
            : null;
    }

    /// <summary>
    /// For the primary number the field is forced invalid and given an error. For the secondary
    /// number the field's own rules decide the outcome.
    /// </summary>
    private void setErrorCustomMessage(Validatable<string> phoneNumber, string phoneValue, Country country, bool isPrimaryPhone)
    {
        if (isPrimaryPhone)
        {
            phoneNumber.IsValid = false;
            // The error is shown once any value exists or the country has no dial code; a null
            // value with a known dial code stays quiet.
            phoneNumber.IsDirty = phoneValue != null || country?.DialCode is null;
            phoneNumber.Errors = new List<string> { Translator[StringTable.CachedString97()] };
        }
        else
        {
            // The secondary field is marked dirty only when the dial code is missing, so an empty
            // secondary with a valid country shows no error.
            phoneNumber.IsDirty = country?.DialCode is null;
            phoneNumber.Validate();
        }

        _generalValidationAction?.Invoke();
    }

    private void OnPhoneValueChanged(object sender, EventArgs e)
    {
        // Any edit by the user means the last remote result no longer applies, so the field is
        // invalid until it is validated again.
        if (!IsPhoneNumberUpdating && sender is Validatable<string> phoneNumber)
        {
            phoneNumber.IsValid = false;
        }

        _generalValidationAction?.Invoke();
    }

    private async Task<string> setInitialValuesAndValidateAsync(PhoneNumber contactPhone, CancellationToken cancellationToken = default)
    {
        // The method returns the stripped number, or the formatted number when the remote service
        // accepts it. It returns null if nothing remains after stripping the dial code.
        string initialPhone = contactPhone?.TelephoneNumber.GetPhoneWithoutDialCode(PhonePrimaryCountry.DialCode);
        string result = null;

        if (!string.IsNullOrWhiteSpace(initialPhone))
        {
            result = initialPhone;
            // The value is loaded through InitValue and then validated with no visible loader.
            PhonePrimary.InitValue(initialPhone);
            string validationResult = await ValidatePhoneNumber(PhonePrimary.Value, PhonePrimaryCountry, PhonePrimary, cancellationToken, showLoader:false);

            if (validationResult is not null)
            {
                result = validationResult;
            }
        }

        return result;
    }

    private async Task setCountryFromIp(IList<Country> countries, CancellationToken cancellationToken = default)
    {
        // ProcessRequest wraps the remote call. Only a successful response with data changes the
        // country, and a code that matches nothing sets it back to null.
        ResponseData<CountryFromIp> ipResponse = await ProcessRequest(() => _countriesRemoteService.GetCountryFromIp(cancellationToken));

        if (ipResponse.IsSuccessful && ipResponse.Data is not null)
        {
            PhonePrimaryCountry = countries.FirstOrDefault(o => o.IsoCodeThreeLetter == ipResponse.Data.IsoCodeThreeLetter);
        }
    }

    private void setPrimaryPhoneValue(PhoneNumber contactPhone, string contactCountryISOCode, IList<Country> countries)
    {
        // If the number is not empty, the country named by the string-table code exists in the
        // list, and the number contains that country's dial code, that country is used. Otherwise
        // the contact country is used, which may be null.
        PhonePrimaryCountry = !string.IsNullOrEmpty(contactPhone.TelephoneNumber)
                              && countries.FirstOrDefault(x => x.IsoCodeThreeLetter == StringTable.CachedString146()) is Country country
                              && contactPhone.TelephoneNumber.Contains(country.DialCode)
                                  ? country
                                  : countries.FirstOrDefault(x => x.IsoCodeThreeLetter == contactCountryISOCode);
    }

}
