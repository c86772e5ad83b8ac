/*
 * Regex rule that matches case-insensitively and starts with an empty validation message.
 */
namespace GalroNex.Pantheon.Core.Common.Data.Validation;

public class EmailValidationRule<T> : RegExValidationRule<T>
{
    public EmailValidationRule(string regularExpression) : base(regularExpression, RegexOptions.IgnoreCase) => ValidationMessage = string.Empty;
}
