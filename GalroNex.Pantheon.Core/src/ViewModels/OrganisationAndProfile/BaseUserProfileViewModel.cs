/*
 * Base view model for a user-profile form with first name, last name, email, a selected country
 * and state, and primary and secondary phone numbers. The constructor pulls phone, country, state,
 * billing-address, picker and UI-configuration dependencies from a wrapper, initialises the
 * managers with this view model, and attaches validation rules and change handlers. Picker
 * commands open the company picker service and route the chosen country or state back through
 * private callbacks that update the managers and re-run phone validation. Changes to names, email,
 * billing address, country and state all end in NextCommandValidationOnChanged, which asks the UI
 * thread to re-evaluate NextCommand. Derived classes must assign the command properties, including
 * NextCommand, and implement UpdatePhoneCountry.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using GalroNex.Pantheon.Models.Validation;
using Xamarin.CommunityToolkit.ObjectModel;
using System.Diagnostics;
using GalroNex.Pantheon.Core.Abstractions.Contracts.Managers;
using GalroNex.Pantheon.Core.Abstractions.Contracts.RemoteServices;
using GalroNex.Pantheon.Core.Abstractions.Base;
using GalroNex.Pantheon.Core.Common.Abstractions;
using GalroNex.Pantheon.Core.Common.ViewModels;
using GalroNex.Pantheon.Models.Models.Common;
using Xamarin.Forms;
using GalroNex.Pantheon.Core.Common.Utils;
using GalroNex.Pantheon.Models.Validation.Abstractions;
using aba;
namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile
{
		public abstract class BaseUserProfileViewModel: BaseViewModel
		{
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private readonly IPhoneNumberManager _phoneNumberManager;
				public IPhoneNumberManager PhoneNumberManager
				{
						get
						{
								return this._phoneNumberManager;
						}
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private readonly ICountryManager _countryManager;
				public ICountryManager CountryManager
				{
						get
						{
								return this._countryManager;
						}
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private readonly IStateManager _stateManager;
				public IStateManager StateManager
				{
						get
						{
								return this._stateManager;
						}
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private readonly ICompanyPickerService _companyPickerService;
				public ICompanyPickerService CompanyPickerService
				{
						get
						{
								return this._companyPickerService;
						}
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private readonly IUiConfigurationRemoteService _uiConfigurationRemoteService;
				public IUiConfigurationRemoteService UiConfigurationRemoteService
				{
						get
						{
								return this._uiConfigurationRemoteService;
						}
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private readonly IBillingAddressManager _billingAddressManager;
				public IBillingAddressManager BillingAddressManager
				{
						get
						{
								return this._billingAddressManager;
						}
				}
				/// <summary>
				/// Backing field for SelectedCountry; UpdateCountryAndState reads this field
				/// directly, so it must already hold the new country when that method runs.
				/// </summary>
				protected Country _selectedCountry;
				/// <summary>
				/// These two flags are set to true only when the user picks a phone country through
				/// a picker callback below; nothing in this class resets them.
				/// </summary>
				protected bool _isPrimaryPhoneCountryManuallySelected;
				protected bool _isSecondaryPhoneCountryManuallySelected;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IAsyncCommand _nextCommand;
				public IAsyncCommand NextCommand
				{
						get
						{
								return this._nextCommand;
						}
						set
						{
								this._nextCommand=value;
						}
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IAsyncCommand _selectCountryCommand;
				public IAsyncCommand SelectCountryCommand
				{
						get
						{
								return this._selectCountryCommand;
						}
						set
						{
								this._selectCountryCommand=value;
						}
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IAsyncCommand _selectStateCommand;
				public IAsyncCommand SelectStateCommand
				{
						get
						{
								return this._selectStateCommand;
						}
						set
						{
								this._selectStateCommand=value;
						}
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IAsyncCommand _phonePrimaryPickerCommand;
				public IAsyncCommand PhonePrimaryPickerCommand
				{
						get
						{
								return this._phonePrimaryPickerCommand;
						}
						set
						{
								this._phonePrimaryPickerCommand=value;
						}
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IAsyncCommand _phoneSecondaryPickerCommand;
				public IAsyncCommand PhoneSecondaryPickerCommand
				{
						get
						{
								return this._phoneSecondaryPickerCommand;
						}
						set
						{
								this._phoneSecondaryPickerCommand=value;
						}
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IAsyncCommand<string> _validatePrimaryPhoneNumberCommand;
				public IAsyncCommand<string> ValidatePrimaryPhoneNumberCommand
				{
						get
						{
								return this._validatePrimaryPhoneNumberCommand;
						}
						set
						{
								this._validatePrimaryPhoneNumberCommand=value;
						}
				}
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private IAsyncCommand<string> _validateSecondaryPhoneNumberCommand;
				public IAsyncCommand<string> ValidateSecondaryPhoneNumberCommand
				{
						get
						{
								return this._validateSecondaryPhoneNumberCommand;
						}
						set
						{
								this._validateSecondaryPhoneNumberCommand=value;
						}
				}
				/// <summary>
				/// True once countries are loaded or once loading has failed, so the country picker
				/// stays enabled in both cases and is disabled only while loading is still pending.
				/// </summary>
				public bool CanChangeCountry
				{
						get
						{
								return this.CountryManager.HasCountries || this.CountryManager.CountriesLoadingFailed;
						}
				}
				public bool CanExecuteCommand
				{
						get
						{
								return !this.IsBusy;
						}
				}
				/// <summary>
				/// Returns false for null, for an empty string and for any argument that is not a
				/// string, so a blank phone field does not start a validation.
				/// </summary>
				public bool CanExecuteValidatePhoneNumberCommand(object arg) => !string.IsNullOrEmpty(arg as string);
				/// <summary>
				/// Each Validatable starts as a new instance so the constructor can attach rules
				/// and ValueChanged handlers without null checks; replacing one through its setter
				/// leaves the handlers on the old instance.
				/// </summary>
				private Validatable<string> _firstName = new Validatable<string>();
				public Validatable<string> FirstName
				{
						get
						{
								return this._firstName;
						}
						set
						{
								this.SetProperty<Validatable<string>>(ref this._firstName, value, aba.cpo.LI(), default(Action), default(Action), default(Func<Validatable<string>, Validatable<string>, Boolean>));
						}
				}
				private Validatable<string> _lastName = new Validatable<string>();
				public Validatable<string> LastName
				{
						get
						{
								return this._lastName;
						}
						set
						{
								this.SetProperty<Validatable<string>>(ref this._lastName, value, aba.cpo.Li(), default(Action), default(Action), default(Func<Validatable<string>, Validatable<string>, Boolean>));
						}
				}
				private Validatable<string> _email = new Validatable<string>();
				public Validatable<string> Email
				{
						get
						{
								return this._email;
						}
						set
						{
								this.SetProperty<Validatable<string>>(ref this._email, value, aba.cpo.LJ(), default(Action), default(Action), default(Func<Validatable<string>, Validatable<string>, Boolean>));
						}
				}
				public Country SelectedCountry
				{
						get
						{
								return _selectedCountry;
						}
						set
						{
								// Order matters: UpdatePhoneCountry runs first, while
								// _selectedCountry still holds the previous country, then the
								// field is stored and raised, and only then UpdateCountryAndState
								// reads the stored value.
								UpdatePhoneCountry(value);
								SetProperty(ref _selectedCountry, value, aba.cpo.Nu());
								UpdateCountryAndState();
						}
				}
				/// <summary>
				/// Undoes the constructor's ValueChanged subscriptions and destroys the country,
				/// phone and billing-address managers; call it once, after which the managers
				/// should not be used.
				/// </summary>
				public override void Destroy()
				{
						base.Destroy();
						LastName.ValueChanged-=OnValidatableValueChanged;
						FirstName.ValueChanged-=OnValidatableValueChanged;
						Email.ValueChanged-=OnValidatableValueChanged;
						CountryManager.Destroy();
						PhoneNumberManager.Destroy();
						BillingAddressManager.Destroy();
				}
				/// <summary>
				/// Loads states for whatever SelectedCountry holds at call time, so set the country
				/// first.
				/// </summary>
				public async Task LoadStates(CancellationToken cancellationToken=default)
				{
						await StateManager.LoadStates(SelectedCountry,cancellationToken);
				}
				protected async Task ExecuteSelectStateCommand()
				{
						// The state picker reports its choice through this command into
						// OnStateSelected; the current county and picker label come from
						// StateManager.
						var stateSelectedCommand=new Command<State>(OnStateSelected);
						await CompanyPickerService.SelectState(CountryManager,SelectedCountry,StateManager.County,StateManager.StatePickerLabelTranslation,stateSelectedCommand);
				}
				protected async Task ExecuteSelectCountryCommand()
				{
						// Unlike the phone pickers, this one uses an async command so
						// OnCountrySelected can await the state load; the only difference in the
						// trailing flags is the first argument, false here.
						var countrySelectedCommand=new CustomAsyncCommand<Country>(OnCountrySelected);
						await CompanyPickerService.SelectCountry(CountryManager,SelectedCountry,countrySelectedCommand,false,false,false);
				}
				private async Task OnCountrySelected(Country country)
				{
						// Going through the property runs the full setter chain (phone country,
						// state county, postcode rule, NextCommand refresh) before states are
						// reloaded for the new country.
						SelectedCountry=country;
						await LoadStates();
				}
				protected async Task ExecutePhonePrimaryPickerCommand()
				{
						var countrySelectedCommand=new Command<Country>(OnPhonePrimaryCountrySelected);
						await CompanyPickerService.SelectCountry(CountryManager,PhoneNumberManager.PhonePrimaryCountry,countrySelectedCommand,true,false,false);
				}
				private void OnPhonePrimaryCountrySelected(Country country)
				{
						// Compares by three-letter ISO code; when no primary country is set yet
						// the left side is null, so any country with a code counts as a change and
						// is stored.
						if(PhoneNumberManager.PhonePrimaryCountry?.IsoCodeThreeLetter!=country.IsoCodeThreeLetter){
								PhoneNumberManager.PhonePrimaryCountry=country;
								_isPrimaryPhoneCountryManuallySelected=true;
								PhoneNumberManager.IsPrimaryPhoneCountryManuallySelected=true;
								// The primary number is re-validated against the new country's
								// rules, since a number valid for one country may be invalid for
								// another.
								ValidatePrimaryPhoneNumberCommand.Execute(PhoneNumberManager.PhonePrimary.Value);
						}
						// If the secondary number is still empty, its country follows the primary
						// choice, and this runs even when the primary country did not change;
						// picking the same country twice still updates an empty secondary.
						if(string.IsNullOrEmpty(PhoneNumberManager.PhoneSecondary.Value)){
								PhoneNumberManager.PhoneSecondaryCountry=country;
								ValidateSecondaryPhoneNumberCommand.Execute(PhoneNumberManager.PhoneSecondary.Value);
						}
				}
				protected async Task ExecutePhoneSecondaryPickerCommand()
				{
						var countrySelectedCommand=new Command<Country>(OnPhoneSecondaryCountrySelected);
						await CompanyPickerService.SelectCountry(CountryManager,PhoneNumberManager.PhoneSecondaryCountry,countrySelectedCommand,true,false,false);
				}
				/// <summary>
				/// Unlike the primary callback, this always overwrites the secondary country and
				/// re-validates, with no comparison against the previous value.
				/// </summary>
				private void OnPhoneSecondaryCountrySelected(Country country)
				{
						PhoneNumberManager.PhoneSecondaryCountry=country;
						_isSecondaryPhoneCountryManuallySelected=true;
						ValidateSecondaryPhoneNumberCommand.Execute(PhoneNumberManager.PhoneSecondary.Value);
				}
				protected async Task ExecuteValidatePrimaryPhoneNumberCommand(string primaryPhoneValue)
				{
						await PhoneNumberManager.ValidatePhonePrimaryNumber(primaryPhoneValue);
				}
				protected async Task ExecuteValidateSecondaryPhoneNumberCommand(string secondaryPhoneValue)
				{
						await PhoneNumberManager.ValidatePhoneSecondaryNumber(secondaryPhoneValue);
				}
				/// <summary>
				/// Managers must be taken from the wrapper before any Init call below, because the
				/// Init calls and rule setup go through the properties that return these fields.
				/// </summary>
				protected BaseUserProfileViewModel(IBaseService baseService,IDependencyWrapper<BaseUserProfileViewModel> dependencyWrapper): base(baseService, null)
				{
					this._phoneNumberManager =dependencyWrapper.Get<IPhoneNumberManager>();
					this._countryManager =dependencyWrapper.Get<ICountryManager>();
					this._stateManager =dependencyWrapper.Get<IStateManager>();
					this._billingAddressManager =dependencyWrapper.Get<IBillingAddressManager>();
					this._companyPickerService =dependencyWrapper.Get<ICompanyPickerService>();
					this._uiConfigurationRemoteService =dependencyWrapper.Get<IUiConfigurationRemoteService>();
						CountryManager.Init(this);
						StateManager.Init(this);
						PhoneNumberManager.Init(this);
						// The phone manager and billing-address manager are handed
						// NextCommandValidationOnChanged, so their own validation changes also
						// refresh NextCommand.
						PhoneNumberManager.SetGeneralValidationAction(NextCommandValidationOnChanged);
						BillingAddressManager.SetUpInitialBillingAddressValidations(BillingAddressOnChanged,NextCommandValidationOnChanged);
						FirstName.AddRule(new RequiredValidationRule<string>{ValidationMessage=Translator[aba.cpo.oQ()]});
						LastName.AddRule(new RequiredValidationRule<string>{ValidationMessage=Translator[aba.cpo.oq()]});
						// Email gets a required rule and a format rule; the regex is read once
						// here from UiConfiguration, so that configuration must already be loaded
						// before this view model is built, and later changes to it do not affect
						// this instance.
						Email.AddRules(new RequiredValidationRule<string>{ValidationMessage=Translator[aba.cpo.lQ()]},new EmailValidationRule<string>(UiConfigurationRemoteService.UiConfiguration.EmailRegex){ValidationMessage=Translator[aba.cpo.oR()]});
						// These subscriptions are removed in Destroy; a new subscription here
						// needs a matching removal there.
						LastName.ValueChanged+=OnValidatableValueChanged;
						FirstName.ValueChanged+=OnValidatableValueChanged;
						Email.ValueChanged+=OnValidatableValueChanged;
				}
				private void OnValidatableValueChanged(object sender,EventArgs e)
				{
						NextCommandValidationOnChanged();
				}
				/// <summary>
				/// Called from the SelectedCountry setter after the field is stored; it raises a
				/// property change, sets the state county and postcode rule for the new country,
				/// then refreshes NextCommand.
				/// </summary>
				protected void UpdateCountryAndState()
				{
						OnPropertyChanged(aba.cpo.@or());
						StateManager.SetCountyBasedOnCountryCode(_selectedCountry);
						CountryManager.SetPostCodeValidation(_selectedCountry,BillingAddressManager.Postcode);
						NextCommandValidationOnChanged();
				}
				private void BillingAddressOnChanged(object sender,EventArgs e) => NextCommandValidationOnChanged();
				/// <summary>
				/// The CanExecute refresh is queued on the main thread and not awaited, so callers
				/// from background validation return at once and the UI sees the change later.
				/// </summary>
				protected void NextCommandValidationOnChanged()
				{
						GalroNex.Pantheon.Core.Abstractions.Application.DeviceExtensions.InvokeOnMainThreadAndForget(RaiseNextCommandCanExecuteChanged);
				}
				/// <summary>
				/// Called by the SelectedCountry setter before the new value is stored; the
				/// argument is the incoming country, while SelectedCountry still returns the old
				/// one.
				/// </summary>
				protected abstract void UpdatePhoneCountry(Country country);
				/// <summary>
				/// Stores the picked state in StateManager.County and refreshes NextCommand, since
				/// the state can affect whether the form is complete.
				/// </summary>
				private void OnStateSelected(State state)
				{
						StateManager.County=state;
						NextCommandValidationOnChanged();
				}
				/// <summary>
				/// NextCommand must be assigned by the derived class before any field change
				/// occurs, or this throws a NullReferenceException on the main thread.
				/// </summary>
				private void RaiseNextCommandCanExecuteChanged()
				{
						NextCommand.RaiseCanExecuteChanged();
				}
		}
}
