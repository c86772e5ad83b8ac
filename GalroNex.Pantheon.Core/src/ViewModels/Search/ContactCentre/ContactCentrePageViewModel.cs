/*
 * Backs a form for sending an enquiry to one centre, holding validated first name, last name,
 * email, message and a primary phone number whose country comes from a picker.
 * InitializeAwareAsync takes the centre and a reload flag from the navigation parameters and
 * decides whether the user is a guest; OnNavigatedToAsync reads that state, so it must run
 * afterwards. It loads countries, the signed-in user's contact and the phone number, and can
 * reload the centre. Every field change re-evaluates the submit command. A successful submit sets
 * a flag that stops the leave-confirmation popup, and CanPreloadDeeplinkData can fill the centre
 * from a deep link's centre number.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Resources;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using Xamarin.CommunityToolkit.ObjectModel;

namespace GalroNex.Pantheon.Core.ViewModels.Search.ContactCentre
{
  public sealed class ContactCentrePageViewModel : BaseViewModel, IDeepLinkAware
  {
    #region -- Private fields --
    private readonly IAuthService _authService;
    private readonly ICentreRemoteService _centreRemoteService;
    private readonly IContactRemoteService _contactRemoteService;
    private readonly ICountryManager _countryManager;
    private readonly ICompanyPickerService _companyPickerService;
    private string _centreName;
    /// <summary>
    /// True when the user is not authenticated or there is no UserContext; guests skip the contact
    /// load and the name and email prefill.
    /// </summary>
    private bool _isGuest;
    /// <summary>
    /// Set only after a successful submit, so the back navigation that follows it is not blocked by
    /// the unsent-changes prompt.
    /// </summary>
    private bool _hasEnquirySentSuccessfully;
    /// <summary>
    /// Taken from the ReloadCentre parameter; when true, LoadCentre is passed to ProcessRequests as
    /// a secondary request.
    /// </summary>
    private bool _shouldReloadCentre;
    private Validatable<string> _firstName;
    private Validatable<string> _lastName;
    private Validatable<string> _email;
    private Validatable<string> _message;
    #endregion

    #region -- Constructor --
    public ContactCentrePageViewModel(
      IBaseService baseService,
      IAuthService authService,
      ICentreRemoteService centreRemoteService,
      IContactRemoteService contactRemoteService,
      IUiConfigurationRemoteService uiConfigurationRemoteService,
      ICountryManager countryManager,
      IPhoneNumberManager phoneNumberManager,
      ICompanyPickerService companyPickerService) : base(baseService, null)
    {
      _authService = authService;
      _centreRemoteService = centreRemoteService;
      _contactRemoteService = contactRemoteService;
      _countryManager = countryManager;
      PhoneNumberManager = phoneNumberManager;
      _companyPickerService = companyPickerService;

      _countryManager.Init(this);
      PhoneNumberManager.Init(this);
      // Phone validation happens inside the manager, so this callback is the only way its result
      // re-evaluates whether submit can run.
      PhoneNumberManager.SetGeneralValidationAction(OnGeneralValidation);

      Email = new Validatable<string>();
      // The email regex comes from the remote UI configuration, and the required rule makes an
      // empty email invalid as well.
      Email.AddRule(new EmailValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.EmailRegex)
      {
        ValidationMessage = Translator[StringResources.Validation_InvalidEmail]
      });
      Email.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[StringResources.Validation_RequiredField] });
      // All four fields share this handler, whatever its name, so a change to any of them
      // re-evaluates SubmitContactCommand.CanExecute.
      Email.ValueChanged += OnEmailUpdated;

      Message = new Validatable<string>();
      Message.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[StringResources.Validation_RequiredField] });
      Message.ValueChanged += OnEmailUpdated;

      FirstName = new Validatable<string>();
      FirstName.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[StringResources.Validation_FirstNameRequired] });
      FirstName.ValueChanged += OnEmailUpdated;

      LastName = new Validatable<string>();
      LastName.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[StringResources.Validation_LastNameRequired] });
      LastName.ValueChanged += OnEmailUpdated;

      // The phone validation command runs only for a non-empty string argument, as
      // CanValidatePhoneNumber checks.
      ValidatePhoneNumberCommand = new CustomAsyncCommand<string>(ValidatePhoneNumberAsync, CanValidatePhoneNumber, null, false, false);
      PhoneCountryPickerCommand = new CustomAsyncCommand(SelectPhoneCountryAsync, () => CanPickPhoneCountry, null, false, false);
      SubmitContactCommand = new CustomAsyncCommand(SubmitContactAsync, () => CanSubmitContact, null, false, false);
    }
    #endregion

    #region -- Public properties --
    public IPhoneNumberManager PhoneNumberManager { get; }

    public IAsyncCommand SubmitContactCommand { get; set; }

    public IAsyncCommand<string> ValidatePhoneNumberCommand { get; }

    public ICommand PhoneCountryPickerCommand { get; }

    public string CentreName
    {
      get => _centreName;
      set => SetProperty(ref _centreName, value);
    }

    public Validatable<string> FirstName
    {
      get => _firstName;
      set => SetProperty(ref _firstName, value);
    }

    public Validatable<string> LastName
    {
      get => _lastName;
      set => SetProperty(ref _lastName, value);
    }

    public Validatable<string> Email
    {
      get => _email;
      set => SetProperty(ref _email, value);
    }

    public Validatable<string> Message
    {
      get => _message;
      set => SetProperty(ref _message, value);
    }

    /// <summary>
    /// Null while no centre is known; formatting needs the loaded country list, so the view is
    /// notified again after the loads finish.
    /// </summary>
    public string Location => _centre?.Address.ToFullAddressString(_countryManager.Countries);
    #endregion

    #region -- Overrides --
    public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
    {
      await base.InitializeAwareAsync(navigationParameters);

      ShowLoader(false);

      // When this parameter is absent, _centre keeps any value CanPreloadDeeplinkData already set.
      if (navigationParameters.TryGetValue(NavigationParameterKeys.Centre, out Models.Models.Centres.Centre centre))
        _centre = centre;

      navigationParameters.TryGetValue(NavigationParameterKeys.ReloadCentre, out _shouldReloadCentre);

      _isGuest = !_authService.IsAuthenticated || UserContext == null;

      DefaultHandling();
    }

    public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
    {
      await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

      // Returning from a pushed page keeps the form as it was and skips every reload.
      if (navigationParameters.NavigationMode == NavigationMode.Back)
        return;

      var requests = new List<Func<Task<ResponseData>>>
      {
        () => LoadCountries(cancellationToken),
        () => LoadPhoneNumber(cancellationToken)
      };

      // Inserting at index 1 places LoadContact between countries and phone number in the list;
      // LoadPhoneNumber reads _contact and the country list, so the phone number can only be
      // prefilled once both have loaded.
      if (!_isGuest && UserContext.IsCompanySetupCompleted)
        requests.Insert(1, () => LoadContact(cancellationToken));

      var secondaryRequests = _shouldReloadCentre
        ? new List<Func<Task<ResponseData>>> { () => LoadCentre(cancellationToken) }
        : null;

      await ProcessRequests(requests, secondaryRequests, true, true, false, null);
      // Raised after the requests because the country list and possibly the centre have changed.
      OnPropertyChanged(nameof(Location));

      if (!_isGuest)
      {
        // Null when the contact was not loaded; the names come from UserContext instead of the
        // contact.
        Email.Value = _contact?.EmailAddress;
        FirstName.Value = UserContext.PersonalName.FirstName;
        LastName.Value = UserContext.PersonalName.LastName;
      }
    }

    public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
    {
      var hasUnsentChanges = false;

      // Only back and tab-selection navigation are checked, and never after the enquiry has been
      // sent.
      if ((navigationParameters.NavigationMode == NavigationMode.Back || navigationParameters.NavigationMode == NavigationMode.TabSelection) &&
          !_hasEnquirySentSuccessfully)
      {
        // A field counts as changed when it holds a valid value that differs from the contact's.
        // With no contact, the null-conditional comparison gives null, which differs from any
        // value, so every valid field counts. Example: contact first name "Ann" and field "Ann" is
        // unchanged, but "Anna" is changed. The phone is compared after removing the selected
        // country's dial code, and any valid message counts.
        hasUnsentChanges =
          (FirstName.Value.IsValid() && _contact?.PersonalName.FirstName != FirstName.Value) ||
          (LastName.Value.IsValid() && _contact?.PersonalName.LastName != LastName.Value) ||
          (PhoneNumberManager.PhonePrimary.IsValid &&
           _contact?.PrimaryPhoneNumber?.TelephoneNumber.GetPhoneWithoutDialCode(PhoneNumberManager.PhonePrimaryCountry.DialCode) != PhoneNumberManager.PhonePrimary.Value) ||
          (Email.Value.IsValid() && _contact?.EmailAddress != Email.Value) ||
          Message.Value.IsValid();
      }

      if (hasUnsentChanges)
      {
        var parameters = new NavigationParameters
        {
          [NavigationParameterKeys.Message] = Translator[StringResources.Enquiry_LeaveConfirmationMessage]
        };

        // The popup's boolean result decides whether the navigation goes ahead.
        return await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(parameters);
      }

      return await base.CanNavigateFromAsync(navigationParameters);
    }

    public async Task<bool> CanPreloadDeeplinkData(INavigationParameters navigationParameters)
    {
      // The centre number arrives as a string and must parse as an int, otherwise the preload
      // reports false.
      if (navigationParameters.TryGetValue("CentreNumber", out string centreNumberAsString) &&
          int.TryParse(centreNumberAsString, out int centreNumber))
      {
        var centreDetailResponse = await _centreRemoteService.GetCentreByCentreNumber(centreNumber);

        // Both a successful response and non-null data are required before _centre is replaced.
        if (centreDetailResponse.IsSuccessful && centreDetailResponse.Data != null)
        {
          _centre = centreDetailResponse.Data;

          return true;
        }
      }

      return false;
    }
    #endregion

    #region -- Private helpers --
    private Models.Models.Centres.Centre _centre;
    private Contact _contact;

    private bool CanPickPhoneCountry => !IsBusy;

    /// <summary>
    /// Submit is enabled only while not busy and while every field and the phone country pass
    /// validation.
    /// </summary>
    private bool CanSubmitContact => !IsBusy && IsValid();

    /// <summary>
    /// A non-string argument casts to null and so disables the command, just as an empty string
    /// does.
    /// </summary>
    private bool CanValidatePhoneNumber(object phoneNumber) => !string.IsNullOrEmpty(phoneNumber as string);

    private void OnEmailUpdated(object sender, EventArgs e) => SubmitContactCommand.RaiseCanExecuteChanged();

    private void OnGeneralValidation() => SubmitContactCommand.RaiseCanExecuteChanged();

    /// <summary>
    /// The phone country is required because RequestEnquiry reads its DialCode.
    /// </summary>
    private bool IsValid() =>
      FirstName.IsValid && LastName.IsValid && Email.IsValid && PhoneNumberManager.PhonePrimary.IsValid && Message.IsValid && PhoneNumberManager.PhonePrimaryCountry != null;

    private async Task SubmitContactAsync()
    {
      // Checked again because the command can be executed without its CanExecute being consulted.
      if (!IsValid())
        return;

      ShowLoader();

      var response = await ProcessRequest(RequestEnquiry);

      HideLoader(false);

      if (response.IsSuccessful)
      {
        // Set before NavigateBackAsync so CanNavigateFromAsync does not show the leave prompt for
        // a form that has been sent.
        _hasEnquirySentSuccessfully = true;
        await NavigationService.NavigateBackAsync();
        ToastService.Success(null, Translator[StringResources.Enquiry_ToastEnquirySuccessfully]);
      }
    }

    private async Task ValidatePhoneNumberAsync(string phoneNumber)
    {
      await PhoneNumberManager.ValidatePhonePrimaryNumber(phoneNumber);
    }

    private async Task SelectPhoneCountryAsync()
    {
      // The picker runs this command with the chosen country.
      var countrySelectedCommand = new CustomAsyncCommand<Country>(PopulateCountryCurrencyDefaultAsync);
      await _companyPickerService.SelectCountry(_countryManager, PhoneNumberManager.PhonePrimaryCountry, countrySelectedCommand, true, false, false);
    }

    private Task PopulateCountryCurrencyDefaultAsync(Country country)
    {
      PhoneNumberManager.PhonePrimaryCountry = country;
      // The current number is revalidated because its validity depends on the selected country.
      ValidatePhoneNumberCommand.Execute(PhoneNumberManager.PhonePrimary.Value);
      return Task.CompletedTask;
    }

    private async Task<ResponseData> RequestEnquiry()
    {
      // Requires _centre to be set; the preferred appointment time is the current UTC time and the
      // product of interest is Unknown.
      var response = await _centreRemoteService.SubmitEnquiry(
                        centreNumber: _centre.CentreNumber,
                        enquiry: new Enquiry
                        {
                          RequestType = ContactRequestType.Enquiry,
                          Email = Email.Value,
                          FirstName = FirstName.Value,
                          LastName = LastName.Value,
                          MessageText = Message.Value,
                          Phone = PhoneNumberManager.PhonePrimary.Value,
                          PhoneDialingCode = PhoneNumberManager.PhonePrimaryCountry.DialCode,
                          PreferredApptDateTime = DateTime.UtcNow,
                          ProductOfInterest = ContactWorkspaceTypes.Unknown
                        });

      return response;
    }

    private async Task<ResponseData> LoadCountries(CancellationToken cancellationToken = default)
    {
      var countriesResponse = await _countryManager.LoadCountries(cancellationToken);
      return countriesResponse;
    }

    private async Task<ResponseData> LoadContact(CancellationToken cancellationToken = default)
    {
      var contactResult = await _contactRemoteService.GetMyContact(cancellationToken);

      // _contact is assigned only on success, so a failed load leaves it null and the later
      // null-conditional reads give null.
      if (contactResult != null && contactResult.IsSuccessful)
      {
        _contact = contactResult.Data;
        Email.Value = _contact.EmailAddress;
      }

      return contactResult;
    }

    private async Task<ResponseData> LoadPhoneNumber(CancellationToken cancellationToken = default)
    {
      // With no contact, null phone and country ISO values are passed, and the manager decides the
      // default.
      await PhoneNumberManager.SetPhonePrimary(
        _contact?.PrimaryPhoneNumber,
        _contact?.Address.CountryIsoCode,
        null,
        _countryManager.Countries,
        true,
        cancellationToken);

      // A fixed 200 response with an empty message is returned whatever the manager did.
      return new ResponseData(200, string.Empty);
    }
    #endregion

    #region -- Public methods --

    /// <summary>
    /// Called from InitializeAwareAsync and after a successful LoadCentre. It blanks the address's
    /// country fields, then updates the name and location on the main thread without awaiting the
    /// update.
    /// </summary>
    private void DefaultHandling()
    {
      if (_centre != null)
      {
        if (_centre.Address != null)
        {
          _centre.Address.Country = string.Empty;
          _centre.Address.CountryIsoCode = string.Empty;
        }
        _ = DeviceExtensions.InvokeOnMainThreadAsync(() =>
        {
          CentreName = _centre.Name;
          OnPropertyChanged("CentreName");
          OnPropertyChanged(nameof(Location));
        });
      }
    }

    private async Task<ResponseData> LoadCentre(CancellationToken cancellationToken = default)
    {
      // Reads the number of the current _centre, so a centre must already be known before a
      // reload.
      var centreDetailResponse = await _centreRemoteService.GetCentreByCentreNumber(_centre.CentreNumber, cancellationToken);
      // On failure the previous _centre stays in place and the response is passed back unchanged.
      if (centreDetailResponse.IsSuccessful)
      {
        _centre = centreDetailResponse.Data;
        DefaultHandling();
      }

      return centreDetailResponse;
    }

    public override void Destroy()
    {
      base.Destroy();
      // Removes the four handlers added in the constructor before both managers are destroyed.
      Email.ValueChanged -= OnEmailUpdated;
      Message.ValueChanged -= OnEmailUpdated;
      FirstName.ValueChanged -= OnEmailUpdated;
      LastName.ValueChanged -= OnEmailUpdated;
      PhoneNumberManager.Destroy();
      _countryManager.Destroy();
    }
    #endregion
  }
}
