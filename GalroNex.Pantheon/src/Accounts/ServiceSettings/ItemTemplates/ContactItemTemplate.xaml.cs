/*
 * Shows one contact configuration entry as a StackLayout and forwards its user actions to commands
 * bound in from outside. The constructor builds two local commands; when run, each calls the
 * matching bindable command with the row's BindingContext, taken as a CcaContactConfiguration, so
 * the outer handler learns which contact acted. Phone validation also passes the entered text
 * along with that contact. IsPremiumPlan selects which translated call-handling tooltip is shown.
 */
#nullable enable
#pragma warning disable IDE1006
namespace GalroNex.Pantheon.Accounts.ServiceSettings.ItemTemplates
{
	using System;
	using System.Windows.Input;
	using Xamarin.CommunityToolkit.ObjectModel;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;
	using GalroNex.Pantheon.Core.Common.Utils;
	using GalroNex.Pantheon.Models.Models.ServiceSettings;

	public sealed partial class ContactItemTemplate : StackLayout
	{
		public static readonly BindableProperty SelectCallHandlingCommandProperty = BindableProperty.Create(nameof(SelectCallHandlingCommand), typeof(ICommand), typeof(ContactItemTemplate), default);
		public static readonly BindableProperty PhoneCountryPickerCommandProperty = BindableProperty.Create(nameof(PhoneCountryPickerCommand), typeof(ICommand), typeof(ContactItemTemplate), default);
		public static readonly BindableProperty ValidatePhoneNumberCommandProperty = BindableProperty.Create(nameof(ValidatePhoneNumberCommand), typeof(ICommand), typeof(ContactItemTemplate), default);
		public static readonly BindableProperty IsPhoneNumberUpdatingProperty = BindableProperty.Create(nameof(IsPhoneNumberUpdating), typeof(bool), typeof(ContactItemTemplate), default(bool));

		/// <summary>
		/// Its change callback is needed because CallHandlingTooltip is a plain computed property,
		/// and bindings to it only refresh when a change is raised for it.
		/// </summary>
		public static readonly BindableProperty IsPremiumPlanProperty = BindableProperty.Create(nameof(IsPremiumPlan), typeof(bool), typeof(ContactItemTemplate),propertyChanged:IsPremiumPlanChanged);
		public static readonly BindableProperty IsTopBorderVisibleProperty = BindableProperty.Create(nameof(IsTopBorderVisible), typeof(bool), typeof(ContactItemTemplate));

		public ContactItemTemplate()
		{
			this.InitializeComponent();
			// The local commands are created after InitializeComponent, so they exist before any
			// user interaction can run them.
			this.ContactValidatePhoneNumberCommand = new CustomAsyncCommand<string>(this.ExecuteValidateNumberCommand);
			this.ContactPhoneCountryPickerCommand = new Command(this.ExecutePhonePickerCommand);
			
			// These get-only properties are assigned after InitializeComponent, so any binding
			// that read them earlier saw null. Raising the change here makes those bindings read
			// them again.
			OnPropertyChanged(nameof(ContactValidatePhoneNumberCommand));
			OnPropertyChanged(nameof(ContactPhoneCountryPickerCommand));
		}

		#region Properties

		public ICommand SelectCallHandlingCommand
		{
			get => (ICommand) this.GetValue(SelectCallHandlingCommandProperty);
			set => this.SetValue(SelectCallHandlingCommandProperty, value);
		}

		public ICommand PhoneCountryPickerCommand
		{
			get => (ICommand) this.GetValue(PhoneCountryPickerCommandProperty);
			set => this.SetValue(PhoneCountryPickerCommandProperty, value);
		}

		public ICommand ValidatePhoneNumberCommand
		{
			get => (ICommand) this.GetValue(ValidatePhoneNumberCommandProperty);
			set => this.SetValue(ValidatePhoneNumberCommandProperty, value);
		}

		public bool IsPhoneNumberUpdating
		{
			get => (bool) this.GetValue(IsPhoneNumberUpdatingProperty);
			set => this.SetValue(IsPhoneNumberUpdatingProperty, value);
		}

		public bool IsPremiumPlan
		{
			get => (bool)this.GetValue(IsPremiumPlanProperty);
			set => this.SetValue(IsPremiumPlanProperty, value);
		}

		public bool IsTopBorderVisible
		{
			get => (bool)this.GetValue(IsTopBorderVisibleProperty);
			set => this.SetValue(IsTopBorderVisibleProperty, value);
		}

		/// <summary>
		/// Recomputed on every get from IsPremiumPlan: false gives the standard text and true gives
		/// the premium text.
		/// </summary>
		public string CallHandlingTooltip
        {
            get
            {
				if (!IsPremiumPlan)
				{
					return Translator.Instance["ACCOUNT.SERVICE_SETTINGS.CONTACTS_SETTINGS_PAGE.INFO_CALL_HANDLING_STANDARD"];
				}
					return Translator.Instance["ACCOUNT.SERVICE_SETTINGS.CONTACTS_SETTINGS_PAGE.INFO_CALL_HANDLING_PREMIUM"];
			}
        }

		#endregion

		public IAsyncCommand<string> ContactValidatePhoneNumberCommand { get; }
		public ICommand? ContactPhoneCountryPickerCommand { get; }
		public ICommand? TransferVoicemailChangedCommand { get; }

		#region command implementations

		private async System.Threading.Tasks.Task ExecuteValidateNumberCommand(string value)
		{
			// The bound ValidatePhoneNumberCommand must be an IAsyncCommand taking a
			// (CcaContactConfiguration, string) tuple. The tuple pairs this row's contact with the
			// entered value, for example (contact, "5551234").
			await (this.ValidatePhoneNumberCommand as IAsyncCommand<ValueTuple<CcaContactConfiguration, string>>)!
				.ExecuteAsync
				(
					new ValueTuple<CcaContactConfiguration, string>
					(
						(this.BindingContext as CcaContactConfiguration)!,
						value
					)
				);
		}

		/// <summary>
		/// The outer command receives null when the BindingContext is not a
		/// CcaContactConfiguration.
		/// </summary>
		private void ExecutePhonePickerCommand() => this.PhoneCountryPickerCommand.Execute(this.BindingContext as CcaContactConfiguration);

		#endregion


		/// <summary>
		/// Reached through the IsPremiumPlanProperty callback. It raises a change for
		/// CallHandlingTooltip so the tooltip text follows the plan flag.
		/// </summary>
		private static void IsPremiumPlanChanged(BindableObject bindable, object oldvalue, object newvalue)
		{
			if (bindable is ContactItemTemplate ci)
			{
				ci.OnPropertyChanged(nameof(CallHandlingTooltip));
			}
		}
    }
}
#pragma warning restore IDE1006
