/*
 * Collects a services enquiry: the user picks services from a remote catalog and confirms contact
 * and company details, then submits them. On navigation it first checks whether the account is
 * suspended or blocked. Except when returning back, it then loads the catalog and prefills the
 * fields from the user's contact and the current account. Toggling a service or editing a
 * validated field re-evaluates the Next command, which needs at least one selected service and
 * every field valid. A successful submit marks the enquiry as sent, so the back navigation that
 * follows skips the unsaved-changes prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Core.Abstractions;
using GalroNex.Pantheon.Core.Abstractions.Application;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile;
using GalroNex.Pantheon.Models.Models.Accounts;
using GalroNex.Pantheon.Models.Models.Accounts.ProductsAndServices;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Validation;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using Xamarin.Forms;

namespace GalroNex.Pantheon.Core.ViewModels.Accounts.ProductsAndServices
{
    public sealed class OrderServicesViewModel : BaseUserProfileViewModel
    {
        public Command<OrderService> SelectServiceCommand { get; }
        
        private readonly IOrderServicesRemoteService _orderServicesRemoteService;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly ISwitchableAccountManager _switchableAccountManager;
        private readonly IAccountCoordinator _accountCoordinator;

        private List<OrderServicesGroup>? _serviceGroups;
        private Validatable<string>? _companyName;
        private Validatable<string>? _companyAccount;
        /// <summary>
        /// Set only after a successful submit; CanNavigateFromAsync reads it to skip the leave
        /// confirmation.
        /// </summary>
        private bool _isEnquirySubmitted;
        
        public OrderServicesViewModel(IBaseService baseService, IOrderServicesRemoteService orderServicesRemoteService, IContactRemoteService contactRemoteService, ISwitchableAccountManager switchableAccountManager, IAccountCoordinator accountCoordinator, IDependencyWrapper<BaseUserProfileViewModel> dependencyWrapper) : base(baseService, dependencyWrapper)
        {
            _orderServicesRemoteService = orderServicesRemoteService;
            _contactRemoteService = contactRemoteService;
            _switchableAccountManager = switchableAccountManager;
            // Initialised with this view model before LoadContactDetails calls LoadCurrentAccount;
            // Destroy releases it.
            _switchableAccountManager.Init(this);
            _accountCoordinator = accountCoordinator;
            
            SelectServiceCommand = new Command<OrderService>(ExecuteSelectServiceCommand);
            
            // Enabled only when CanExecuteNextCommand, and through it IsFormValid, returns true.
            NextCommand = new CustomAsyncCommand(ExecuteNextCommand, CanExecuteNextCommand, null);

            CompanyName = new Validatable<string>();
            // Each company field change re-evaluates Next; Destroy removes both handlers.
            CompanyName.ValueChanged += OnValidatableValueChanged;
            CompanyName.AddRule(new RequiredValidationRule<string>{ValidationMessage = Translator[OrderServicesKeys.Common_Validation_RequiredField]});

            CompanyAccount = new Validatable<string>();
            CompanyAccount.ValueChanged += OnValidatableValueChanged;
            CompanyAccount.AddRules(new RequiredValidationRule<string>{ValidationMessage = Translator[OrderServicesKeys.Common_Validation_RequiredField]});

            // Phone edits refresh Next directly, so the phone field needs no ValueChanged handler
            // here.
            PhoneNumberManager.SetGeneralValidationAction(NextCommand.RaiseCanExecuteChanged);
            
            PhonePrimaryPickerCommand = new CustomAsyncCommand(ExecutePhonePrimaryPickerCommand, CanExecutePhonePrimaryPickerCommand, null);
            ValidatePrimaryPhoneNumberCommand = new CustomAsyncCommand<string>(ExecuteValidatePrimaryPhoneNumberCommand, CanExecuteValidatePhoneNumberCommand, null, false);
        }
        
        public List<OrderServicesGroup>? ServiceGroups
        {
            get => _serviceGroups;
            set => SetProperty(ref _serviceGroups, value);
        }
        
        public Validatable<string> CompanyName
        {
            get => _companyName!;
            set => SetProperty(ref _companyName, value);
        }
        
        public Validatable<string> CompanyAccount
        {
            get => _companyAccount!;
            set => SetProperty(ref _companyAccount, value);
        }

        public string? ServiceSelectedMessage
        {
            get
            {
                // Counts selected services across all groups, e.g. groups with 1 and 2 selected
                // services give 3; before the catalog loads ServiceGroups is null and the count is
                // 0.
                var count = ServiceGroups?.SelectMany(group => group.Services).Count(service => service.IsSelected) ?? 0;

                // Computed on each read, so ExecuteSelectServiceCommand must raise its change
                // notification by hand.
                return string.Format(OrderServicesKeys.ProductsAndServicesOrderServices_ServiceRequested, count, Translator[OrderServicesKeys.Common_Label_Service]);
            }
        }

        public bool CanExecuteDoneCommand => IsFormValid();

        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            ShowLoader();
            
            // When the account is suspended or blocked, a popup is shown and nothing is loaded.
            if (await _accountCoordinator.CheckIsAccountSuspendedOrBlocked(showPopup: true))
                return;
            
            // Coming back from another page keeps the user's edits, because reloading would
            // overwrite the fields through InitValue.
            if (navigationParameters.NavigationMode != NavigationMode.Back)
            {
                await LoadServicesCatalog(cancellationToken);

                await LoadContactDetails(cancellationToken);
            }
            
            HideLoader();
        }

        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            if (navigationParameters.NavigationMode == NavigationMode.Back || navigationParameters.NavigationMode == NavigationMode.TabSelection)
            {
                // Any selected service, any edited field, or a manually chosen phone country
                // counts as unsaved work.
                var hasChanges = ServiceGroups?.Exists(group => group.Services?.Any(service => service.IsSelected) == true) == true || FirstName.HasChange || LastName.HasChange || CompanyName.HasChange || CompanyAccount.HasChange || Email.HasChange || PhoneNumberManager.InitialPhonePrimaryHasChanged || PhoneNumberManager.IsPrimaryPhoneCountryManuallySelected;

                // Once an enquiry is submitted, the back navigation in ExecuteNextCommand passes
                // here without asking.
                if (!_isEnquirySubmitted && hasChanges)
                {
                    var leavePopupParameters = new NavigationParameters
                    {
                        [NavigationParameter.DataTitle] = Translator[OrderServicesKeys.OrderServicesLeavePopup_DataTitle09]
                    };

                    // The popup's boolean result decides whether the navigation goes ahead.
                    var leavePopResult = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(leavePopupParameters);

                    return leavePopResult;
                }

                return true;
            }

            // Other navigation modes fall back to the base behaviour.
            return await base.CanNavigateFromAsync(navigationParameters);
        }

        public override void Destroy()
        {
            base.Destroy();
            
            _switchableAccountManager.Destroy();
            
            CompanyName.ValueChanged -= OnValidatableValueChanged;
            CompanyAccount.ValueChanged -= OnValidatableValueChanged;
        }
        
        protected override void UpdatePhoneCountry(Country country) { }
        
        private async Task ExecuteNextCommand()
        {
            // The phone number is built from the selected country's dial code and the entered
            // number; ServiceIds holds the ids of selected services from all groups.
            var request = new OrderServicesEnquiry
            {
                CompanyAccount = CompanyAccount.Value!,
                CompanyName = CompanyName.Value!,
                Email = Email.Value!,
                FirstName = FirstName.Value!,
                LastName = LastName.Value!,
                PhoneNumber = string.Format(OrderServicesKeys.BonusCodeScanning_Label_PhoneContactValue, PhoneNumberManager.PhonePrimaryCountry?.DialCode, PhoneNumberManager.PhonePrimary.Value),
                ServiceIds = ServiceGroups?.SelectMany(group => group.Services).Where(service => service.IsSelected).Select(service => service.Id).ToArray()
            };

            ShowLoader(false);

            // SubmitEnquiry is a local function that captures the request built above.
            var response = await ProcessRequest(SubmitEnquiry, null, false, false);

            HideLoader(false);            
            
            if (response.IsSuccessful)
            {
                // Set before navigating back so CanNavigateFromAsync, seeing Back mode, returns
                // true without the leave popup.
                _isEnquirySubmitted = true;

                await NavigationService.NavigateBackAsync();

                var successMessage = Translator[OrderServicesKeys.OrderServicesToast_Success];

                // The toast is raised on the main thread and not awaited, after the page has
                // already been left.
                DeviceExtensions.InvokeOnMainThreadAndForget(() => ToastService?.Success(null, successMessage));
                
                // ServiceIds is non-null here because Next runs only when IsFormValid found
                // ServiceGroups with a selected service.
                AnalyticsService.ServicesEnquirySuccess(request.ServiceIds!);
            }
            else
            {
                var failureMessage = Translator[OrderServicesKeys.OrderServicesToast_Failure];

                DeviceExtensions.InvokeOnMainThreadAndForget(() => ToastService?.Error(null, failureMessage));
            }
            
            Task<ResponseData> SubmitEnquiry()
            {
                // Passes a default token, so the submit does not use a navigation cancellation
                // token.
                return _orderServicesRemoteService.SubmitServicesEnquiry(request, default);
            }
        }

        
        private async Task LoadServicesCatalog(CancellationToken cancellationToken = default)
        {
            var orderServicesGroupResponse = await ProcessRequest(GetOrderServicesCatalog, null, true, false);

            // On failure or empty data, ServiceGroups stays as it was (null on first load), so
            // Next stays disabled.
            if (orderServicesGroupResponse.IsSuccessful && orderServicesGroupResponse.Data != null)
                ServiceGroups = orderServicesGroupResponse.Data;
            
            Task<ResponseData<List<OrderServicesGroup>>> GetOrderServicesCatalog()
            {
                return _orderServicesRemoteService.GetOrderServicesCatalog(cancellationToken);
            }
        }
        
        private async Task LoadContactDetails(CancellationToken cancellationToken = default)
        {
            // Countries are loaded first because the phone setup below needs
            // CountryManager.Countries.
            await CountryManager.LoadCountries(cancellationToken);

            var contactResponse = await ProcessRequest(GetMyContact, null, true, false);

            if (contactResponse is { IsSuccessful: true, Data: not null })
            {
                var contact = contactResponse.Data;

                // InitValue is used instead of setting Value, so these prefilled values are not
                // counted as changes by HasChange.
                FirstName.InitValue(contact.PersonalName.FirstName);
                LastName.InitValue(contact.PersonalName.LastName);
                Email.InitValue(contact.EmailAddress);

                // Without a country list the phone number is left unset.
                if (CountryManager.HasCountries)
                {
                    var phoneNumberManager = PhoneNumberManager;
                    
                    // The returned phone value is stored as InitialPhonePrimary.
                    phoneNumberManager.InitialPhonePrimary = await PhoneNumberManager.SetPhonePrimary(contact.PrimaryPhoneNumber, contact.Address?.CountryIsoCode, null, CountryManager.Countries, true, cancellationToken);
                }
            }

            // The account loads whether or not the contact request succeeded, so the company
            // fields can still be prefilled.
            var accountResponse = await _switchableAccountManager.LoadCurrentAccount();

            if (accountResponse.IsSuccessful)
            {
                CompanyName.InitValue(_switchableAccountManager.CurrentAccount!.Name);
                // The company account field is prefilled with the id of the account's primary
                // financial account.
                CompanyAccount.InitValue(_switchableAccountManager.CurrentAccount!.PrimaryFinancialAccount.Id);
            }

            Task<ResponseData<Contact>> GetMyContact()
            {
                return _contactRemoteService.GetMyContact(cancellationToken);
            }
        }
        
        private void ExecuteSelectServiceCommand(OrderService service)
        {
            // Toggles the selection in place on the catalog object, so the selection is held in
            // ServiceGroups itself.
            service.IsSelected = !service.IsSelected;
            
            OnPropertyChanged(nameof(ServiceSelectedMessage));
            
            // Reuses the validatable handler so selecting or deselecting a service also
            // re-evaluates Next.
            OnValidatableValueChanged(this, EventArgs.Empty);
        }
        
        private void OnValidatableValueChanged(object? sender, EventArgs e)
        {
            NextCommandValidationOnChanged();
        }

        private bool IsFormValid()
        {
            // The == true check treats a null ServiceGroups as no selection, so the form is
            // invalid until the catalog has loaded and one service is chosen.
            return ServiceGroups?.SelectMany(group => group.Services).Any(service => service.IsSelected) == true &&
                   FirstName.IsValid &&
                   LastName.IsValid &&
                   CompanyName.IsValid &&
                   CompanyAccount.IsValid &&
                   Email.IsValid &&
                   PhoneNumberManager.PhonePrimary.IsValid;
        }
        
        /// <summary>
        /// Next and CanExecuteDoneCommand share the same rule through IsFormValid.
        /// </summary>
        private bool CanExecuteNextCommand() => CanExecuteDoneCommand;
        private bool CanExecutePhonePrimaryPickerCommand() => CanExecuteCommand;
    }
}
