/*
 * Base view model for a call-divert phone page. It keeps four validated phone entries and a radio
 * group that picks the active one, and it builds a CallDivertPhones model that derived classes
 * submit from ExecuteUpdateCommandAsync. The required and regex rules move to whichever entry the
 * radio group selects, and each field or selection change re-checks whether SubmitCommand can run.
 * On forward navigation, an existing divert fills the entries and records the starting selection
 * for IsInitialPhoneSelectedStateChanged, while a new entry starts with no selection. Destroy
 * detaches the handlers the constructor attached.
 */
using GalroNex.Pantheon.Core.Common.ViewModels;
namespace GalroNex.Pantheon.Core.ViewModels.OrganisationAndProfile.CallManagment
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using Common;
	using Common.Abstractions;
	using Common.Utils;
	using Core.Abstractions.Application;
	using Core.Abstractions.Contracts.RemoteServices;
	using Core.Navigation;
	using Models.Models.CallDivert;
	using Models.Validation;
	using Models.Validation.Abstractions;
	using Pantheon.Models.Validation;
	using Xamarin.CommunityToolkit.ObjectModel;
	using Xamarin.Forms;
	using static Core.Abstractions.Application.DeviceExtensions;

	/// <summary>
	/// Represents a ViewModel for a specific Call Diver Type Abstract Phone Page.
	/// </summary>
	public abstract class CallDivertAbstractPhoneViewModel: BaseViewModel
	{
		protected readonly ICallDivertRemoteService _callDivertRemoteService;

		private readonly RequiredValidationRule<string> _fieldNotEmptyValidationRule;
		private readonly RegExValidationRule<string> _phoneRegExRule;
		/// <summary>
		/// Pairs each phone type with its entry so rules can be moved, diverts collected and
		/// incoming diverts matched by type. It holds the instances created in the constructor.
		/// </summary>
		private readonly IReadOnlyList<(CallDivertPhoneType Type, Validatable<string> Entry)> _phoneEntries;
		private readonly bool _isNewEntry;

		#region fields

		private bool _isVoicemailVisible = default;
		private bool _isPhoneNumberUpdating = default;
		private Validatable<string> _mobilePhone = default;
		private Validatable<string> _homePhone = default;
		private Validatable<string> _otherPhone = default;
		private Validatable<string> _emergencyPhone = default;
		private PhoneRadioButtonGroup _phoneRadio = default;
		private CentreInfo _centreData = default;

		/// <summary>
		/// Selection captured when existing diverts load. For a new entry it stays at the enum
		/// default.
		/// </summary>
		protected CallDivertPhoneType _initialSelectedState = default;
		/// <summary>
		/// Filled in UpdateFieldValues in the order of matched entries, one value per matched
		/// divert.
		/// </summary>
		protected IList<string> _initialPhoneValues = default;

		#endregion

		#region properties

		public IAsyncCommand SubmitCommand { get; }

		public PhoneRadioButtonGroup PhoneRadio
		{
			get => _phoneRadio;
			set => SetProperty(ref _phoneRadio, value);
		}

		public Validatable<string> MobilePhoneNumber
		{
			get => _mobilePhone;
			set => SetProperty(ref _mobilePhone, value);
		}

		public Validatable<string> HomePhoneNumber
		{
			get => _homePhone;
			set => SetProperty(ref _homePhone, value);
		}

		public Validatable<string> OtherPhoneNumber
		{
			get => _otherPhone;
			set => SetProperty(ref _otherPhone, value);
		}

		public Validatable<string> EmergencyPhoneNumber
		{
			get => _emergencyPhone;
			set => SetProperty(ref _emergencyPhone, value);
		}

		public bool IsVoicemailVisible
		{
			get => _isVoicemailVisible;
			set => SetProperty(ref _isVoicemailVisible, value);
		}

		public bool IsPhoneNumberUpdating
		{
			get => _isPhoneNumberUpdating;
			set => SetProperty(ref _isPhoneNumberUpdating, value);
		}
		#endregion
		/// <summary>
		/// Initializes a new instance of the <see cref="CallDivertAbstractPhoneViewModel"/> class.
		/// </summary>
		/// <param name="baseService">Base service with common View Model functions.</param>
		/// <param name="callDivertRemoteService">A service to perform remote call divert system actions.</param>
		/// <param name="isNewEntry">If it is new created phones.</param>
		protected CallDivertAbstractPhoneViewModel(
			IBaseService baseService,
			ICallDivertRemoteService callDivertRemoteService,
			IUiConfigurationRemoteService uiConfigurationRemoteService,
			bool isNewEntry)
			: base(baseService)
		{
			_callDivertRemoteService = callDivertRemoteService;
			_isNewEntry = isNewEntry;
			PhoneRadio = new PhoneRadioButtonGroup();

			_initialPhoneValues = new List<string>();

			_fieldNotEmptyValidationRule = new RequiredValidationRule<string>
			{
				ValidationMessage = Translations.com_galronex_pantheon_merchant_validation_fieldRequired,
			};

			// The same two rule instances are shared by all entries. Field_SelectedPhoneChanged
			// moves them rather than creating new ones.
			_phoneRegExRule = new RegExValidationRule<string>(uiConfigurationRemoteService.UiConfiguration.PhoneRegex)
			{
				ValidationMessage = Translations.com_galronex_pantheon_merchant_validation_fieldRequired,
			};

			MobilePhoneNumber = new Validatable<string>();
			HomePhoneNumber = new Validatable<string>();
			OtherPhoneNumber = new Validatable<string>();
			EmergencyPhoneNumber = new Validatable<string>();

			// Built after the four properties are assigned, so each tuple holds the live entry
			// instead of null.
			_phoneEntries = new List<(CallDivertPhoneType, Validatable<string>)>()
			{
				(CallDivertPhoneType.Mobile, MobilePhoneNumber),
				(CallDivertPhoneType.Home, HomePhoneNumber),
				(CallDivertPhoneType.Other, OtherPhoneNumber),
				(CallDivertPhoneType.Emergency, EmergencyPhoneNumber),
			};

			MobilePhoneNumber.PropertyChanged += FieldPropertyChanged;
			HomePhoneNumber.PropertyChanged += FieldPropertyChanged;
			OtherPhoneNumber.PropertyChanged += FieldPropertyChanged;
			EmergencyPhoneNumber.PropertyChanged += FieldPropertyChanged;
			PhoneRadio.PropertyChanged += Field_SelectedPhoneChanged;

			// Submit is enabled only when the model is not busy, every entry is valid and centre
			// data is present.
			SubmitCommand = new CustomAsyncCommand(ExecuteUpdateCommandAsync, () => !IsBusy && ValidateFields());

			IsVoicemailVisible = true;
		}

		/// <inheritdoc />
		public override Task InitializeAwareAsync(INavigationParameters navigationParameters)
		{
			// If the parameter is absent, _centreData stays null and ValidateFields keeps submit
			// disabled. GetCallDivertModel reads it directly.
			navigationParameters.TryGetValue(KnownNavigationParameters.CentreSelectedName, out _centreData);
			return base.InitializeAwareAsync(navigationParameters);
		}

		/// <inheritdoc />
		public override async Task OnNavigatedToAsync(INavigationParameters navigationParameters, CancellationToken cancellationToken)
		{
			// Returning back to this page keeps the user's current edits instead of reloading them
			// from parameters.
			if (navigationParameters.NavigationMode == NavigationMode.Back)
			{
				return;
			}

			if (_isNewEntry)
			{
				InvokeOnMainThreadAndForget(() =>
				{
					PhoneRadio.SetPhoneType(CallDivertPhoneType.NoSelection);
				});
			}
			else if (navigationParameters.TryGetValue(KnownNavigationParameters.CallDivertSelectedName, out CallDivertPhones phones))
			{
				await InvokeOnMainThreadAsync(() =>
				{
					// An inactive divert shows NoSelection whatever Selected holds. An active one
					// relies on Selected having a value.
					PhoneRadio.SetPhoneType(phones.IsActive ? phones.Selected.Value :  CallDivertPhoneType.NoSelection);
					_initialSelectedState = PhoneRadio.PhoneType;
					UpdateFieldValues(phones.Diverts);
				});
			}

			await base.OnNavigatedToAsync(navigationParameters, cancellationToken);
		}

		private void FieldPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			SubmitCommand.RaiseCanExecuteChanged();
		}

		private void Field_SelectedPhoneChanged(object sender, PropertyChangedEventArgs e)
		{
			// Clears the rules from every entry first, so at most one entry carries them after the
			// selection changes.
			foreach ((var _, var entry) in _phoneEntries)
			{
				entry.RemoveRule(_fieldNotEmptyValidationRule);
				entry.RemoveRule(_phoneRegExRule);
			}

			// For NoSelection or Voicemail no tuple matches, and FirstOrDefault yields a default
			// tuple whose Item2 is null. In that case no entry gets rules.
			var selectedFiled = _phoneEntries.FirstOrDefault(x => x.Type == PhoneRadio.PhoneType).Item2;

			if (selectedFiled is not null)
			{
				selectedFiled.AddRule(_fieldNotEmptyValidationRule);
				selectedFiled.AddRule(_phoneRegExRule);
				// Marks the newly selected entry dirty so its validation state is evaluated even
				// before the user edits it.
				selectedFiled.IsDirty = true;
			}

			SubmitCommand.RaiseCanExecuteChanged();
		}

		/// <summary>
		/// A command for Executing the command.
		/// </summary>
		/// <returns>A <see cref="Task"/> representing an async operation.</returns>
		protected abstract Task ExecuteUpdateCommandAsync();

		protected virtual bool ValidateFields()
		{
			return MobilePhoneNumber.IsValid
				&& HomePhoneNumber.IsValid
				&& OtherPhoneNumber.IsValid
				&& EmergencyPhoneNumber.IsValid
				&& _centreData is not null;
		}

		protected bool IsInitialPhoneSelectedStateChanged() => PhoneRadio.PhoneType != _initialSelectedState;

		#region private methods

		private IList<Divert> GetSelectedPhones()
		{
			IList<Divert> diverts = new List<Divert>();

			// Iterate over phone field entries and add all populated fields to model.
			foreach ((var phoneType, var entry) in _phoneEntries)
			{
				// Every valid, non-blank entry is sent, not only the selected one. For example,
				// with Mobile and Home both filled and Home selected, the model gets two diverts.
				if (entry.IsValid && !string.IsNullOrWhiteSpace(entry.Value))
				{
					diverts.Add(new Divert { Type = phoneType, Value = entry.Value });
				}
			}

			if (PhoneRadio.IsVoicemailSelected)
			{
				// Voicemail carries no number, so it is added with a null value whenever the radio
				// group reports it selected.
				diverts.Add(new Divert { Type = CallDivertPhoneType.Voicemail, Value = null });
			}

			return diverts;
		}

		/// <summary>
		/// Combines the collected diverts with the current selection and the centre from
		/// navigation. IsActive is false only for NoSelection.
		/// </summary>
		protected CallDivertPhones GetCallDivertModel()
		{
			return new CallDivertPhones
			{
				Diverts = GetSelectedPhones(),
				IsActive = PhoneRadio.PhoneType != CallDivertPhoneType.NoSelection,
				Selected = PhoneRadio.PhoneType,
				CentreNumber = _centreData.CentreNumber,
				Name = _centreData.Name,
			};
		}

		private void UpdateFieldValues(IEnumerable<Divert> diverts)
		{
			// Join pairs entries and diverts by type, so a divert type with no entry, such as
			// Voicemail, is skipped. If a type appears twice, both values are written in turn, the
			// last one stays, and both are recorded as initial values.
			var matchedEntries = _phoneEntries.Join(
				diverts,
				entries => entries.Type,
				divert => divert.Type,
				(entries, divert) => new { Entry = entries.Entry, Divert = divert })
				.ToList();

			foreach (var match in matchedEntries)
			{
				match.Entry.Value = match.Divert.Value;
				_initialPhoneValues.Add(match.Divert.Value);
			}

			// Assigning values raises the entries' PropertyChanged, and this final call refreshes
			// submit once all values are in place.
			SubmitCommand.RaiseCanExecuteChanged();
		}

		#endregion

		/// <summary>
		/// Detaches the constructor's handlers so the entries and radio group no longer hold
		/// references back to this view model.
		/// </summary>
		public override void Destroy()
		{
			MobilePhoneNumber.PropertyChanged -= FieldPropertyChanged;
			HomePhoneNumber.PropertyChanged -= FieldPropertyChanged;
			OtherPhoneNumber.PropertyChanged -= FieldPropertyChanged;
			EmergencyPhoneNumber.PropertyChanged -= FieldPropertyChanged;
			PhoneRadio.PropertyChanged -= Field_SelectedPhoneChanged;
		}
	}
}
