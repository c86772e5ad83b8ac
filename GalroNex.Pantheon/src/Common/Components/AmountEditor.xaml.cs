/*
 * Keeps a nullable decimal Value and the text of an entry in sync, in both directions. While the
 * entry is focused, each user edit is checked against a regex built from the currency decimal
 * separator and digit count. Rejected text is reverted, and accepted text is parsed into Value,
 * with ValueChangedCommand run when the number changes. On focus the plain number is shown; on
 * unfocus, on a Value change or on a CurrencyFormatParameters change, the text is reformatted as
 * currency without a symbol. The _ignoreTextChange flag stops these two directions from
 * re-triggering each other.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Xamarin.Forms;
using GalroNex.Pantheon.Models.Models.Common;
using System;
using GalroNex.Pantheon.Core.Common.Extensions;
using System.Globalization;

namespace GalroNex.Pantheon.Common.Components
{
    public sealed partial class AmountEditor : BaseTextField
    {
        public AmountEditor()
        {
            InitializeComponent();
            // CurrencyFormatParameters is unset here, so the first regex follows the current
            // culture until OnCurrencyFormatParametersChanged rebuilds it.
            SetupRegex();
        }

        public decimal? Value
        {
            get => (decimal?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public CurrencyFormatParams CurrencyFormatParameters
        {
            get => (CurrencyFormatParams)GetValue(CurrencyFormatParametersProperty);
            set => SetValue(CurrencyFormatParametersProperty, value);
        }

        public string CurrencyCode
        {
            get => (string)GetValue(CurrencyCodeProperty);
            set => SetValue(CurrencyCodeProperty, value);
        }

        public ICommand ValueChangedCommand
        {
            get => (ICommand)GetValue(ValueChangedCommandProperty);
            set => SetValue(ValueChangedCommandProperty, value);
        }

        /// <summary>
        /// SetupRegex fills in the separator and decimals placeholders. With "," and 2 it accepts
        /// "12", "12,", "12,5", "0" and "0,25", and rejects "012" and "12,345".
        /// </summary>
        private const string RegexPattern = "^([1-9]\\d{0,}\\separator?\\d{0,decimals}?|[0]|[0]\\separator\\d{0,decimals})$";

        /// <summary>
        /// Stays null until SetSystemLocale is called, and while null the separator swap in
        /// EntryTextChanged is skipped.
        /// </summary>
        private string _systemDecimalSeparator;

        private readonly int _defaultDecimals = 2;
        /// <summary>
        /// A null Value is stored as 0. So typing "0" into an empty editor gives old 0 and new 0,
        /// and no command runs.
        /// </summary>
        private decimal _oldValue;

        /// <summary>
        /// The last accepted or reverted text. A new text equal to it ends the handler at once,
        /// which absorbs the event raised by the handler's own Entry.Text assignments.
        /// </summary>
        private string _oldValueStr;
        private bool _ignoreTextChange = false;

        private Regex _regex;

        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create("Value",
                typeof(decimal?),
                typeof(AmountEditor),
                null,
                BindingMode.TwoWay,
                null,
                OnValueChanged);

        public static readonly BindableProperty CurrencyFormatParametersProperty =
            BindableProperty.Create("CurrencyFormatParameters",
                typeof(CurrencyFormatParams),
                typeof(AmountEditor),
                propertyChanged: OnCurrencyFormatParametersChanged);

        public static readonly BindableProperty CurrencyCodeProperty =
            BindableProperty.Create("CurrencyCode",
                typeof(string),
                typeof(AmountEditor));

        public static readonly BindableProperty ValueChangedCommandProperty =
            BindableProperty.Create("ValueChangedCommand",
                typeof(ICommand),
                typeof(AmountEditor));

        /// <summary>
        /// Sets the system locale to ignore the `System Separator -> Currency separator` processing in the `<see cref="EntryTextChanged"/>` method 
        /// </summary>
        /// <param name="decimalSeparator"></param>
        public void SetSystemLocale(string decimalSeparator)
        {
            _systemDecimalSeparator = decimalSeparator;
        }

        public override void EntryTextChanged(object sender, TextChangedEventArgs e)
        {
            // Only user edits in a focused entry are processed; changes made by formatting code
            // are ignored.
            if (_ignoreTextChange || !Entry.IsFocused || e.NewTextValue == _oldValueStr)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(e.NewTextValue))
            {
                Entry.Text = string.Empty;
                _oldValueStr = string.Empty;
                Value = null;
                ValueChangedCommand?.Execute(Value);
                return;
            }

            // 0. Get the NumberFormatInfo
            var formatInfo = GetNumberFormatInfo();

            // 1. If the system separator != currency -> replace system separator for the currency separator and try to parse the value 
            if (_systemDecimalSeparator != null &&
                _systemDecimalSeparator != formatInfo.CurrencyDecimalSeparator &&
                e.NewTextValue.Contains(_systemDecimalSeparator) &&
                !e.NewTextValue.Contains(formatInfo.CurrencyDecimalSeparator))
            {
                // Assigning the text raises this handler again, and that second pass validates and
                // parses the swapped text. For example, with "." as system and "," as currency,
                // "3.5" becomes "3,5".
                Entry.Text = e.NewTextValue.Replace(_systemDecimalSeparator, formatInfo.CurrencyDecimalSeparator);
                return;
            }

            if (!_regex.IsMatch(e.NewTextValue))
            {
                // Reverts to the previous text unless there was none or it began with a separator,
                // in which case the entry is cleared. Setting _oldValueStr makes the raised event
                // return early.
                if (e.OldTextValue != null &&
                    (e.OldTextValue.FirstOrDefault() != '.' && e.OldTextValue.FirstOrDefault() != ','))
                {
                    Entry.Text = e.OldTextValue;
                    _oldValueStr = e.OldTextValue;
                }
                else
                {
                    Entry.Text = string.Empty;
                    _oldValueStr = string.Empty;
                }

                return;
            }

            _oldValue = Value ?? default(decimal);

            // 2. Try parse the text value
            if (decimal.TryParse(
                // 2.1 IMPORTANT: At this point the `formatInfo.CurrencyDecimalSeparator` should be a separator recognizable for the framework
                e.NewTextValue.Replace(
                    formatInfo.CurrencyDecimalSeparator,
                    NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator),
                out var parsedValue
            ))
            {
                // The flag makes FormatValue, reached through OnValueChanged, leave the text alone
                // while the user types.
                _ignoreTextChange = true;
                Value = parsedValue;
                _ignoreTextChange = false;
            }

            // 4. Execute a command when the value change
            if (Value != _oldValue)
            {
                ValueChangedCommand?.Execute(Value);
            }

            // Recorded even when parsing failed, so the same text is not processed twice.
            _oldValueStr = e.NewTextValue;
        }

        /// <summary>
        /// Shows the unformatted number with the currency separator so the regex accepts later
        /// edits. For example, Value 1234.5 with "," becomes "1234,5", because invariant output has
        /// no group separators.
        /// </summary>
        protected override void EntryOnFocused(object sender, FocusEventArgs e)
        {
            // With no Value, the existing text is kept as it is.
            if (!Value.HasValue)
            {
                return;
            }

            _ignoreTextChange = true;
            var formatInfo = GetNumberFormatInfo();
            Text = Value.Value.ToString(CultureInfo.InvariantCulture)
                    .Replace(".", formatInfo.CurrencyDecimalSeparator)
                    .Replace(",", formatInfo.CurrencyDecimalSeparator);

            _ignoreTextChange = false;
            base.EntryOnFocused(sender, e);
        }

        protected override void EntryUnfocused(object sender, FocusEventArgs e)
        {
            // Restores the formatted display when editing ends.
            FormatValue();
            base.EntryUnfocused(sender, e);
        }

        private static void OnValueChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            (bindable as AmountEditor).FormatValue();
        }

        private static void OnCurrencyFormatParametersChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            var editor = bindable as AmountEditor;
            // The regex is rebuilt before reformatting, so later edits are validated against the
            // new separator and digit count.
            editor.SetupRegex();
            editor.FormatValue();
        }

        private void SetupRegex()
        {
            var formatInfo = GetNumberFormatInfo();
            _regex = new Regex(RegexPattern
                .Replace("separator", formatInfo.CurrencyDecimalSeparator)
                .Replace("decimals", formatInfo.CurrencyDecimalDigits.ToString())
            );
        }

        /// <summary>
        /// Skipped while _ignoreTextChange is set, so a Value change made during typing does not
        /// rewrite what the user typed.
        /// </summary>
        private void FormatValue()
        {
            if (_ignoreTextChange) return;

            if (!Value.HasValue)
            {
                Entry.Text = string.Empty;
                return;
            }

            _ignoreTextChange = true;

            if (CurrencyFormatParameters == null)
            {
                // Make sure the _defaultDecimals are within range
                var decimalPlaces = Math.Max(0, Math.Min(_defaultDecimals, 28));

                // With 2 places, 1234.565 becomes 1234.57, which shows as "1,234.57" in an en-US
                // culture.
                var roundedValue = Math.Round(Value.Value, decimalPlaces, MidpointRounding.AwayFromZero);
                Entry.Text = roundedValue.ToString($"N{_defaultDecimals}", CultureInfo.CurrentCulture);
                _ignoreTextChange = false;
                return;
            }

            var formatInfo = CurrencyFormatParameters.ToNumberFormatInfo();
            // The symbol is blanked so the currency pattern yields only the number. Trim drops
            // whitespace left where the symbol would sit.
            formatInfo.CurrencySymbol = string.Empty;
            Entry.Text = string.Format(formatInfo, "{0:C}", Value).Trim();

            _ignoreTextChange = false;
        }
        
        /// <summary>
        /// Shared by parsing, regex setup and focus display, so all three use the same separator.
        /// </summary>
        private NumberFormatInfo GetNumberFormatInfo()
        {
            if (CurrencyFormatParameters != null)
            {
                return CurrencyFormatParameters.ToNumberFormatInfo();
            }
            
            return NumberFormatInfo.CurrentInfo;
        }

        /// <summary>
        /// Lets a tap anywhere on the control focus the entry, which starts the unformatted editing
        /// display.
        /// </summary>
        private void OnTapped(object sender, EventArgs args)
        {
            if (!Entry.IsFocused)
            {
                Entry.Focus();
            }
        }
    }
}
