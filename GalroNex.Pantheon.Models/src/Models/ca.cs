/*
 * Defines validation rules that each check one value through Validate and return pass or fail,
 * plus a type whose Initialize method calls the community toolkit's XCT.Init. Most rules also
 * store the outcome in IsRuleValid. The ones built on ObservableObject set it through SetProperty,
 * so bound views are notified, and raise one more change notification after every check. Those
 * observable rules also combine Id with the current outcome into an AutomationId, or return an
 * empty string when Id is empty. The two equality rules read the value to compare against from
 * CompareValueFactory during each Validate call, so the factory must be assigned first.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Numerics;
using global::System.Text.RegularExpressions;
using global::Xamarin.CommunityToolkit.Helpers;
using global::GalroNex.Pantheon.Models.Validation.Abstractions;

namespace GalroNex.Pantheon.Models
{
	internal sealed class ToolkitInitializer
	{
		public void Initialize()
		{
			XCT.Init();
		}
	}
}
namespace GalroNex.Pantheon.Models.Validation
{
	public sealed class AmountValidationRule : IValidationRule<decimal?>, IBaseValidationRule
	{
		public string ValidationMessage { get; set; }

		public string Id { get; set; }

		public Validatable<decimal?> Owner { get; set; }

		public decimal MinValue { get; set; }

		public decimal MaxValue { get; set; }

		public bool IsRuleValid { get; set; }

		public bool IsUIVisible { get; set; }

		public bool Validate(decimal? value)
		{
			// Both bounds are inclusive and a null value fails: with MinValue 10 and MaxValue 100,
			// 10 and 100 pass while 100.01 and null fail.
			IsRuleValid = value.HasValue && value.Value >= MinValue && value.Value <= MaxValue;
			return IsRuleValid;
		}
	}
	public sealed class ApiValidationRule : IApiValidationRule, IBaseValidationRule
	{
		public int FailedCode { get; set; }

		public int ResponseCode { get; set; }

		public string ValidationMessage { get; set; }

		public bool IsRuleValid { get; set; }

		public bool IsUIVisible { get; set; }

		public bool Validate()
		{
			// The check passes unless the response matches the code marked as failure, so
			// FailedCode 400 with ResponseCode 400 gives false and ResponseCode 200 gives true.
			IsRuleValid = FailedCode != ResponseCode;
			return IsRuleValid;
		}
	}
	public sealed class EmailValidationRule<T> : RegExValidationRule<T>
	{
		/// <summary>
		/// IgnoreCase lets upper and lower case letters match the same pattern characters.
		/// </summary>
		public EmailValidationRule(string regularExpression)
			: base(regularExpression, RegexOptions.IgnoreCase)
		{
			base.ValidationMessage = string.Empty;
		}
	}
	public sealed class EqualValuesRule<T> : Xamarin.CommunityToolkit.ObjectModel.ObservableObject, IValidationRule<T>, IBaseValidationRule
	{
		private bool isRuleValid;

		public string Id { get; set; }

		public string ValidationMessage { get; set; }

		public Validatable<T> Owner { get; set; }

		public Func<T> CompareValueFactory { get; set; }

		public bool IsRuleValid
		{
			get
			{
				return isRuleValid;
			}
			set
			{
				SetProperty(ref isRuleValid, value, "IsRuleValid");
			}
		}

		public bool IsUIVisible { get; set; }

		public string AutomationId
		{
			get
			{
				if (!string.IsNullOrEmpty(Id))
				{
					// For example, Id "Confirm" with a passing result gives "Confirm_IsValid".
					return Id + (IsRuleValid ? "_IsValid" : "_IsNotValid");
				}
				return string.Empty;
			}
		}

		public bool Validate(T value)
		{
			if (CompareValueFactory == null)
			{
				// Without a factory there is nothing to compare against, so the call throws before
				// any state is changed.
				throw new ArgumentException(string.Format(ca.ce.Bv(), "CompareValueFactory"), "CompareValueFactory");
			}
			// The factory runs on every call, so the comparison uses the other value as it is at
			// this moment rather than when the rule was built.
			T compareValue = CompareValueFactory();
			// An empty side fails the rule even when both sides are empty, so two blank values are
			// never reported as equal.
			if (IsNullOrEmpty(value) || IsNullOrEmpty(compareValue))
			{
				IsRuleValid = false;
				OnPropertyChanged(ca.ce.Bw());
				return IsRuleValid;
			}
			IsRuleValid = EqualityComparer<T>.Default.Equals(value, compareValue);
			OnPropertyChanged(ca.ce.Bw());
			return IsRuleValid;
		}

		/// <summary>
		/// Strings count as empty when null or "". Other types count as empty when null or equal to
		/// their default, so 0 for int and false for bool also make the equality rule fail.
		/// </summary>
		private static bool IsNullOrEmpty<TValue>(TValue value)
		{
			bool isString = typeof(TValue) == typeof(string);
			bool isEmpty;
			if (isString)
			{
				isEmpty = string.IsNullOrEmpty(value as string);
			}
			else
			{
				bool isDefault;
				if ((object)value != null)
				{
					isDefault = value.Equals(default(TValue));
				}
				else
				{
					isDefault = true;
				}
				isEmpty = isDefault;
			}
			return isEmpty;
		}
	}
	public sealed class IbanValidationRule : IValidationRule<string>, IBaseValidationRule
	{
		public string Id { get; set; }

		public string ValidationMessage { get; set; }

		public Validatable<string> Owner { get; set; }

		public bool IsRuleValid { get; set; }

		public bool IsUIVisible { get; set; }

		public bool Validate(string value)
		{
			// Values shorter than 15 characters are rejected here, and the later Substring(0, 15)
			// depends on this.
			if (value == null || value.Length < 15)
			{
				return false;
			}
			if (!Regex.IsMatch(value, ca.ce.BX()))
			{
				return false;
			}
			// The first four characters are moved to the end before the mod-97 check.
			string text = value.Substring(4) + value.Substring(0, 4);
			// Each matched character becomes its character code minus 55, so 'A' (65) turns into
			// "10" and 'Z' (90) into "35".
			text = Regex.Replace(text, ca.ce.Bx(), match => ((int)match.Value[0] - 55).ToString());
			// The number is reduced mod 97 in pieces so that each parse stays small. The first 15
			// digits give a remainder, and that remainder is put in front of each next block of up
			// to 13 digits and reduced again. This yields the same remainder as reducing the whole
			// number at once.
			string remainder = (BigInteger.Parse(text.Substring(0, 15)) % 97).ToString();
			text = text.Substring(15);
			while (!string.IsNullOrEmpty(text))
			{
				int length = ((text.Length < 13) ? text.Length : 13);
				remainder = (BigInteger.Parse(remainder + text.Substring(0, length)) % 97).ToString();
				// A final block shorter than 13 ends the loop here. A block of exactly 13 leaves
				// an empty string, which ends the loop through the while condition.
				if (text.Length < 13)
				{
					break;
				}
				text = text.Substring(13);
			}
			// The last remainder is compared as text, so no leading zeros may appear on either
			// side.
			return remainder == ca.ce.BY();
		}
	}
	public sealed class NotEqualValuesRule<T> : IValidationRule<T>, IBaseValidationRule
	{
		public string Id { get; set; }

		public string ValidationMessage { get; set; }

		public Validatable<T> Owner { get; set; }

		public Func<T> CompareValueFactory { get; set; }

		public bool IsRuleValid { get; set; }

		public bool IsUIVisible { get; set; }

		public bool Validate(T value)
		{
			if (CompareValueFactory == null)
			{
				throw new ArgumentException(string.Format(ca.ce.Bv(), "CompareValueFactory"), "CompareValueFactory");
			}
			T compareValue = CompareValueFactory();
			// Two nulls count as equal and fail, while exactly one null counts as different and
			// passes without consulting the comparer.
			if (value == null && compareValue == null)
			{
				return false;
			}
			if (value == null || compareValue == null)
			{
				return true;
			}
			return !EqualityComparer<T>.Default.Equals(value, compareValue);
		}
	}
	public sealed class PasswordValidationRule<T> : RegExValidationRule<T>
	{
		public PasswordValidationRule(string regex)
			: base(regex)
		{
			base.ValidationMessage = string.Empty;
		}
	}
	public class RegExValidationRule<T> : Xamarin.CommunityToolkit.ObjectModel.ObservableObject, IValidationRule<T>, IBaseValidationRule
	{
		private readonly string regularExpression;

		private readonly RegexOptions regexOptions;

		private bool isRuleValid;

		/// <summary>
		/// The chosen options apply to every match this rule makes.
		/// </summary>
		public RegExValidationRule(string regularExpression, RegexOptions option = RegexOptions.None)
		{
			this.regularExpression = regularExpression;
			regexOptions = option;
		}

		public string Id { get; set; }

		public string ValidationMessage { get; set; }

		public bool IsRuleValid
		{
			get
			{
				return isRuleValid;
			}
			set
			{
				SetProperty(ref isRuleValid, value, "IsRuleValid");
			}
		}

		public bool IsUIVisible { get; set; }

		public string AutomationId
		{
			get
			{
				if (!string.IsNullOrEmpty(Id))
				{
					return Id + (IsRuleValid ? ca.ce.BV() : ca.ce.Bu());
				}
				return string.Empty;
			}
		}

		public Validatable<T> Owner { get; set; }

		public bool Validate(T value)
		{
			string text = value as string;
			// Non-string values, null or empty text, and an empty pattern all pass, so the pattern
			// is only applied to text that is actually present.
			if (text == null || string.IsNullOrEmpty(text) || string.IsNullOrEmpty(regularExpression))
			{
				IsRuleValid = true;
				OnPropertyChanged(ca.ce.Bw());
				return IsRuleValid;
			}
			IsRuleValid = Regex.IsMatch(value as string, regularExpression, regexOptions);
			OnPropertyChanged(ca.ce.Bw());
			return IsRuleValid;
		}
	}
	public sealed class RequiredValidationRule<T> : Xamarin.CommunityToolkit.ObjectModel.ObservableObject, IValidationRule<T>, IBaseValidationRule
	{
		private bool isRuleValid;

		public string Id { get; set; }

		public string ValidationMessage { get; set; }

		public Validatable<T> Owner { get; set; }

		public bool IsRuleValid
		{
			get
			{
				return isRuleValid;
			}
			set
			{
				SetProperty(ref isRuleValid, value, "IsRuleValid");
			}
		}

		public bool IsUIVisible { get; set; }

		public string AutomationId
		{
			get
			{
				if (!string.IsNullOrEmpty(Id))
				{
					return Id + (IsRuleValid ? ca.ce.BV() : ca.ce.Bu());
				}
				return string.Empty;
			}
		}

		public bool Validate(T value)
		{
			// The test runs on the value's ToString result. Null, "" and whitespace-only text
			// fail, while a number such as 0 passes because its text is "0".
			IsRuleValid = !string.IsNullOrWhiteSpace(value?.ToString());
			OnPropertyChanged(ca.ce.Bw());
			return IsRuleValid;
		}
	}
	public sealed class StringLengthValidationRule : Xamarin.CommunityToolkit.ObjectModel.ObservableObject, IValidationRule<string>, IBaseValidationRule
	{
		private bool isRuleValid;

		public string Id { get; set; }

		public string ValidationMessage { get; set; }

		public Validatable<string> Owner { get; set; }

		public int? MinLength { get; set; }

		public int? MaxLength { get; set; }

		public bool IsRuleValid
		{
			get
			{
				return isRuleValid;
			}
			set
			{
				SetProperty(ref isRuleValid, value, "IsRuleValid");
			}
		}

		public bool IsUIVisible { get; set; }

		public string AutomationId
		{
			get
			{
				if (!string.IsNullOrEmpty(Id))
				{
					return Id + (IsRuleValid ? ca.ce.BV() : ca.ce.Bu());
				}
				return string.Empty;
			}
		}

		public bool Validate(string value)
		{
			// Null or empty text fails even when no MinLength is set, and a limit that is not set
			// skips that bound. With MinLength 3 and MaxLength 5, "ab" fails, "abcde" passes and
			// "abcdef" fails.
			if (string.IsNullOrEmpty(value))
			{
				IsRuleValid = false;
				OnPropertyChanged(ca.ce.Bw());
				return IsRuleValid;
			}
			if (MinLength.HasValue && value.Length < MinLength.Value)
			{
				IsRuleValid = false;
				OnPropertyChanged(ca.ce.Bw());
				return IsRuleValid;
			}
			if (MaxLength.HasValue && value.Length > MaxLength.Value)
			{
				IsRuleValid = false;
				OnPropertyChanged(ca.ce.Bw());
				return IsRuleValid;
			}
			IsRuleValid = true;
			OnPropertyChanged(ca.ce.Bw());
			return IsRuleValid;
		}
	}
}
