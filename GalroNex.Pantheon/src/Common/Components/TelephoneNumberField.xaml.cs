/*
 * Binds a phone number entry to a view model through bindable properties and passes the number to
 * a validation command when the entry loses focus. Entry_Focused stores the current number in
 * numberOnFocus, and EntryUnfocused later compares against it, so a focus event must come before
 * the matching unfocus. IsDirty, IsValid and IsPhoneNumberUpdating carry state both ways: the
 * handlers read and write them, and the binding source writes them too. IsDirty is set true only
 * on unfocus and set false only by a text edit.
 */
using System.Collections.Generic;
using System.Windows.Input;
using GalroNex.Pantheon.Common.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GalroNex.Pantheon.Common.Components
{
	/// <summary>
	/// A phone number field: the country's flag and dial code (tapping them runs Command, the
	/// country picker) beside the number entry. Leaving the entry runs ValidateNumberCommand with
	/// the number; the first error shows while the field is dirty and invalid.
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public sealed partial class TelephoneNumberField : Grid
	{
		public static readonly BindableProperty CommandProperty =
			BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TelephoneNumberField));

		public static readonly BindableProperty ValidateNumberCommandProperty =
			BindableProperty.Create(nameof(ValidateNumberCommand), typeof(ICommand), typeof(TelephoneNumberField));

		public static readonly BindableProperty DialCodeProperty =
			BindableProperty.Create(nameof(DialCode), typeof(string), typeof(TelephoneNumberField));

		public static readonly BindableProperty FlagImageSourceProperty =
			BindableProperty.Create(nameof(FlagImageSource), typeof(ImageSource), typeof(TelephoneNumberField));

		/// <summary>
		/// TwoWay, so typed text flows back to the source and a formatted number set by the source
		/// flows into the entry; the default is null.
		/// </summary>
		public static readonly BindableProperty PhoneNumberProperty =
			BindableProperty.Create(nameof(PhoneNumber), typeof(string), typeof(TelephoneNumberField), null, BindingMode.TwoWay);

		public static readonly BindableProperty PlaceholderProperty =
			BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(TelephoneNumberField));

		public static readonly BindableProperty ErrorsProperty =
			BindableProperty.Create(nameof(Errors), typeof(List<string>), typeof(TelephoneNumberField));

		/// <summary>
		/// TwoWay, because the handlers here set it and the binding source must receive the new
		/// value.
		/// </summary>
		public static readonly BindableProperty IsDirtyProperty =
			BindableProperty.Create(nameof(IsDirty), typeof(bool), typeof(TelephoneNumberField), false, BindingMode.TwoWay);

		/// <summary>
		/// Defaults to true, so a number left unchanged is not validated before any result arrives.
		/// For example, focusing an empty field and leaving it without typing compares null with
		/// null, and with IsValid true the handler returns at once.
		/// </summary>
		public static readonly BindableProperty IsValidProperty =
			BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(TelephoneNumberField), true);

		/// <summary>
		/// While this is false, both text and unfocus handlers do nothing, so IsDirty keeps
		/// whatever value it has.
		/// </summary>
		public static readonly BindableProperty IsValidationEnabledProperty =
			BindableProperty.Create(nameof(IsValidationEnabled), typeof(bool), typeof(TelephoneNumberField), false);

		/// <summary>
		/// True while the number is being replaced by its formatted form, so that text change is
		/// not taken for the user's edit.
		/// </summary>
		public static readonly BindableProperty IsPhoneNumberUpdatingProperty =
			BindableProperty.Create(nameof(IsPhoneNumberUpdating), typeof(bool), typeof(TelephoneNumberField), false);

		public static readonly BindableProperty IsTopBorderVisibleProperty =
			BindableProperty.Create(nameof(IsTopBorderVisible), typeof(bool), typeof(TelephoneNumberField), true);

		public static readonly BindableProperty IsBottomBorderVisibleProperty =
			BindableProperty.Create(nameof(IsBottomBorderVisible), typeof(bool), typeof(TelephoneNumberField), true);

		public static readonly BindableProperty BorderColorProperty =
			BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(TelephoneNumberField), Color.Default);

		public static readonly BindableProperty TextColorProperty =
			BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TelephoneNumberField), Color.Default);

		public static readonly BindableProperty EntryBackgroundColorProperty =
			BindableProperty.Create(nameof(EntryBackgroundColor), typeof(Color), typeof(TelephoneNumberField), Color.Default);

		/// <summary>
		/// Written only in Entry_Focused and read only in EntryUnfocused; it stays null until the
		/// entry first gets focus.
		/// </summary>
		private string numberOnFocus;

		public TelephoneNumberField()
		{
			InitializeComponent();
		}

		public ICommand Command
		{
			get => (ICommand)GetValue(CommandProperty);
			set => SetValue(CommandProperty, value);
		}

		public ICommand ValidateNumberCommand
		{
			get => (ICommand)GetValue(ValidateNumberCommandProperty);
			set => SetValue(ValidateNumberCommandProperty, value);
		}

		public string DialCode
		{
			get => (string)GetValue(DialCodeProperty);
			set => SetValue(DialCodeProperty, value);
		}

		public ImageSource FlagImageSource
		{
			get => (ImageSource)GetValue(FlagImageSourceProperty);
			set => SetValue(FlagImageSourceProperty, value);
		}

		public string PhoneNumber
		{
			get => (string)GetValue(PhoneNumberProperty);
			set => SetValue(PhoneNumberProperty, value);
		}

		public string Placeholder
		{
			get => (string)GetValue(PlaceholderProperty);
			set => SetValue(PlaceholderProperty, value);
		}

		public List<string> Errors
		{
			get => (List<string>)GetValue(ErrorsProperty);
			set => SetValue(ErrorsProperty, value);
		}

		public bool IsDirty
		{
			get => (bool)GetValue(IsDirtyProperty);
			set => SetValue(IsDirtyProperty, value);
		}

		public bool IsValid
		{
			get => (bool)GetValue(IsValidProperty);
			set => SetValue(IsValidProperty, value);
		}

		public bool IsValidationEnabled
		{
			get => (bool)GetValue(IsValidationEnabledProperty);
			set => SetValue(IsValidationEnabledProperty, value);
		}

		public bool IsPhoneNumberUpdating
		{
			get => (bool)GetValue(IsPhoneNumberUpdatingProperty);
			set => SetValue(IsPhoneNumberUpdatingProperty, value);
		}

		public bool IsTopBorderVisible
		{
			get => (bool)GetValue(IsTopBorderVisibleProperty);
			set => SetValue(IsTopBorderVisibleProperty, value);
		}

		public bool IsBottomBorderVisible
		{
			get => (bool)GetValue(IsBottomBorderVisibleProperty);
			set => SetValue(IsBottomBorderVisibleProperty, value);
		}

		public Color BorderColor
		{
			get => (Color)GetValue(BorderColorProperty);
			set => SetValue(BorderColorProperty, value);
		}

		public Color TextColor
		{
			get => (Color)GetValue(TextColorProperty);
			set => SetValue(TextColorProperty, value);
		}

		public Color EntryBackgroundColor
		{
			get => (Color)GetValue(EntryBackgroundColorProperty);
			set => SetValue(EntryBackgroundColorProperty, value);
		}

		private void Entry_Focused(object sender, FocusEventArgs e)
		{
			// Saves the number shown when editing starts, so EntryUnfocused can tell whether
			// leaving the entry follows a real change.
			numberOnFocus = PhoneNumber;
		}

		/// <summary>
		/// A number the user types hides the last validation result until the number is validated
		/// again; the formatted number written back by the validation is no edit.
		/// </summary>
		private void EntryTextChanged(object sender, TextChangedEventArgs e)
		{
			// The unequal-text check ignores change events that carry the same text, so only a
			// real change to the value resets IsDirty.
			if (!IsPhoneNumberUpdating && IsValidationEnabled && e.OldTextValue != e.NewTextValue)
			{
				// Only EntryUnfocused sets IsDirty true again, so the error stays hidden for the
				// rest of this edit.
				IsDirty = false;
			}
		}

		/// <summary>
		/// Leaving the entry validates the number when it changed since the entry got focus or is
		/// not yet known to be valid.
		/// </summary>
		private void EntryUnfocused(object sender, FocusEventArgs e)
		{
			string number = PhoneNumber;
			// Skips when validation is off, or when the number is unchanged and last known valid.
			// For example, focusing on "555" and leaving with "555" returns if IsValid is true,
			// but runs the command again if IsValid is false.
			if (!IsValidationEnabled || (number == numberOnFocus && IsValid))
			{
				return;
			}

			// This is set before the command is checked, so the field is marked dirty even when
			// the command is null or cannot run.
			IsDirty = true;
			// Comparing with true makes a null command count as not executable; CanExecute and
			// Execute receive the same number read at the start.
			if (ValidateNumberCommand?.CanExecute(number) == true)
			{
				ValidateNumberCommand.Execute(number);
			}
		}
	}
}
