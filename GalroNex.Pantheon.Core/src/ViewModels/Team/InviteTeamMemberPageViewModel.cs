/*
 * Drives a form for adding a team member: salutation, first and last name, email, an optional
 * phone number, job title and an admin flag. The user can send an invitation, resend one the
 * server reports as already sent (409), or add a plain contact. The constructor wires the
 * managers, commands and validation rules. Navigation hooks load the phone countries and centre
 * roles, and ask the user to confirm before a filled-in form is left. A successful submission sets
 * InvitationSuccessful, navigates back and shows a toast. In the CA journey, the created contact
 * is also passed back through the back-navigation parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Data;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Core.Common.ViewModels.Popups;
using GalroNex.Pantheon.Core.Extensions.Extensions;
using GalroNex.Pantheon.Core.Navigation;
using GalroNex.Pantheon.Diagnostics.Monitoring.Enums;
using GalroNex.Pantheon.Models.Models.Centres;
using GalroNex.Pantheon.Models.Models.Common;
using GalroNex.Pantheon.Models.Models.Common.PersonName;
using GalroNex.Pantheon.Models.Models.Contacts;
using GalroNex.Pantheon.Models.Models.Invitation;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GalroNex.Pantheon.Core.ViewModels.Team
{
    /// <summary>
    /// The submit actions read the backing fields (_firstName, _email, _selectedSalutation and so
    /// on) directly, so those fields and the properties must stay the same objects.
    /// </summary>
    public sealed class InviteTeamMemberPageViewModel : BaseViewModel
    {
        private readonly IInvitationRemoteService _invitationRemoteService;
        private readonly ITitleManager _titleManager;
        private readonly ITitlePickerService _titlePickerService;
        private readonly IContactRemoteService _contactRemoteService;
        private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
        private readonly ICountryManager _countryManager;
        private readonly ICompanyPickerService _companyPickerService;
        /// <summary>
        /// This is the same instance exposed as PhoneNumberManager; the code uses both names for
        /// it.
        /// </summary>
        private readonly IPhoneNumberManager _phoneNumberManager;
        private string _selectedSalutation;
        private Validatable<string> _firstName;
        private Validatable<string> _lastName;
        private Validatable<string> _email;
        private string _selectedCompany;
        private string _jobTitle;
        /// <summary>
        /// Set only by AddContactCommandAction. OnNavigatedFromAsync hands it back on back
        /// navigation, so the invite paths never return a contact.
        /// </summary>
        private Contact _requestedContact;
        private bool _invitationSuccessful;
        /// <summary>
        /// Stays null until ConfigureCentreRoles succeeds. While null, each OnNavigatedToAsync
        /// retries the load, and invitation requests carry a null role list.
        /// </summary>
        private IEnumerable<CentreRole> _centreRoles;
        private bool _isAdmin;
        /// <summary>
        /// Set when the server answers 409 and cleared when the email is edited. It switches the
        /// page from AddInviteCommand to ResendInviteCommand.
        /// </summary>
        private bool _isAlreadySent;
        private bool _isCAJourney;

        /// <summary>
        /// Steps run in order: resolve services, Init the managers with this view model, build the
        /// commands, create the validatables, then subscribe to them. SetupValidations must come
        /// before the ValueChanged subscriptions, because it creates the FirstName, LastName and
        /// Email instances.
        /// </summary>
        public InviteTeamMemberPageViewModel(IBaseService baseService, IDependencyWrapper<InviteTeamMemberPageViewModel> dependencyWrapper)
            : base(baseService)
        {
            _invitationRemoteService = dependencyWrapper.Get<IInvitationRemoteService>();
            _titleManager = dependencyWrapper.Get<ITitleManager>();
            _titlePickerService = dependencyWrapper.Get<ITitlePickerService>();
            _contactRemoteService = dependencyWrapper.Get<IContactRemoteService>();
            _uiConfigurationRemoteService = dependencyWrapper.Get<IUiConfigurationRemoteService>();
            _countryManager = dependencyWrapper.Get<ICountryManager>();
            _phoneNumberManager = dependencyWrapper.Get<IPhoneNumberManager>();
            _companyPickerService = dependencyWrapper.Get<ICompanyPickerService>();

            // Each manager is bound to this view model here and released in Destroy.
            _countryManager.Init(this);
            _titleManager.Init(this);
            PhoneNumberManager.Init(this);

            // When phone validation changes, the manager calls NotifyCommands so the add buttons
            // re-evaluate the optional-phone rule.
            PhoneNumberManager.SetGeneralValidationAction(NotifyCommands);

            // Setup commands.
            SalutationPickerCommand = new CustomAsyncCommand(SalutationPickerCommandAction, CanExecuteSalutationPickerCommand);
            IsAdminStateChangedCommand = new Command(IsAdminStateChangedCommandAction);
            AddInviteCommand = new CustomAsyncCommand(AddInviteCommandAction, CanExecuteAddInviteCommand);
            // AddContactCommand shares the invite predicate, so both buttons enable under the same
            // validation state.
            AddContactCommand = new CustomAsyncCommand(AddContactCommandAction, CanExecuteAddInviteCommand);
            ResendInviteCommand = new CustomAsyncCommand(ResendInviteCommandAction, CanExecuteResendInviteCommand);
            // No can-execute predicate, so help stays available even while busy.
            OpenFAQCommand = new CustomAsyncCommand(OpenFAQCommandAction);
            PhoneCountryPickerCommand = new CustomAsyncCommand(PhoneCountryPickerCommandAction, CanExecuteCountryPickerCommand);
            ValidatePhoneNumberCommand = new CustomAsyncCommand<string>(ValidatePhoneNumberCommandAction, CanExecuteValidatePhoneNumberCommand);

            // Setup validations.
            SetupValidations();

            // Configure validatables on value changed listener.
            FirstName.ValueChanged += OnValidatableValueChanged;
            LastName.ValueChanged += OnValidatableValueChanged;
            Email.ValueChanged += OnValidatableValueChanged;

            InvitationSuccessful = false;
            IsAlreadySent = false;
        }

        public override async Task InitializeAwareAsync(INavigationParameters navigationParameters)
        {
            await base.InitializeAwareAsync(navigationParameters);

            // If the key is missing, IsCAJourney keeps its default of false and no contact is
            // returned on back navigation.
            if (navigationParameters.TryGetValue(nameof(IsCAJourney), out bool navigationValue))
            {
                IsCAJourney = navigationValue;
            }

            // The company shown is fixed to the current user's company name.
            SelectedCompany = UserContext.CompanyName;
            ShowLoader(false);
        }

        /// <inheritdoc />
        public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
        {
            await base.OnNavigatedToAsync(navigationParameters, cancellationToken);

            // Load the countries.
            ResponseData<IEnumerable<Country>> countriesResponse = await _countryManager.LoadCountries(cancellationToken);
            if (countriesResponse.IsSuccessful)
            {
                // The default country is applied only after the country list loads. It is fetched
                // with a default token rather than the page's token.
                PhoneNumberManager.PhoneSecondaryCountry = await _countryManager.GetDefaultCountry(default);
            }

            // Roles load once per view model; a failed load leaves the field null and is retried
            // on the next navigation to the page.
            if (_centreRoles is null)
            {
                await ConfigureCentreRoles(cancellationToken);
            }

            HideLoader();
        }

        /// <inheritdoc />
        public override async Task<bool> CanNavigateFromAsync(INavigationParameters navigationParameters)
        {
            bool anyFieldPopulated = AnyFieldPopulated(), validNavigationMode;

            if (anyFieldPopulated)
            {
                switch (navigationParameters.NavigationMode)
                {
                    case NavigationMode.Back:
                    case NavigationMode.TabSelection:
                        validNavigationMode = true;
                        break;
                    default:
                        validNavigationMode = false;
                        break;
                }
            }
            else
            {
                validNavigationMode = false;
            }

            if (validNavigationMode && !InvitationSuccessful)
            {
                var popupNavigationParameters = new NavigationParameters
                {
                    [ConstantsCore.ContentNavigationKey] = Translator[StringConstants.YourRegistrationWillBeLostMessage],
                };

                // The popup's answer is returned directly; the base check is skipped on this path.
                bool confirmNavigation = await PopupService.ShowPopupWithResult<LeaveConfirmationPopupPageViewModel, bool>(popupNavigationParameters);

                return confirmNavigation;
            }

            return await base.CanNavigateFromAsync(navigationParameters);
        }

        public override Task OnNavigatedFromAsync(INavigationParameters navigationParameters)
        {
            // All four conditions must hold. In practice this is only after a successful
            // AddContact in the CA journey, since the invite paths leave _requestedContact null.
            if (navigationParameters.NavigationMode.Equals(NavigationMode.Back) && IsCAJourney && InvitationSuccessful && !(_requestedContact is null))
            {
                navigationParameters.Add(ConstantsCore.CreatedContactNavigationKey, _requestedContact);
            }

            return base.OnNavigatedFromAsync(navigationParameters);
        }

        public override void Destroy()
        {
            base.Destroy();

            // These handlers are removed from the same instances subscribed in the constructor,
            // before the managers are released.
            FirstName.ValueChanged -= OnValidatableValueChanged;
            LastName.ValueChanged -= OnValidatableValueChanged;
            Email.ValueChanged -= OnValidatableValueChanged;

            _titleManager.Destroy();
            _countryManager.Destroy();
            _phoneNumberManager.Destroy();
        }

        public bool CanExecuteSalutationPickerCommand()
        {
            return !IsBusy;
        }

        /// <summary>
        /// The phone is optional: an empty value passes, and a non-empty one must be valid. For
        /// example, "" enables the button, while an invalid "123" disables it. IsAlreadySent blocks
        /// this path so that resend takes over.
        /// </summary>
        public bool CanExecuteAddInviteCommand()
        {
            return !IsBusy
                   && FirstName.IsValid
                   && LastName.IsValid
                   && Email.IsValid
                   && !IsAlreadySent
                   && (PhoneNumberManager.PhoneSecondary.Value.IsNullOrEmpty() || PhoneNumberManager.PhoneSecondary.IsValid);
        }

        public bool CanExecuteResendInviteCommand()
        {
            // Email validity is not checked because a 409 marks Email invalid while IsAlreadySent
            // is set. Requiring it would keep resend disabled.
            return !IsBusy && FirstName.IsValid && LastName.IsValid && IsAlreadySent;
        }

        public bool CanExecuteCountryPickerCommand()
        {
            return !IsBusy;
        }

        /// <summary>
        /// Only AddInviteCommand is re-evaluated on busy changes; the other commands refresh from
        /// value-change and validation callbacks.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            AddInviteCommand.RaiseCanExecuteChanged();
        }

        private async Task OpenFAQCommandAction()
        {
            await NavigationService.NavigateAsync<Help.HelpCentreLandingPageViewModel>();
        }

        /// <summary>
        /// Toggles IsAdmin and copies the new value onto the first centre role only. With roles [A,
        /// B], one toggle gives A.IsAdmin = true while B stays false from ConfigureCentreRoles. If
        /// roles never loaded, only the page flag flips.
        /// </summary>
        private void IsAdminStateChangedCommandAction()
        {
            IsAdmin = !IsAdmin;

            CentreRole role = _centreRoles?.FirstOrDefault();
            if (!(role is null))
            {
                role.IsAdmin = _isAdmin;
            }
        }

        private async Task SalutationPickerCommandAction()
        {
            // The picker calls this command with the chosen Title. Only its Name is stored, and
            // the submit buttons re-evaluate afterwards.
            Command command = new Command<Title>(salutation =>
                                                 {
                                                     SelectedSalutation = salutation.Name;

                                                     AddInviteCommand.RaiseCanExecuteChanged();
                                                     AddContactCommand.RaiseCanExecuteChanged();
                                                 });

            await _titlePickerService.SelectTitle(_titleManager, _selectedSalutation, command);
        }

        private async Task PhoneCountryPickerCommandAction()
        {
            Command command = new Command<Country>(CountryChanged);

            // The country picker is opened through _companyPickerService with the current phone
            // country preselected; CountryChanged receives the choice.
            await _companyPickerService.SelectCountry(_countryManager, PhoneNumberManager.PhoneSecondaryCountry, command);
        }

        private void CountryChanged(Country country)
        {
            PhoneNumberManager.PhoneSecondaryCountry = country;

            // The number typed so far is revalidated against the newly chosen country, because its
            // validity depends on that country.
            ValidatePhoneNumberCommand.Execute(PhoneNumberManager.PhoneSecondary.Value);
        }

        /// <summary>
        /// Runs for changes to FirstName, LastName or Email and refreshes all three submit
        /// commands.
        /// </summary>
        private void OnValidatableValueChanged(object sender, EventArgs e)
        {
            // Editing the email after a 409 clears IsAlreadySent. For example, after a 409 the
            // user changes the address, so Add becomes possible again and Resend is disabled.
            if (sender.Equals(Email) && _isAlreadySent)
            {
                IsAlreadySent = !_isAlreadySent;
            }

            AddInviteCommand.RaiseCanExecuteChanged();
            ResendInviteCommand.RaiseCanExecuteChanged();

            AddContactCommand.RaiseCanExecuteChanged();
        }

        private void SetupValidations()
        {
            FirstName = new Validatable<string>();
            LastName = new Validatable<string>();
            Email = new Validatable<string>();

            FirstName.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[StringConstants.FirstNameRequired], });
            LastName.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[StringConstants.LastNameRequired], });

            // The email format regex is read from the UI configuration once, when the view model
            // is constructed.
            Email.AddRule(new EmailValidationRule<string>(_uiConfigurationRemoteService.UiConfiguration.EmailRegex) { ValidationMessage = Translator[StringConstants.EmailInvalid] });
            Email.AddRule(new RequiredValidationRule<string> { ValidationMessage = Translator[StringConstants.EmailRequired], });
            // This rule carries the already-exists message for a 400 code. The submit actions pass
            // _email to ProcessRequest as a validatable so that a server failure can reach this
            // field.
            Email.AddRule(new ApiValidationRule
                          {
                              FailedCode = 400,
                              ValidationMessage = Translator[StringConstants.EmailAlreadyExists],
                          });
        }

        /// <summary>
        /// Builds the invitation from the backing fields, including the centre roles with their
        /// admin flag and the phone formatted for the selected country.
        /// </summary>
        private async Task AddInviteCommandAction()
        {
            ShowLoader(true);

            var request = new InviteContactRequest
                          {
                              Salutation = _selectedSalutation,
                              FirstName = _firstName.Value,
                              LastName = _lastName.Value,
                              EmailAddress = _email.Value,
                              InvitedByContactId = UserContext.ContactId,
                              CentreRoles = _centreRoles,
                              JobTitle = _jobTitle,
                              PhoneNumber = PhoneNumberManager.PhoneSecondary.GetPhoneNumberForUpdate(_phoneNumberManager.PhoneSecondaryCountry)
                          };

            // HideLoader runs after the request whatever the outcome, before the result is
            // inspected.
            ResponseData result = await ProcessRequest(() => _invitationRemoteService.SendInvitation(request), validatables: new[] { _email });
            HideLoader();

            if (result.IsSuccessful)
            {
                await HandleSuccessfulInvitation(Translator[StringConstants.InviteSuccessfulMessage]);
            }
            else
            {
                // A 409 marks the invite as already sent and Email as invalid. This disables
                // AddInviteCommand and enables ResendInviteCommand. Both branches show the same
                // failure toast.
                if (result.StatusCode == 409)
                {
                    IsAlreadySent = true;
                    Email.IsValid = false;
                    ResendInviteCommand.RaiseCanExecuteChanged();

                    ToastService.Error(string.Empty, Translator[StringConstants.InviteSendingFailedMessage]);
                }
                else
                {
                    ToastService.Error(string.Empty, Translator[StringConstants.InviteSendingFailedMessage]);
                }
            }
        }

        private async Task AddContactCommandAction()
        {
            ShowLoader(true);

            // A contact request carries no centre roles and no inviter id, unlike the invitation
            // request.
            var request = new Contact
                          {
                              EmailAddress = _email.Value,
                              PersonalName = new PersonalName(_firstName.Value, _lastName.Value, _selectedSalutation),
                              JobTitle = _jobTitle,
                              PrimaryPhoneNumber = PhoneNumberManager.PhoneSecondary.GetPhoneNumberForUpdate(_phoneNumberManager.PhoneSecondaryCountry)
                          };

            ResponseData result = await ProcessRequest(() => _contactRemoteService.AddContact(request), validatables: new[] { _email });

            HideLoader();

            if (result.IsSuccessful)
            {
                // The created contact is kept only when the response is typed as
                // ResponseData<Contact>; otherwise _requestedContact keeps its previous value.
                if (result is ResponseData<Contact> contactResponse)
                {
                    _requestedContact = contactResponse.Data;
                }

                await HandleSuccessfulInvitation(Translator[StringConstants.AddTeamMemberSuccessfulMessage]);
            }
            else
            {
                ToastService.Error(string.Empty, Translator[StringConstants.InviteSendingFailedMessage]);
            }
        }

        /// <summary>
        /// InvitationSuccessful is set before navigating back so CanNavigateFromAsync skips the
        /// leave popup. The success toast is shown after navigation.
        /// </summary>
        private async Task HandleSuccessfulInvitation(string toastSuccessfulMessage)
        {
            InvitationSuccessful = true;

            // Telemetry records the admin flag as the page shows it, not per role.
            AnalyticsService.AddMemberSuccessTelemetry(UserContext.AccountId, UserContext.CompanyName, _isAdmin, UploadType.Automatic);
            await NavigationService.NavigateBackAsync();

            ToastService.Success(string.Empty, toastSuccessfulMessage);
        }

        private async Task ResendInviteCommandAction()
        {
            // The resend request omits the job title and phone number that the first invitation
            // sent.
            var request = new InviteContactRequest
                          {
                              Salutation = _selectedSalutation,
                              FirstName = _firstName.Value,
                              LastName = _lastName.Value,
                              EmailAddress = _email.Value,
                              InvitedByContactId = UserContext.ContactId,
                              CentreRoles = _centreRoles
                          };

            ShowLoader();

            ResponseData result = await ProcessRequest(() => _invitationRemoteService.ResendInvitation(request), validatables: new[] { _email });

            HideLoader();

            if (result.IsSuccessful)
            {
                await HandleSuccessfulInvitation(Translator[StringConstants.InviteSuccessfulMessage]);
            }
            else
            {
                ToastService.Error(string.Empty, Translator[StringConstants.InviteSendingFailedMessage]);
            }
        }

        /// <summary>
        /// The true argument is passed through to GetCentreRoles as given. The roles are copied
        /// into a list and every role's IsAdmin is reset to false, matching IsAdmin's initial
        /// false.
        /// </summary>
        private async Task ConfigureCentreRoles(CancellationToken cancellationToken = default)
        {
            ResponseData<IEnumerable<CentreRole>> roles = await _contactRemoteService.GetCentreRoles(true, cancellationToken);
            if (roles.IsSuccessful)
            {
                _centreRoles = roles.Data.ToList();
                // The ForEach extension comes from Xamarin.Forms.Internals and mutates the stored
                // role objects in place.
                _centreRoles.ForEach(x => x.IsAdmin = false);
            }
        }

        /// <summary>
        /// Validation is delegated to the phone manager, which reports back through the
        /// NotifyCommands callback.
        /// </summary>
        private async Task ValidatePhoneNumberCommandAction(string value)
        {
            await _phoneNumberManager.ValidatePhoneSecondaryNumber(value);
        }

        /// <summary>
        /// A non-string or empty argument returns false, so an empty phone number is never sent for
        /// validation.
        /// </summary>
        public bool CanExecuteValidatePhoneNumberCommand(object value)
        {
            return !string.IsNullOrEmpty(value as string);
        }

        /// <summary>
        /// Resend is not refreshed here because its predicate ignores the phone number.
        /// </summary>
        private void NotifyCommands()
        {
            AddInviteCommand.RaiseCanExecuteChanged();
            AddContactCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Uses the string IsValid extension on each raw value; any single true result counts as a
        /// filled form for the leave prompt.
        /// </summary>
        private bool AnyFieldPopulated()
        {
            return FirstName.Value.IsValid()
                   || LastName.Value.IsValid()
                   || Email.Value.IsValid();
        }

        #region Properties

        /// <summary>
        ///     Gets the phone number model.
        /// </summary>
        public IPhoneNumberManager PhoneNumberManager => _phoneNumberManager;

        /// <summary>
        /// Navigates to the help centre landing page.
        /// </summary>
        public IAsyncCommand OpenFAQCommand { get; }

        /// <summary>
        ///     Gets or sets the selected salutation.
        /// </summary>
        public string SelectedSalutation
        {
            get => _selectedSalutation;
            set => SetProperty(ref _selectedSalutation, value);
        }

        /// <summary>
        ///     Gets the salutation picker command.
        /// </summary>
        public IAsyncCommand SalutationPickerCommand { get; }

        /// <summary>
        ///     Gets or sets the first name.
        /// </summary>
        public Validatable<string> FirstName
        {
            get => _firstName;
            set => SetProperty(ref _firstName, value);
        }

        /// <summary>
        ///     Gets or sets the lastName.
        /// </summary>
        public Validatable<string> LastName
        {
            get => _lastName;
            set => SetProperty(ref _lastName, value);
        }

        /// <summary>
        ///     Gets the email.
        /// </summary>
        public Validatable<string> Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        /// <summary>
        ///     Gets or sets the selected job title.
        /// </summary>
        public string JobTitle
        {
            get => _jobTitle;
            set => SetProperty(ref _jobTitle, value);
        }

        /// <summary>
        ///     Gets or sets the selected company.
        /// </summary>
        public string SelectedCompany
        {
            get => _selectedCompany;
            set => SetProperty(ref _selectedCompany, value);
        }

        /// <summary>
        /// Gets the <see cref="IAsyncCommand"/> to send an invitation.
        /// </summary>
        public IAsyncCommand AddInviteCommand { get; }

        /// <summary>
        /// Gets the <see cref="IAsyncCommand"/> to add a new contact.
        /// </summary>
        public IAsyncCommand AddContactCommand { get; }

        /// <summary>
        /// Gets or sets the is admin setting.
        /// </summary>
        public bool IsAdmin
        {
            get => _isAdmin;
            // Setting this directly does not update the centre roles; only
            // IsAdminStateChangedCommand copies the value onto the first role.
            set => SetProperty(ref _isAdmin, value);
        }

        /// <summary>
        /// Gets the <see cref="IAsyncCommand"/> to resend invite.
        /// </summary>
        public IAsyncCommand ResendInviteCommand { get; }

        /// <summary>
        ///     Gets the command to toggle the admin value.
        /// </summary>
        public ICommand IsAdminStateChangedCommand { get; }

        /// <summary>
        ///     Gets or sets a value indicating whether it is already sent.
        /// </summary>
        public bool IsAlreadySent
        {
            get => _isAlreadySent;
            // Read by both add and resend predicates, so a change here only takes effect once
            // those commands raise CanExecuteChanged.
            set => SetProperty(ref _isAlreadySent, value);
        }

        /// <summary>
        /// Filled from the navigation parameter of the same name in InitializeAwareAsync.
        /// </summary>
        public bool IsCAJourney
        {
            get => _isCAJourney;
            set => SetProperty(ref _isCAJourney, value);
        }

        /// <summary>
        /// Gets or sets whether the invitation was move to a successful state.
        /// </summary>
        public bool InvitationSuccessful
        {
            get => _invitationSuccessful;
            // Once true, it stays true for this view model and suppresses the leave confirmation.
            set => SetProperty(ref _invitationSuccessful, value);
        }

        /// <summary>
        ///     Get the country picker command.
        /// </summary>
        public IAsyncCommand PhoneCountryPickerCommand { get; }

        /// <summary>
        /// Gets the validation command.
        /// </summary>
        public IAsyncCommand<string> ValidatePhoneNumberCommand { get; }

        /// <summary>
        /// Gets the admin setting tooltip message.
        /// </summary>
        public string AdministratorPermissionsTooltipMessage => Translator[StringConstants.AdministratorPermissionsMessageLine1]
                                                                + CoreConstants.NewLine
                                                                + Translator[StringConstants.AdministratorPermissionsMessageLine2]
                                                                + CoreConstants.NewLine
                                                                + Translator[StringConstants.AdministratorPermissionsMessageLine3]
                                                                + CoreConstants.NewLine
                                                                + Translator[StringConstants.AdministratorPermissionsMessageLine4]
                                                                + CoreConstants.ColonSymbol
                                                                + Translator[StringConstants.AdministratorPermissionsMessageLine5];

        #endregion
    }
}
