/*
 * Backs a page that adds or edits one contact of a CCA configuration and then sends the whole
 * configuration to the service-settings remote service. On navigation in, the page takes a clone
 * of the configuration and, when editing, the contact from the navigation parameters. It loads
 * countries, then fills the fields on the main thread and sets both phones through the phone
 * number manager. Field edits, search text changes and phone validation all re-raise
 * UpdateCommand's can-execute check, which compares the current values with the original contact.
 * A priority change reorders the configuration's contact list in place. Once a request has been
 * sent, leaving skips the unsaved-changes popup, and going back tells the previous page to reload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Data;
using GalroNex.Pantheon.Core.Common.Data.Models.Phone;
using GalroNex.Pantheon.Core.Common.Data.Validation;
using GalroNex.Pantheon.Core.Common.Extensions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Picker;
using GalroNex.Pantheon.Core.Domain.Managers;
using GalroNex.Pantheon.Core.Domain.RemoteServices.Abstractions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Models.Models.ServiceSettings;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.Forms;
using NavigationParameters = GalroNex.Pantheon.Core.Navigation.NavigationParameters;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ServiceSettings
{
    public class EditOrAddCAContactDetailsPageViewModel : BaseViewModel
    {
        private readonly IServiceSettingsRemoteService _serviceSettingsRemoteService;
        private readonly ICountryManager _countryManager;
        private readonly ICompanyPickerService _companyPickerService;
        private int _totalPriorities;
        /// <summary>
        /// Priorities offered by the priority picker. It is filled only when an existing contact
        /// and configuration were loaded, and stays null otherwise.
        /// </summary>
        private IList<int> _priorities;
        /// <summary>
        /// Starts at 1 because priorities are 1-based, and the reorder logic indexes the contact
        /// list with Priority - 1.
        /// </summary>
        private int _priority = 1;
        private bool _isEdit;
        private bool _hasPriority;
        /// <summary>
        /// The contact as it was on arrival. HasChanges compares the fields against it, and it is
        /// null in add mode.
        /// </summary>
        private CcaContactConfiguration _contact;
        private CcaConfiguration _ccaConfiguration;
        /// <summary>
        /// Set after any update request, whatever its result. It lets CanNavigateFromAsync skip the
        /// leave prompt and makes back navigation pass UpdateData.
        /// </summary>
        private bool _requestSent;

        public EditOrAddCAContactDetailsPageViewModel(IBaseService baseService,
            IServiceSettingsRemoteService serviceSettingsRemoteService,
            IContactsSearchService searchByFirstNameService,
            IContactsSearchService searchByLastNameService,
            IUiConfigurationRemoteService uiConfigurationRemoteService,
            ICountryManager countryManager, IPhoneNumberManager phoneNumberManager,
            ICompanyPickerService companyPickerService) : base(baseService)
        {
            _serviceSettingsRemoteService = serviceSettingsRemoteService;
            _countryManager = countryManager;
            _companyPickerService = companyPickerService;

            PhoneNumberManager = phoneNumberManager;
            ContactsSearchFirstNameService = searchByFirstNameService;
            ContactsSearchLastNameService = searchByLastNameService;

            // Both managers are initialised with this view model before any phone or country call
            // is made. LoadData and the pickers depend on that.
            _countryManager.Init(this);
            PhoneNumberManager.Init(this);
            // Phone validation happens inside the manager, so this callback is the only way phone
            // changes reach UpdateCommand's enabled state.
            PhoneNumberManager.SetGeneralValidationAction(() =>
            {
                UpdateCommand.RaiseCanExecuteChanged();
            });

            ContactsSearchFirstNameService.Placeholder = Translator[
                "ACCOUNT.SERVICE_SETTINGS.EDIT_CALL_ANSWERING_CONTACT_DETAILS_PAGE.FIRST_NAME"];
            ContactsSearchLastNameService.Placeholder = Translator[
                "ACCOUNT.SERVICE_SETTINGS.EDIT_CALL_ANSWERING_CONTACT_DETAILS_PAGE.LAST_NAME"];
            JobTitle.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[
                    "ACCOUNT.SERVICE_SETTINGS.EDIT_CALL_ANSWERING_CONTACT_DETAILS_PAGE.JOB_TITLE_VALIDATION"]
            });
            // Each edit re-evaluates CanExecuteUpdateCommand. Destroy detaches these same
            // handlers.
            JobTitle.ValueChanged += FieldValueChanged;

            Email.AddRules(
                new RequiredValidationRule<string>
                {
                    ValidationMessage = Translator[
                        "ACCOUNT.SERVICE_SETTINGS.EDIT_CALL_ANSWERING_CONTACT_DETAILS_PAGE.EMAIL_REQUIRED"]
                },
                new EmailValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.EmailRegex)
                {
                    ValidationMessage = Translator[
                        "ACCOUNT.SERVICE_SETTINGS.EDIT_CALL_ANSWERING_CONTACT_DETAILS_PAGE.EMAIL_VALIDATION"]
                });
            Email.ValueChanged += FieldValueChanged;

            // The name fields live inside the search services, so their required rules are
            // attached to each service's ValidatableText.
            ContactsSearchFirstNameService.ValidatableText.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[
                    "ACCOUNT.SERVICE_SETTINGS.EDIT_CALL_ANSWERING_CONTACT_DETAILS_PAGE.FIRST_NAME_VALIDATION"]
            });
            ContactsSearchLastNameService.ValidatableText.AddRule(new RequiredValidationRule<string>
            {
                ValidationMessage = Translator[
                    "ACCOUNT.SERVICE_SETTINGS.EDIT_CALL_ANSWERING_CONTACT_DETAILS_PAGE.LAST_NAME_VALIDATION"]
            });
            SelectPriorityCommand = new AsyncCommand(ExecuteSelectPriorityCommand);
            UpdateCommand = new AsyncCommand(ExecuteUpdateCommand, CanExecuteUpdateCommand);
            PhonePrimaryPickerCommand = new AsyncCommand(ExecutePhonePrimaryPickerCommand,
                () => CanExecutePhonePrimaryPickerCommand);
            PhoneSecondaryPickerCommand = new AsyncCommand(ExecutePhoneSecondaryPickerCommand,
                () => CanExecutePhoneSecondaryPickerCommand);
            ValidatePrimaryPhoneNumberCommand =
                new AsyncCommand<string>(ExecuteValidatePrimaryPhoneNumberCommand,
                    CanExecuteValidatePhoneNumberCommand);
            ValidateSecondaryPhoneNumberCommand =
                new AsyncCommand<string>(ExecuteValidateSecondaryPhoneNumberCommand,
                    CanExecuteValidatePhoneNumberCommand);

            // Both search services share one handler, so picking a contact from either field fills
            // all the fields.
            ContactsSearchFirstNameService.ValueObtainedCommand =
                new AsyncCommand<object>(ExecuteValueObtainedCommand);
            ContactsSearchFirstNameService.TextChangedCommand = new AsyncCommand(TextChangedInFirstNameSearchFiledCommand);
            ContactsSearchLastNameService.ValueObtainedCommand =
                new AsyncCommand<object>(ExecuteValueObtainedCommand);
            ContactsSearchLastNameService.TextChangedCommand = new AsyncCommand(TextChangedInLastNameSearchFiledCommand);
        }

        public IAsyncCommand SelectPriorityCommand { get; }

        public IAsyncCommand UpdateCommand { get; }

        public IAsyncCommand PhonePrimaryPickerCommand { get; }

        public IAsyncCommand PhoneSecondaryPickerCommand { get; }

        public IAsyncCommand<string> ValidatePrimaryPhoneNumberCommand { get; }

        public IAsyncCommand<string> ValidateSecondaryPhoneNumberCommand { get; }

        public Validatable<string> JobTitle { get; } = new Validatable<string>();
        
        public Validatable<string> Email { get; } = new Validatable<string>();

        public IContactsSearchService ContactsSearchFirstNameService { get; }

        public IContactsSearchService ContactsSearchLastNameService { get; }

        public IPhoneNumberManager PhoneNumberManager { get; }

        public int Priority
        {
            get => _priority;
            set => SetProperty(ref _priority, value);
        }

        public int TotalPriorities
        {
            get => _totalPriorities;
            set => SetProperty(ref _totalPriorities, value);
        }

        public bool IsEdit
        {
            get => _isEdit;
            set => SetProperty(ref _isEdit, value);
        }

        public bool HasPriority
        {
            get => _hasPriority;
            set => SetProperty(ref _hasPriority, value);
        }

        public bool CanExecutePhonePrimaryPickerCommand => !IsBusy;

        public bool CanExecutePhoneSecondaryPickerCommand => !IsBusy;

        /// <summary>
        /// Validation is skipped for null or empty input, so clearing a phone field does not run
        /// the manager's validation.
        /// </summary>
        public bool CanExecuteValidatePhoneNumberCommand(string value) => !string.IsNullOrEmpty(value);

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters,
            CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Returning from a child page, such as a picker, must not reload. Reloading would
            // overwrite the user's unsaved edits with the stored contact.
            if (navigationParameters.NavigationMode == NavigationMode.Back ||
                navigationParameters.ContainsKey(KnownNavigationParameters.PickerSelectedItems))
            {
                return;
            }

            if (navigationParameters.TryGetValue("ServiceConfiguration", out CcaConfiguration configuration))
            {
                // Working on a clone keeps the caller's configuration object out of the priority
                // reordering and the update below.
                _ccaConfiguration = configuration.Clone();
            }
            
            if (navigationParameters.TryGetValue("Contact", out CcaContactConfiguration contact))
            {
                _contact = contact;
                // Edit mode is chosen only by the presence of a Contact parameter. Without one,
                // the page adds a new contact.
                IsEdit = true;
            }

            Title = Translator[
                IsEdit
                    ? "ACCOUNT.SERVICE_SETTINGS.EDIT_CALL_ANSWERING_CONTACT_DETAILS_PAGE.TITLE_EDIT"
                    : "ACCOUNT.SERVICE_SETTINGS.EDIT_CALL_ANSWERING_CONTACT_DETAILS_PAGE.TITLE_ADD"]
                .ToUpperInvariant();

            await LoadData(cancellationToken);
        }

        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.NavigationMode == NavigationMode.Back)
            {
                // Search state is reset only when leaving backwards. Forward navigation to a
                // picker keeps the current suggestions.
                ContactsSearchFirstNameService.ResetManager();
                ContactsSearchLastNameService.ResetManager();
                if (_requestSent)
                {
                    navigationParameters.Add(KnownNavigationParameters.UpdateData, true);
                }
            }

            return base.OnNavigatedFromAsync(navigationParameters);
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            // After a request has been sent, the page can always be left. This lets
            // ExecuteUpdateCommand navigate back without the leave confirmation.
            if (_requestSent)
            {
                return true;
            }

            // The popup appears only for back navigation with changes. Its boolean result decides
            // whether leaving goes ahead, and otherwise the base class decides.
            if (navigationParameters?.NavigationMode == NavigationMode.Back && HasChanges())
            {
                var dialogParams = new NavigationParameters
                {
                    {nameof(Title), Title}
                };

                var canGoBack =
                    await PopupService.ShowPopupWithResult<Common.ViewModels.Popups.LeaveConfirmationPopupPageViewModel,
                        bool>(dialogParams);
                return canGoBack;
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        public override void Destroy()
        {
            base.Destroy();
            
            JobTitle.ValueChanged -= FieldValueChanged;
            Email.ValueChanged -= FieldValueChanged;

            ContactsSearchFirstNameService.Destroy();
            ContactsSearchLastNameService.Destroy();
            PhoneNumberManager.Destroy();
        }

        private async Task LoadData(CancellationToken cancellationToken = default)
        {
            ShowLoader();
            // Countries have to be loaded first, because the phone setters below are handed
            // _countryManager.Countries to resolve each number's country.
            await _countryManager.LoadCountries(cancellationToken);
            await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
            {
                // Fields are prefilled only when both the contact and the configuration arrived.
                // TotalPriorities and HasPriority come from the number of contacts; for example, 3
                // contacts give a maximum of 3 with the priority choice shown.
                if (_contact != null && _ccaConfiguration != null)
                {
                    ContactsSearchFirstNameService.ValidatableText.Value = _contact.FirstName;
                    ContactsSearchLastNameService.ValidatableText.Value = _contact.LastName;
                    JobTitle.Value = _contact.JobTitle;
                    Priority = _contact.Priority;
                    TotalPriorities = _ccaConfiguration.CcaContactConfigurations.Count;
                    Email.Value = _contact.EmailAddress;
                    HasPriority = _ccaConfiguration.CcaContactConfigurations.Count > 1;
                    _priorities =
                        _ccaConfiguration.CcaContactConfigurations.Select(s => s.Priority)
                            .ToList();

                }
                // Searching is enabled only after the stored names have been written into the
                // search fields.
                ContactsSearchFirstNameService.CanSearch = true;
                ContactsSearchLastNameService.CanSearch = true;
                // In add mode _contact is null, so both phones are set from null values and the
                // country ISO code is null too.
                await SetPrimaryPhone(_contact?.PrimaryPhoneNumber, _contact?.PrimaryPhoneNumber?.CountryIsoCode,
                    cancellationToken);
                await SetSecondaryPhone(_contact?.SecondaryPhoneNumber, cancellationToken);

            });
            HideLoader();
        }

        private bool CanExecuteUpdateCommand()
        {
            // The secondary phone is not checked here. The name fields only need non-whitespace
            // text rather than passing their validation rules, while job title, email and primary
            // phone must be valid.
            return
                !IsBusy &&
                HasChanges() &&
                !string.IsNullOrWhiteSpace(ContactsSearchFirstNameService.ValidatableText.Value) &&
                !string.IsNullOrWhiteSpace(ContactsSearchLastNameService.ValidatableText.Value) &&
                JobTitle.IsValid &&
                Email.IsValid &&
                PhoneNumberManager.PhonePrimary.IsValid;
        }

        private bool HasChanges()
        {
            // In add mode, a change means any required field or the primary phone has text, or the
            // secondary phone has text. For example, with everything empty except the secondary
            // phone, the result is true.
            if (_contact == null)
            {
                return !(string.IsNullOrWhiteSpace(ContactsSearchFirstNameService.ValidatableText.Value) &&
                         string.IsNullOrWhiteSpace(ContactsSearchLastNameService.ValidatableText.Value) &&
                         string.IsNullOrWhiteSpace(JobTitle.Value) &&
                         string.IsNullOrWhiteSpace(Email.Value) &&
                         string.IsNullOrWhiteSpace(PhoneNumberManager.PhonePrimary.Value)) ||
                       !string.IsNullOrWhiteSpace(PhoneNumberManager.PhoneSecondary.Value);

            }

            // In edit mode, names, job title, email and priority are compared exactly. Phones are
            // compared after GetPhoneNumberForUpdate builds the number from the selected country,
            // so switching only the country also counts as a change.
            return ContactsSearchFirstNameService.ValidatableText.Value != _contact.FirstName ||
                   ContactsSearchLastNameService.ValidatableText.Value != _contact.LastName ||
                   JobTitle.Value != _contact.JobTitle ||
                   Email.Value != _contact.EmailAddress ||
                   !IsEqualsPhoneNumbers(PhoneNumberManager.PhonePrimaryCountry, PhoneNumberManager.PhonePrimary,
                       _contact.PrimaryPhoneNumber?.TelephoneNumber) ||
                   !IsEqualsPhoneNumbers(PhoneNumberManager.PhoneSecondaryCountry, PhoneNumberManager.PhoneSecondary,
                       _contact.SecondaryPhoneNumber?.TelephoneNumber) ||
                   Priority != _contact.Priority;

        }

        private void FieldValueChanged(object sender, EventArgs e)
        {
            UpdateCommand.RaiseCanExecuteChanged();
        }

        private Task TextChangedInFirstNameSearchFiledCommand()
        {
            UpdateCommand.RaiseCanExecuteChanged();

            return Task.CompletedTask;
        }

        private Task TextChangedInLastNameSearchFiledCommand()
        {
            UpdateCommand.RaiseCanExecuteChanged();

            return Task.CompletedTask;
        }

        private async Task ExecuteValueObtainedCommand(object contactObject)
        {
            // Only a Contact picked from the search suggestions is handled. Other selected objects
            // are ignored.
            if (contactObject is Domain.Models.Contacts.Contact contact)
            {
                await DeviceExtensions.InvokeOnMainThreadAsync(async () =>
                {
                    // Searching is off while the picked contact's names are written, and back on
                    // afterwards.
                    ContactsSearchFirstNameService.CanSearch = false;
                ContactsSearchLastNameService.CanSearch = false;

                ContactsSearchFirstNameService.ValidatableText.Value = contact.FirstName;
                ContactsSearchLastNameService.ValidatableText.Value = contact.LastName;
                JobTitle.Value = contact.JobTitle;
                Email.Value = contact.EmailAddress;
                ContactsSearchFirstNameService.CanSearch = true;
                ContactsSearchLastNameService.CanSearch = true;
                // The primary phone's country comes from the picked contact's address rather than
                // from the phone number itself.
                await SetPrimaryPhone(contact.PrimaryPhoneNumber, contact.Address.CountryIsoCode);
                // The secondary phone is the first listed number whose telephone number differs
                // from the primary one. If there is none, or the list is null, null is passed.
                await SetSecondaryPhone(contact.PhoneNumbers?.FirstOrDefault(f =>
                    f?.TelephoneNumber != contact.PrimaryPhoneNumber.TelephoneNumber));
                });
            }
        }

        private async Task ExecuteSelectPriorityCommand()
        {
            PickerParameters config = new PickerParameters
            {
                ItemsSourceFactory = () => Task.FromResult(new ResponseData<IEnumerable>(_priorities)),
                TitleSelector = item =>
                {
                    var text = Translator[
                        "ACCOUNT.SERVICE_SETTINGS.EDIT_CALL_ANSWERING_CONTACT_DETAILS_PAGE.PRIORITY_TEXT"];
                    return text.Interpolate(new Dictionary<string, string>
                    {
                        ["ConsumerInput_Priority"] = item.ToString(),
                        ["ConsumerInput_MaxPriority"] = TotalPriorities.ToString()!
                    });
                },
                SelectedItems = new List<int> {Priority},
                CheckIsSelectedFunc = item => item is int a && a == Priority,
                DataSelectionConfirmed = new Command<int>(item =>
                {
                    if (Priority != item)
                    {
                        // The list must be ordered by priority starting at 1, because the removal
                        // index is Priority - 1. Example with 4 contacts: moving priority 2 to 4
                        // removes index 1, inserts at index 3, then renumbers the contacts 1 to 4,
                        // so the moved contact ends up with 4.
                        var contactForReorder =
                            _ccaConfiguration.CcaContactConfigurations.FirstOrDefault(f => f.Priority == Priority);
                        _ccaConfiguration.CcaContactConfigurations.RemoveAt(Priority - 1);
                        _ccaConfiguration.CcaContactConfigurations.Insert(item - 1, contactForReorder);
                
                        var index = 1;
                        // Renumbering writes 1..N back onto every contact so the priorities match
                        // their new positions in the list.
                        _ccaConfiguration.CcaContactConfigurations.ForEach(f =>
                        {
                            f.Priority = index;
                            index++;
                        });
                
                        Priority = item;
                        
                        // Priority is compared in HasChanges, so the update button's state must be
                        // refreshed after a move.
                        UpdateCommand.RaiseCanExecuteChanged();
                    }
                })
            };

            var parameters = new NavigationParameters
            {
                {KnownNavigationParameters.PickerParameters, config},
                {
                    nameof(Title),
                    Translator["ACCOUNT.SERVICE_SETTINGS.EDIT_CALL_ANSWERING_CONTACT_DETAILS_PAGE.PRIORITY"]
                }
            };

            await NavigationService.NavigateAsync<SingleSelectionPickerViewModel>(parameters);
        }

        private async Task ExecuteValidatePrimaryPhoneNumberCommand(string primaryPhoneValue)
        {
            await PhoneNumberManager.ValidatePhonePrimaryNumber(primaryPhoneValue);
        }
        
        private async Task ExecuteValidateSecondaryPhoneNumberCommand(string secondaryPhoneValue)
        {
            await PhoneNumberManager.ValidatePhoneSecondaryNumber(secondaryPhoneValue);
        }

        /// <summary>
        /// Null numbers count as empty strings and spaces are removed before comparing. For
        /// example, "12 34" and "1234" are equal, and null equals "".
        /// </summary>
        private bool IsEqualsPhoneNumbers(Domain.Models.Common.Country country, Validatable<string> phone,
            string fullPhone)
        {
            var phoneNumber = phone.GetPhoneNumberForUpdate(country);
            var phoneText = (phoneNumber?.TelephoneNumber ?? "").Replace(" ", string.Empty);
            var fullPhoneText = (fullPhone ?? "").Replace(" ", string.Empty);
            return phoneText.Equals(fullPhoneText);
        }
        
        private async Task SetPrimaryPhone(
            Domain.Models.Common.PhoneNumber phoneNumber, string countryIsoCode,
            CancellationToken cancellationToken = default)
        {
            // The primary phone receives an explicit country ISO code, while SetSecondaryPhone
            // receives none.
            await PhoneNumberManager.SetPhonePrimary(phoneNumber, countryIsoCode, default, _countryManager.Countries, true, cancellationToken);
        }

        private async Task SetSecondaryPhone(Domain.Models.Common.PhoneNumber phoneNumber,
            CancellationToken cancellationToken = default)
        {
            await PhoneNumberManager.SetPhoneSecondary(phoneNumber, _countryManager.Countries, true, cancellationToken);
        }

        private async Task ExecutePhonePrimaryPickerCommand()
        {
             // Choosing a primary country also sets the secondary country when the secondary phone
             // is empty, so an unused secondary field follows the primary. Each changed phone is
             // validated again against its new country.
             var dataSelectionConfirmed = new Command<Domain.Models.Common.Country>((item) =>
             {
                 PhoneNumberManager.PhonePrimaryCountry = item;
                ValidatePrimaryPhoneNumberCommand.Execute(PhoneNumberManager.PhonePrimary.Value);
                if (string.IsNullOrEmpty(PhoneNumberManager.PhoneSecondary.Value))
                {
                    PhoneNumberManager.PhoneSecondaryCountry = item;
                    ValidateSecondaryPhoneNumberCommand.Execute(PhoneNumberManager.PhoneSecondary.Value);
                }
            });
            
            // The currently selected primary country is passed in as the picker's starting
            // selection.
            await _companyPickerService.SelectCountry(_countryManager, PhoneNumberManager.PhonePrimaryCountry, dataSelectionConfirmed, navOptimized: true);
        }
        
        private async Task ExecutePhoneSecondaryPickerCommand()
        {
            // Unlike the primary picker, choosing a secondary country affects only the secondary
            // phone.
            var dataSelectionConfirmed = new Command<Domain.Models.Common.Country>((item) =>
            {
                PhoneNumberManager.PhoneSecondaryCountry = item;
                ValidateSecondaryPhoneNumberCommand.Execute(PhoneNumberManager.PhoneSecondary.Value);
            });
            
            await _companyPickerService.SelectCountry(_countryManager, PhoneNumberManager.PhoneSecondaryCountry, dataSelectionConfirmed, navOptimized: true);
        }

        private async Task ExecuteUpdateCommand()
        {
            ShowLoader(true);
            // When editing, a clone of _contact is changed, so the original stays as the reference
            // for HasChanges until the request completes.
            var updatedContact = IsEdit ? _contact.Clone() : new CcaContactConfiguration();

            updatedContact.FirstName = ContactsSearchFirstNameService.ValidatableText.Value;
            updatedContact.LastName = ContactsSearchLastNameService.ValidatableText.Value;
            updatedContact.JobTitle = JobTitle.Value;
            updatedContact.EmailAddress = Email.Value;
            updatedContact.Priority = Priority;
            // Phones are rebuilt from the entered text and the selected country, the same way the
            // edit-mode comparison builds them.
            updatedContact.PrimaryPhoneNumber = PhoneNumberManager.PhonePrimary.GetPhoneNumberForUpdate(PhoneNumberManager.PhonePrimaryCountry);
            updatedContact.SecondaryPhoneNumber = PhoneNumberManager.PhoneSecondary.GetPhoneNumberForUpdate(PhoneNumberManager.PhoneSecondaryCountry);

            if (IsEdit)
            {
                // In edit mode, the contact is placed in the configuration's list at the entry
                // whose Id matches the original contact's Id.
                _ccaConfiguration.CcaContactConfigurations.SingleUpdate(f => f.Id == _contact.Id, updatedContact);
            }
            else
            {
                _ccaConfiguration.CcaContactConfigurations = new List<CcaContactConfiguration> {updatedContact};
            }

            // The whole configuration is sent in one request, including any priority reordering
            // already applied to its contact list.
            var result =
                await ProcessRequest(() => _serviceSettingsRemoteService.UpdateCcaConfiguration(_ccaConfiguration));

            // This is set before the result is checked, so even after a failed request, going back
            // skips the leave popup and asks the previous page to reload.
            _requestSent = true;

            if (result.IsSuccessful)
            {
                // On success the page navigates back first and then shows the toast. On failure
                // the user stays on the page and only the loader is hidden.
                await NavigationService.NavigateBackAsync();
                ToastService.Success(message: Translator[
                    "ACCOUNT.SERVICE_SETTINGS.EDIT_CALL_ANSWERING_CONTACT_DETAILS_PAGE.UPDATED_MESSAGE"]);
            }

            HideLoader();
        }
    }
}
